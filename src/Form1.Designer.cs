namespace Amazon1
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.goButton = new System.Windows.Forms.Button();
            this.settingButton = new System.Windows.Forms.Button();
            this.ButtonWriteFile = new System.Windows.Forms.Button();
            this.maketextButton = new System.Windows.Forms.Button();
            this.buttonReport = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.button_Sasine = new System.Windows.Forms.Button();
            this.button_delSasine = new System.Windows.Forms.Button();
            this.button_Low = new System.Windows.Forms.Button();
            this.button_DelLow = new System.Windows.Forms.Button();
            this.button_Merchant = new System.Windows.Forms.Button();
            this.button_DelMerchant = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.textBoxKara = new System.Windows.Forms.TextBox();
            this.textBoxMade = new System.Windows.Forms.TextBox();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.dataGridViewBatchSearch = new System.Windows.Forms.DataGridView();
            this.listView1 = new System.Windows.Forms.ListView();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBatchSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(46, 27);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(205, 40);
            this.button1.TabIndex = 0;
            this.button1.Text = "Amazon情報取得の開始";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(300, 27);
            this.button2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(205, 40);
            this.button2.TabIndex = 1;
            this.button2.Text = "Amazon情報取得の再開";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(556, 27);
            this.button3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(205, 40);
            this.button3.TabIndex = 2;
            this.button3.Text = "Amazon情報取得の停止";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // goButton
            // 
            this.goButton.Location = new System.Drawing.Point(46, 85);
            this.goButton.Name = "goButton";
            this.goButton.Size = new System.Drawing.Size(130, 30);
            this.goButton.TabIndex = 3;
            this.goButton.Text = "価格チェック開始";
            this.goButton.UseVisualStyleBackColor = true;
            this.goButton.Click += new System.EventHandler(this.goButton_Click);
            // 
            // settingButton
            // 
            this.settingButton.Location = new System.Drawing.Point(186, 85);
            this.settingButton.Name = "settingButton";
            this.settingButton.Size = new System.Drawing.Size(130, 30);
            this.settingButton.TabIndex = 4;
            this.settingButton.Text = "環境設定";
            this.settingButton.UseVisualStyleBackColor = true;
            this.settingButton.Click += new System.EventHandler(this.kagenbutton_Click);
            // 
            // ButtonWriteFile
            // 
            this.ButtonWriteFile.Location = new System.Drawing.Point(326, 85);
            this.ButtonWriteFile.Name = "ButtonWriteFile";
            this.ButtonWriteFile.Size = new System.Drawing.Size(130, 30);
            this.ButtonWriteFile.TabIndex = 5;
            this.ButtonWriteFile.Text = "出力";
            this.ButtonWriteFile.UseVisualStyleBackColor = true;
            this.ButtonWriteFile.Click += new System.EventHandler(this.writeButton_Click);
            // 
            // maketextButton
            // 
            this.maketextButton.Location = new System.Drawing.Point(466, 85);
            this.maketextButton.Name = "maketextButton";
            this.maketextButton.Size = new System.Drawing.Size(130, 30);
            this.maketextButton.TabIndex = 6;
            this.maketextButton.Text = "通知文作成";
            this.maketextButton.UseVisualStyleBackColor = true;
            this.maketextButton.Click += new System.EventHandler(this.maketextButton_Click);
            // 
            // buttonReport
            // 
            this.buttonReport.Location = new System.Drawing.Point(606, 85);
            this.buttonReport.Name = "buttonReport";
            this.buttonReport.Size = new System.Drawing.Size(130, 30);
            this.buttonReport.TabIndex = 7;
            this.buttonReport.Text = "レポート";
            this.buttonReport.UseVisualStyleBackColor = true;
            this.buttonReport.Click += new System.EventHandler(this.buttonReport_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(746, 85);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(130, 30);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click_1);
            // 
            // button_Sasine
            // 
            this.button_Sasine.Location = new System.Drawing.Point(46, 170);
            this.button_Sasine.Name = "button_Sasine";
            this.button_Sasine.Size = new System.Drawing.Size(130, 30);
            this.button_Sasine.TabIndex = 9;
            this.button_Sasine.Text = "指値設定";
            this.button_Sasine.UseVisualStyleBackColor = true;
            this.button_Sasine.Click += new System.EventHandler(this.button_Sasine_Click);
            // 
            // button_delSasine
            // 
            this.button_delSasine.Location = new System.Drawing.Point(186, 170);
            this.button_delSasine.Name = "button_delSasine";
            this.button_delSasine.Size = new System.Drawing.Size(130, 30);
            this.button_delSasine.TabIndex = 10;
            this.button_delSasine.Text = "指値削除";
            this.button_delSasine.UseVisualStyleBackColor = true;
            this.button_delSasine.Click += new System.EventHandler(this.button_delSasine_Click);
            // 
            // button_Low
            // 
            this.button_Low.Location = new System.Drawing.Point(326, 170);
            this.button_Low.Name = "button_Low";
            this.button_Low.Size = new System.Drawing.Size(130, 30);
            this.button_Low.TabIndex = 11;
            this.button_Low.Text = "下限価格設定";
            this.button_Low.UseVisualStyleBackColor = true;
            this.button_Low.Click += new System.EventHandler(this.button_Low_Click);
            // 
            // button_DelLow
            // 
            this.button_DelLow.Location = new System.Drawing.Point(466, 170);
            this.button_DelLow.Name = "button_DelLow";
            this.button_DelLow.Size = new System.Drawing.Size(130, 30);
            this.button_DelLow.TabIndex = 12;
            this.button_DelLow.Text = "下限価格削除";
            this.button_DelLow.UseVisualStyleBackColor = true;
            this.button_DelLow.Click += new System.EventHandler(this.button_DelLow_Click);
            // 
            // button_Merchant
            // 
            this.button_Merchant.Enabled = false;
            this.button_Merchant.Location = new System.Drawing.Point(606, 170);
            this.button_Merchant.Name = "button_Merchant";
            this.button_Merchant.Size = new System.Drawing.Size(130, 30);
            this.button_Merchant.TabIndex = 13;
            this.button_Merchant.Text = "無視出品者登録";
            this.button_Merchant.UseVisualStyleBackColor = true;
            this.button_Merchant.Click += new System.EventHandler(this.button_Merchant_Click);
            // 
            // button_DelMerchant
            // 
            this.button_DelMerchant.Enabled = false;
            this.button_DelMerchant.Location = new System.Drawing.Point(746, 170);
            this.button_DelMerchant.Name = "button_DelMerchant";
            this.button_DelMerchant.Size = new System.Drawing.Size(130, 30);
            this.button_DelMerchant.TabIndex = 14;
            this.button_DelMerchant.Text = "無視出品者削除";
            this.button_DelMerchant.UseVisualStyleBackColor = true;
            this.button_DelMerchant.Click += new System.EventHandler(this.button_DelMerchant_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(1060, 170);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(96, 30);
            this.buttonSearch.TabIndex = 15;
            this.buttonSearch.Text = "検索";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // textBoxKara
            // 
            this.textBoxKara.Location = new System.Drawing.Point(46, 134);
            this.textBoxKara.Name = "textBoxKara";
            this.textBoxKara.Size = new System.Drawing.Size(60, 22);
            this.textBoxKara.TabIndex = 16;
            // 
            // textBoxMade
            // 
            this.textBoxMade.Location = new System.Drawing.Point(116, 134);
            this.textBoxMade.Name = "textBoxMade";
            this.textBoxMade.Size = new System.Drawing.Size(60, 22);
            this.textBoxMade.TabIndex = 17;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(900, 174);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(150, 22);
            this.textBoxSearch.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(190, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 15);
            this.label1.TabIndex = 19;
            this.label1.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(8, 15);
            this.label2.TabIndex = 20;
            this.label2.Text = "0";
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(780, 137);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(0, 15);
            this.labelTime.TabIndex = 21;
            this.labelTime.Text = "";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(46, 215);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(0, 15);
            this.labelStatus.TabIndex = 22;
            this.labelStatus.Text = "";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(320, 134);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(440, 23);
            this.progressBar1.TabIndex = 23;
            // 
            // dataGridViewBatchSearch
            // 
            this.dataGridViewBatchSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBatchSearch.Location = new System.Drawing.Point(46, 250);
            this.dataGridViewBatchSearch.Name = "dataGridViewBatchSearch";
            this.dataGridViewBatchSearch.RowTemplate.Height = 21;
            this.dataGridViewBatchSearch.Size = new System.Drawing.Size(1110, 380);
            this.dataGridViewBatchSearch.TabIndex = 24;
            this.dataGridViewBatchSearch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBatchSearch_CellClick);
            this.dataGridViewBatchSearch.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBatchSearch_CellContentClick);
            this.dataGridViewBatchSearch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBatchSearch_CellDoubleClick);
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(46, 645);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(540, 100);
            this.listView1.TabIndex = 25;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(600, 645);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(271, 100);
            this.webBrowser1.TabIndex = 26;
            // 
            // webBrowser2
            // 
            this.webBrowser2.Location = new System.Drawing.Point(885, 645);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new System.Drawing.Size(271, 100);
            this.webBrowser2.TabIndex = 27;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.webBrowser2);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.dataGridViewBatchSearch);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.textBoxMade);
            this.Controls.Add(this.textBoxKara);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.button_DelMerchant);
            this.Controls.Add(this.button_Merchant);
            this.Controls.Add(this.button_DelLow);
            this.Controls.Add(this.button_Low);
            this.Controls.Add(this.button_delSasine);
            this.Controls.Add(this.button_Sasine);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.buttonReport);
            this.Controls.Add(this.maketextButton);
            this.Controls.Add(this.ButtonWriteFile);
            this.Controls.Add(this.settingButton);
            this.Controls.Add(this.goButton);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBatchSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button goButton;
        private System.Windows.Forms.Button settingButton;
        private System.Windows.Forms.Button ButtonWriteFile;
        private System.Windows.Forms.Button maketextButton;
        private System.Windows.Forms.Button buttonReport;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button button_Sasine;
        private System.Windows.Forms.Button button_delSasine;
        private System.Windows.Forms.Button button_Low;
        private System.Windows.Forms.Button button_DelLow;
        private System.Windows.Forms.Button button_Merchant;
        private System.Windows.Forms.Button button_DelMerchant;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.TextBox textBoxKara;
        private System.Windows.Forms.TextBox textBoxMade;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.DataGridView dataGridViewBatchSearch;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.WebBrowser webBrowser2;
    }
}
