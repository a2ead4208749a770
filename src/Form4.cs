/*
 * Lets the user edit every setting in a PropertyGrid bound to the shared settings instance. OK
 * saves the edits, and Cancel restores the stored values.
 */
using System;
using System.Windows.Forms;

namespace Amazon1
{
    /// <summary>
    /// 環境設定画面。全ての設定値を PropertyGrid で編集する。
    /// </summary>
    public partial class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
        }

        private void Form4_Load(object sender, EventArgs e)
        {
            propertyGrid1.SelectedObject = Properties.Settings.Default;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            //設定を保存する
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The grid writes into the shared instance directly, so without Reload the cancelled edits
        /// would stay in effect for the rest of the run.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            //編集した値を保存済みの設定に戻す
            Properties.Settings.Default.Reload();
        }
    }
}
