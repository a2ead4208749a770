namespace Amazon1
{
    partial class Form8
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBox_syosai = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_FBAZaiko = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label_Syosai = new System.Windows.Forms.Label();
            this.label_FBAZaiko = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBox_syosai
            // 
            this.checkBox_syosai.AutoSize = true;
            this.checkBox_syosai.Location = new System.Drawing.Point(14, 55);
            this.checkBox_syosai.Name = "checkBox_syosai";
            this.checkBox_syosai.Size = new System.Drawing.Size(109, 16);
            this.checkBox_syosai.TabIndex = 0;
            this.checkBox_syosai.Text = "出品詳細レポート";
            this.checkBox_syosai.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ダウンロードするレポートをチェックしてください";
            // 
            // checkBox_FBAZaiko
            // 
            this.checkBox_FBAZaiko.AutoSize = true;
            this.checkBox_FBAZaiko.Location = new System.Drawing.Point(14, 86);
            this.checkBox_FBAZaiko.Name = "checkBox_FBAZaiko";
            this.checkBox_FBAZaiko.Size = new System.Drawing.Size(108, 16);
            this.checkBox_FBAZaiko.TabIndex = 2;
            this.checkBox_FBAZaiko.Text = "FBA在庫レポート";
            this.checkBox_FBAZaiko.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(205, 231);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 53;
            this.button2.Text = "キャンセル";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(14, 231);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 54;
            this.buttonOK.Text = "ダウンロード";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label_Syosai
            // 
            this.label_Syosai.AutoSize = true;
            this.label_Syosai.Location = new System.Drawing.Point(129, 56);
            this.label_Syosai.Name = "label_Syosai";
            this.label_Syosai.Size = new System.Drawing.Size(11, 12);
            this.label_Syosai.TabIndex = 55;
            this.label_Syosai.Text = "-";
            // 
            // label_FBAZaiko
            // 
            this.label_FBAZaiko.AutoSize = true;
            this.label_FBAZaiko.Location = new System.Drawing.Point(128, 87);
            this.label_FBAZaiko.Name = "label_FBAZaiko";
            this.label_FBAZaiko.Size = new System.Drawing.Size(11, 12);
            this.label_FBAZaiko.TabIndex = 56;
            this.label_FBAZaiko.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(128, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 12);
            this.label4.TabIndex = 57;
            this.label4.Text = "ステータス";
            // 
            // Form8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_FBAZaiko);
            this.Controls.Add(this.label_Syosai);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.checkBox_FBAZaiko);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox_syosai);
            this.Name = "Form8";
            this.Text = "レポートダウンロード";
            this.Load += new System.EventHandler(this.Form8_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox checkBox_syosai;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_FBAZaiko;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label_Syosai;
        private System.Windows.Forms.Label label_FBAZaiko;
        private System.Windows.Forms.Label label4;
    }
}
