/*
 * Reads a tab-separated order report and a message template, both decoded as Shift_JIS, and turns
 * a checked order row into notification text in a rich text box. Order rows go from the report
 * file into listView2, skipping the first line. Template lines go into the shared mailtextString
 * array, which the two message buttons then combine with fields from the first checked row. The
 * report and template paths round-trip through application settings: Form3_Load copies them into
 * the text boxes, and the read and OK buttons write them back. ListViewItemComparer is a separate
 * column-based IComparer for ListView items with string, integer or date modes and a toggling sort
 * direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Amazon1
{
    /// <summary>
    /// okButtonF3 and cancelButtonF3 carry DialogResult values, so clicking either one closes the
    /// form when it is shown modally and returns that result.
    /// </summary>
    public class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the report at the path currently in ordertextBox without a file dialog, for
        /// instance the path restored from settings at load. Rows are appended to whatever
        /// listView2 already holds, so each press adds the file's rows again.
        /// </summary>
        private void displayButton_Click(object sender, EventArgs e)
        {
            string s1;
            string[] strSV;
            // One buffer is reused for every row; its four entries map to the four list view
            // columns.
            string[] listViewStr = new string[4];

            //注文管理レポートのオープン
            System.IO.StreamReader sr2 = new System.IO.StreamReader(ordertextBox.Text, System.Text.Encoding.GetEncoding("Shift_JIS"));

            //注文管理レポートのREAD(１行)
            s1 = sr2.ReadLine();

            //注文管理レポートの読込(２行目から順次)
            while ((s1 = sr2.ReadLine()) != null)
            {
                // Every data line must have at least 16 tab-separated fields, since index 15 is
                // read; a shorter line throws IndexOutOfRangeException and stops the load, with
                // the rows read so far already added.
                strSV = s1.Split('\t');

                // The first column starts empty. LabelEdit is enabled on listView2, so the user
                // can type into it, and mailbin2Button_Click copies that text into the message.
                listViewStr[0] = "";
                // Fields 12, 5 and 15 fill the columns headed 受注日, 商品名 and 顧客名, in that order.
                listViewStr[1] = strSV[12];
                listViewStr[2] = strSV[5];  //注文番号
                listViewStr[3] = strSV[15];
                listView2.Items.Add(new ListViewItem(listViewStr));
            }
            sr2.Close();
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            // Restores the last saved paths; nothing is read from them until a button is pressed.
            ordertextBox.Text = Amazon1.Properties.Settings.Default.OrderFileName;
            mailtemplatetextBox.Text = Amazon1.Properties.Settings.Default.TemplateFileName;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only copies the current paths into settings; the DialogResult on the button closes the
        /// form.
        /// </summary>
        private void okButtonF3_Click(object sender, EventArgs e)
        {
            Amazon1.Properties.Settings.Default.OrderFileName = ordertextBox.Text;
            Amazon1.Properties.Settings.Default.TemplateFileName = mailtemplatetextBox.Text;
        }

        /// <summary>
        /// Builds the message variant that also carries the first column text. Only the first entry
        /// of CheckedItems is used, even when several rows are checked.
        /// </summary>
        private void mailbin2Button_Click(object sender, EventArgs e)
        {
            string mailStr = "";
            mailText.Clear();

            // With nothing checked, the box is left cleared and no message is built.
            if (listView2.CheckedItems.Count == 0) return;
            int index = listView2.CheckedItems[0].Index;
            string str0 = listView2.Items[index].SubItems[0].Text;
            string str2 = listView2.Items[index].SubItems[2].Text;
            string str3 = listView2.Items[index].SubItems[3].Text;

            mailStr = str3 + mailtextString[0] + "\n";
            // If no template has been loaded, the entries are still null and concatenate as empty
            // text, so the result is just the row fields between blank lines.
            mailStr = mailStr + mailtextString[1] + "\n";
            mailStr = mailStr + mailtextString[2] + "\n";
            mailStr = mailStr + mailtextString[3] + "\n";
            mailStr = mailStr + mailtextString[4] + "\n";
            mailStr = mailStr + "「" + str2 + "」\n";
            mailStr = mailStr + mailtextString[5] + "\n";
            mailStr = mailStr + mailtextString[6] + "\n";
            mailStr = mailStr + mailtextString[7] + "\n";
            mailStr = mailStr + str0 + "\n";
            mailStr = mailStr + mailtextString[8] + "\n";
            mailStr = mailStr + mailtextString[9] + "\n";
            mailStr = mailStr + mailtextString[10] + "\n";
            mailStr = mailStr + mailtextString[11] + "\n";
            mailStr = mailStr + mailtextString[12] + "\n";
            mailStr = mailStr + mailtextString[13] + "\n";
            mailStr = mailStr + mailtextString[14] + "\n";
            mailStr = mailStr + mailtextString[15] + "\n";
            mailStr = mailStr + mailtextString[16] + "\n";
            mailStr = mailStr + mailtextString[17] + "\n";
            mailStr = mailStr + mailtextString[18] + "\n";
            mailStr = mailStr + mailtextString[19] + "\n";
            mailStr = mailStr + mailtextString[20] + "\n";
            mailStr = mailStr + mailtextString[21] + "\n";
            mailStr = mailStr + mailtextString[22] + "\n";
            mailStr = mailStr + mailtextString[23] + "\n";
            mailStr = mailStr + mailtextString[24] + "\n";
            mailStr = mailStr + mailtextString[25] + "\n";
            mailStr = mailStr + mailtextString[26] + "\n";
            mailStr = mailStr + mailtextString[27] + "\n";
            mailStr = mailStr + mailtextString[28] + "\n";
            mailStr = mailStr + mailtextString[29] + "\n";

            // All 30 template slots always appear, each followed by a newline, even those left
            // empty by a short template.
            mailText.Text = mailStr;

        }

        /// <summary>
        /// Chooses and loads the message template; nothing changes if the dialog is cancelled.
        /// </summary>
        private void readButton3_Click(object sender, EventArgs e)
        {
            openFileDialog3.Filter = "テキスト(*.txt,*.dat,*.html)|*.txt;*.dat;*.html|All files(*.*)|*.*";
           
            if (openFileDialog3.ShowDialog() == DialogResult.OK)
            {
                mailtemplatetextBox.Text = openFileDialog3.FileName;
                // The setting is updated before the file is opened, so it keeps the chosen path
                // even if reading then fails.
                Amazon1.Properties.Settings.Default.TemplateFileName = mailtemplatetextBox.Text;

                string s1 = "";
                // Blanks every slot first, so lines from a previously loaded longer template do
                // not linger; after this no slot is null.
                for (int i = 0; i < 30; i++)
                {
                    mailtextString[i] = "";
                }
                System.IO.StreamReader sr2 = new System.IO.StreamReader(mailtemplatetextBox.Text, System.Text.Encoding.GetEncoding("Shift_JIS"));
                int j = 0;
                // Reads at most 30 lines. Further lines are ignored, and a shorter file leaves its
                // remaining slots empty. The length check comes first, so no line is consumed once
                // the array is full.
                while (j < mailtextString.Length && (s1 = sr2.ReadLine()) != null)
                {
                    mailtextString[j] = s1;
                    j++;
                }
                sr2.Close();
            }
        }

        private void yuumail2Button_Click(object sender, EventArgs e)
        {
            string mailStr = "";
            mailText.Clear();

            if (listView2.CheckedItems.Count == 0) return;
            int index = listView2.CheckedItems[0].Index;
            string str2 = listView2.Items[index].SubItems[2].Text;
            string str3 = listView2.Items[index].SubItems[3].Text;

            mailStr = str3 + mailtextString[0] + "\n";
            mailStr = mailStr + mailtextString[1] + "\n";
            mailStr = mailStr + mailtextString[2] + "\n";
            mailStr = mailStr + mailtextString[3] + "\n";
            mailStr = mailStr + mailtextString[4] + "\n";
            mailStr = mailStr + "「" + str2 + "」\n";
            mailStr = mailStr + mailtextString[5] + "\n";
            mailStr = mailStr + mailtextString[6] + "\n";
            mailStr = mailStr + mailtextString[7] + "\n";
            mailStr = mailStr + mailtextString[8] + "\n";
            mailStr = mailStr + mailtextString[9] + "\n";
            mailStr = mailStr + mailtextString[10] + "\n";
            mailStr = mailStr + mailtextString[11] + "\n";
            mailStr = mailStr + mailtextString[12] + "\n";
            mailStr = mailStr + mailtextString[13] + "\n";
            mailStr = mailStr + mailtextString[14] + "\n";
            mailStr = mailStr + mailtextString[15] + "\n";
            mailStr = mailStr + mailtextString[16] + "\n";
            mailStr = mailStr + mailtextString[17] + "\n";
            mailStr = mailStr + mailtextString[18] + "\n";
            mailStr = mailStr + mailtextString[19] + "\n";
            mailStr = mailStr + mailtextString[20] + "\n";
            mailStr = mailStr + mailtextString[21] + "\n";
            mailStr = mailStr + mailtextString[22] + "\n";
            mailStr = mailStr + mailtextString[23] + "\n";
            mailStr = mailStr + mailtextString[24] + "\n";
            mailStr = mailStr + mailtextString[25] + "\n";
            mailStr = mailStr + mailtextString[26] + "\n";
            mailStr = mailStr + mailtextString[27] + "\n";
            mailStr = mailStr + mailtextString[28] + "\n";
            mailStr = mailStr + mailtextString[29] + "\n";

            mailText.Text = mailStr;
        }

        /// <summary>
        /// Picks a report file, stores its path in the box and in settings, then loads it the same
        /// way displayButton_Click does, appending to existing rows.
        /// </summary>
        private void readButton2_Click(object sender, EventArgs e)
        {
            openFileDialog2.Filter = "テキスト(*.txt,*.dat,*.html)|*.txt;*.dat;*.html|All files(*.*)|*.*";

            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                ordertextBox.Text = openFileDialog2.FileName;
                Amazon1.Properties.Settings.Default.OrderFileName = ordertextBox.Text;

                string s1;
                string[] strSV;
                string[] listViewStr = new string[4];

                //注文管理レポートの読込
                System.IO.StreamReader sr2 = new System.IO.StreamReader(ordertextBox.Text, System.Text.Encoding.GetEncoding("Shift_JIS"));

                //注文管理レポートのREAD(１行)
                s1 = sr2.ReadLine();

                //注文管理レポートの読込(２行目から順次)
                while ((s1 = sr2.ReadLine()) != null)
                {
                    strSV = s1.Split('\t');

                    listViewStr[0] = "";
                    listViewStr[1] = strSV[12];
                    listViewStr[2] = strSV[5];  //注文番号
                    listViewStr[3] = strSV[15];
                    listView2.Items.Add(new ListViewItem(listViewStr));
                }
                sr2.Close();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // class disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.orderlabel = new System.Windows.Forms.Label();
            this.readButton2 = new System.Windows.Forms.Button();
            this.displayButton = new System.Windows.Forms.Button();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.mailText = new System.Windows.Forms.RichTextBox();
            this.cancelButtonF3 = new System.Windows.Forms.Button();
            this.okButtonF3 = new System.Windows.Forms.Button();
            this.mailbin2Button = new System.Windows.Forms.Button();
            this.yuumail2Button = new System.Windows.Forms.Button();
            this.messagelabel = new System.Windows.Forms.Label();
            this.readButton3 = new System.Windows.Forms.Button();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.ordertextBox = new System.Windows.Forms.TextBox();
            this.mailtemplatetextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // orderlabel
            // 
            this.orderlabel.AutoSize = true;
            this.orderlabel.Location = new System.Drawing.Point(11, 15);
            this.orderlabel.Name = "orderlabel";
            this.orderlabel.Size = new System.Drawing.Size(90, 12);
            this.orderlabel.TabIndex = 21;
            this.orderlabel.Text = "注文管理レポート";
            // 
            // readButton2
            // 
            this.readButton2.Location = new System.Drawing.Point(624, 10);
            this.readButton2.Name = "readButton2";
            this.readButton2.Size = new System.Drawing.Size(75, 23);
            this.readButton2.TabIndex = 23;
            this.readButton2.Text = "読込";
            this.readButton2.UseVisualStyleBackColor = true;
            this.readButton2.Click += new System.EventHandler(this.readButton2_Click);
            // 
            // displayButton
            // 
            this.displayButton.Location = new System.Drawing.Point(541, 340);
            this.displayButton.Name = "displayButton";
            this.displayButton.Size = new System.Drawing.Size(160, 23);
            this.displayButton.TabIndex = 24;
            this.displayButton.Text = "注文管理レポート表示";
            this.displayButton.UseVisualStyleBackColor = true;
            this.displayButton.Click += new System.EventHandler(this.displayButton_Click);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            // 
            // listView2
            // 
            this.listView2.CheckBoxes = true;
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView2.LabelEdit = true;
            this.listView2.Location = new System.Drawing.Point(9, 39);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(690, 200);
            this.listView2.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.listView2.TabIndex = 28;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "追跡番号";
            this.columnHeader0.Width = 148;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "受注日";
            this.columnHeader1.Width = 170;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "商品名";
            this.columnHeader2.Width = 153;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "顧客名";
            this.columnHeader3.Width = 115;
            // 
            // mailText
            // 
            this.mailText.Location = new System.Drawing.Point(9, 275);
            this.mailText.Name = "mailText";
            this.mailText.Size = new System.Drawing.Size(526, 151);
            this.mailText.TabIndex = 29;
            this.mailText.Text = "";
            // 
            // cancelButtonF3
            // 
            this.cancelButtonF3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButtonF3.Location = new System.Drawing.Point(626, 411);
            this.cancelButtonF3.Name = "cancelButtonF3";
            this.cancelButtonF3.Size = new System.Drawing.Size(75, 23);
            this.cancelButtonF3.TabIndex = 31;
            this.cancelButtonF3.Text = "キャンセル";
            this.cancelButtonF3.UseVisualStyleBackColor = true;
            this.cancelButtonF3.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButtonF3
            // 
            this.okButtonF3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButtonF3.Location = new System.Drawing.Point(541, 411);
            this.okButtonF3.Name = "okButtonF3";
            this.okButtonF3.Size = new System.Drawing.Size(75, 23);
            this.okButtonF3.TabIndex = 30;
            this.okButtonF3.Text = "OK";
            this.okButtonF3.UseVisualStyleBackColor = true;
            this.okButtonF3.Click += new System.EventHandler(this.okButtonF3_Click);
            // 
            // mailbin2Button
            // 
            this.mailbin2Button.Location = new System.Drawing.Point(541, 273);
            this.mailbin2Button.Name = "mailbin2Button";
            this.mailbin2Button.Size = new System.Drawing.Size(75, 23);
            this.mailbin2Button.TabIndex = 32;
            this.mailbin2Button.Text = "メール便";
            this.mailbin2Button.UseVisualStyleBackColor = true;
            this.mailbin2Button.Click += new System.EventHandler(this.mailbin2Button_Click);
            // 
            // yuumail2Button
            // 
            this.yuumail2Button.Location = new System.Drawing.Point(541, 302);
            this.yuumail2Button.Name = "yuumail2Button";
            this.yuumail2Button.Size = new System.Drawing.Size(75, 23);
            this.yuumail2Button.TabIndex = 33;
            this.yuumail2Button.Text = "ゆうメール";
            this.yuumail2Button.UseVisualStyleBackColor = true;
            this.yuumail2Button.Click += new System.EventHandler(this.yuumail2Button_Click);
            // 
            // messagelabel
            // 
            this.messagelabel.AutoSize = true;
            this.messagelabel.Location = new System.Drawing.Point(11, 251);
            this.messagelabel.Name = "messagelabel";
            this.messagelabel.Size = new System.Drawing.Size(53, 12);
            this.messagelabel.TabIndex = 34;
            this.messagelabel.Text = "文書雛形";
            // 
            // readButton3
            // 
            this.readButton3.Location = new System.Drawing.Point(626, 246);
            this.readButton3.Name = "readButton3";
            this.readButton3.Size = new System.Drawing.Size(75, 23);
            this.readButton3.TabIndex = 36;
            this.readButton3.Text = "読込";
            this.readButton3.UseVisualStyleBackColor = true;
            this.readButton3.Click += new System.EventHandler(this.readButton3_Click);
            // 
            // openFileDialog3
            // 
            this.openFileDialog3.FileName = "openFileDialog3";
            // 
            // ordertextBox
            // 
            this.ordertextBox.Location = new System.Drawing.Point(107, 12);
            this.ordertextBox.Name = "ordertextBox";
            this.ordertextBox.Size = new System.Drawing.Size(513, 19);
            this.ordertextBox.TabIndex = 39;
            // 
            // mailtemplatetextBox
            // 
            this.mailtemplatetextBox.Location = new System.Drawing.Point(107, 248);
            this.mailtemplatetextBox.Name = "mailtemplatetextBox";
            this.mailtemplatetextBox.Size = new System.Drawing.Size(513, 19);
            this.mailtemplatetextBox.TabIndex = 40;
            // 
            // Form3
            // 
            RightToLeftLayout = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(712, 446);
            this.Controls.Add(this.mailtemplatetextBox);
            this.Controls.Add(this.ordertextBox);
            this.Controls.Add(this.readButton3);
            this.Controls.Add(this.messagelabel);
            this.Controls.Add(this.yuumail2Button);
            this.Controls.Add(this.mailbin2Button);
            this.Controls.Add(this.cancelButtonF3);
            this.Controls.Add(this.okButtonF3);
            this.Controls.Add(this.mailText);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.readButton2);
            this.Controls.Add(this.displayButton);
            this.Controls.Add(this.orderlabel);
            this.Name = "Form3";
            this.Text = "通知文書作成";
            this.Load += new System.EventHandler(this.Form3_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Shared template buffer of 30 lines, filled by readButton3_Click and read by both message
        /// builders; every entry is null until the first template load.
        /// </summary>
        private string[] mailtextString = new string[30];
        private System.ComponentModel.IContainer components = null;

        private Label orderlabel;
        private Button readButton2;
        private Button displayButton;
        private OpenFileDialog openFileDialog2;
        private ListView listView2;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader0;
        private RichTextBox mailText;
        private Button cancelButtonF3;
        private Button okButtonF3;
        private Button mailbin2Button;
        private Button yuumail2Button;
        private Label messagelabel;
        private Button readButton3;
        private OpenFileDialog openFileDialog3;

        private TextBox ordertextBox;
        private TextBox mailtemplatetextBox;
    }

    /// <summary>
    /// Orders ListView items by the text of one subitem column, read as a string, integer or date,
    /// then applies the sort direction to the result.
    /// </summary>
    public class ListViewItemComparer : System.Collections.IComparer
    {

        /// 比較方法のフラグ
        public enum ComparerMode
        {
            String = 0,
            Integer = 1,
            DateTime = 2,
        }

        // ソートする列番号
        private int _column;
        public int Column
        {
            get { return _column; }
            // Setting the same column again flips Ascending and Descending, while None stays None;
            // a different column keeps the current direction. For example, starting from column 0
            // ascending, setting 0 gives descending, then setting 2 sorts column 2 still
            // descending.
            set
            {
                // 前回クリックした列と同じならソート順序を反対にする
                if (_column == value)
                {
                    if (_order == SortOrder.Ascending) _order = SortOrder.Descending;
                    else if (_order == SortOrder.Descending) _order = SortOrder.Ascending;
                }
                _column = value;
            }
        }

        // ソート順序
        private SortOrder _order;
        public SortOrder Order
        {
            get { return _order; }
            set { _order = value; }
        }

        // ソートの方法
        private ComparerMode _mode;
        public ComparerMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        // ソートの方法を列ごとに変える場合
        private ComparerMode[] _columnModes;
        /// <summary>
        /// Write-only. When set and long enough to cover the current column, its entry overrides
        /// Mode inside Compare.
        /// </summary>
        public ComparerMode[] ColumnModes
        {
            set { _columnModes = value; }
        }

        // コンストラクタ(初期状態：ソートの方法を引数指定)
        public ListViewItemComparer(int col, SortOrder ord, ComparerMode cmod)
        {
            _column = col;
            _order = ord;
            _mode = cmod;
        }

        // コンストラクタ(初期状態：1列目の昇順で先頭から文字列比較)
        public ListViewItemComparer()
        {
            _column = 0;
            _order = SortOrder.Ascending;
            _mode = ComparerMode.String;
        }

        // IComparerインターフェースの実装
        public int Compare(object x, object y)
        {
            int ret = 0;
            ListViewItem lvx = (ListViewItem)x;
            ListViewItem lvy = (ListViewItem)y;

            // The per-column mode is stored into _mode rather than a local, so Mode reads back the
            // last column's mode afterwards, and that mode persists for columns beyond the array.
            if (_columnModes != null && _columnModes.Length > _column) _mode = _columnModes[_column];
            switch (_mode)
            {
                case ComparerMode.String:
                    // String.Compare uses the current culture's ordering rules.
                    ret = String.Compare(lvx.SubItems[_column].Text, lvy.SubItems[_column].Text);
                    break;
                case ComparerMode.Integer:
                    // Both texts must parse as integers, or FormatException is thrown; the sign of
                    // the difference gives the order, so "3" against "10" gives -7.
                    ret = int.Parse(lvx.SubItems[_column].Text) - int.Parse(lvy.SubItems[_column].Text);
                    break;
                case ComparerMode.DateTime:
                    // Dates are parsed with the current culture's formats, so a cell that cannot
                    // be parsed throws FormatException.
                    ret = DateTime.Compare(DateTime.Parse(lvx.SubItems[_column].Text), DateTime.Parse(lvy.SubItems[_column].Text));
                    break;
            }

            // ソート順序が降順の場合は比較結果を反転
            if (_order == SortOrder.Descending) ret = -ret;
            // ソート順序が指定なしの場合はソートしない
            else if (_order == SortOrder.None) ret = 0;
            return ret;
        }
    }
}
