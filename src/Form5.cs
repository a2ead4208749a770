/*
 * Navigates the browser once, on Load, to the two settings joined with no separator, so the page
 * uses ItemURL as it stands when the form opens.
 */
using System;
using System.Windows.Forms;

namespace Amazon1
{
    /// <summary>
    /// 商品の出品一覧ページを表示する。ページの場所は Syutoku に、グリッドで選んだ商品ID (ItemURL) を続けたもの。
    /// </summary>
    public partial class Form5 : Form
    {
        public Form5()
        {
            InitializeComponent();
        }

        private void Form5_Load(object sender, EventArgs e)
        {
            webBrowser1.Navigate(Properties.Settings.Default.Syutoku + Properties.Settings.Default.ItemURL);
        }
    }
}
