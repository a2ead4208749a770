namespace Amazon1
{
    partial class Form7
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
            this.radioButtonGamen = new System.Windows.Forms.RadioButton();
            this.radioButtonUpLoad = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonDefault = new System.Windows.Forms.RadioButton();
            this.checkBoxSabunOutput = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonGamen
            // 
            this.radioButtonGamen.AutoSize = true;
            this.radioButtonGamen.Location = new System.Drawing.Point(6, 62);
            this.radioButtonGamen.Name = "radioButtonGamen";
            this.radioButtonGamen.Size = new System.Drawing.Size(124, 16);
            this.radioButtonGamen.TabIndex = 49;
            this.radioButtonGamen.TabStop = true;
            this.radioButtonGamen.Text = "画面出力項目と同じ";
            this.radioButtonGamen.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.radioButtonGamen.UseVisualStyleBackColor = true;
            // 
            // radioButtonUpLoad
            // 
            this.radioButtonUpLoad.AutoSize = true;
            this.radioButtonUpLoad.Location = new System.Drawing.Point(6, 18);
            this.radioButtonUpLoad.Name = "radioButtonUpLoad";
            this.radioButtonUpLoad.Size = new System.Drawing.Size(79, 16);
            this.radioButtonUpLoad.TabIndex = 48;
            this.radioButtonUpLoad.TabStop = true;
            this.radioButtonUpLoad.Text = "価格と数量";
            this.radioButtonUpLoad.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.radioButtonUpLoad.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonGamen);
            this.groupBox1.Controls.Add(this.radioButtonUpLoad);
            this.groupBox1.Controls.Add(this.radioButtonDefault);
            this.groupBox1.Location = new System.Drawing.Point(12, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(142, 89);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "出力フォーマット";
            // 
            // radioButtonDefault
            // 
            this.radioButtonDefault.AutoSize = true;
            this.radioButtonDefault.Location = new System.Drawing.Point(6, 40);
            this.radioButtonDefault.Name = "radioButtonDefault";
            this.radioButtonDefault.Size = new System.Drawing.Size(112, 16);
            this.radioButtonDefault.TabIndex = 46;
            this.radioButtonDefault.TabStop = true;
            this.radioButtonDefault.Text = "うれまっせデフォルト";
            this.radioButtonDefault.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.radioButtonDefault.UseVisualStyleBackColor = true;
            // 
            // checkBoxSabunOutput
            // 
            this.checkBoxSabunOutput.AutoSize = true;
            this.checkBoxSabunOutput.Location = new System.Drawing.Point(12, 12);
            this.checkBoxSabunOutput.Name = "checkBoxSabunOutput";
            this.checkBoxSabunOutput.Size = new System.Drawing.Size(197, 16);
            this.checkBoxSabunOutput.TabIndex = 49;
            this.checkBoxSabunOutput.Text = "出品価格と提案価格差分のみ出力";
            this.checkBoxSabunOutput.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 231);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 51;
            this.buttonOK.Text = "出力";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(205, 231);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 52;
            this.button2.Text = "キャンセル";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // Form7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxSabunOutput);
            this.Name = "Form7";
            this.Text = "ファイル出力設定";
            this.Load += new System.EventHandler(this.Form7_Load_1);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioButtonGamen;
        private System.Windows.Forms.RadioButton radioButtonUpLoad;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonDefault;
        private System.Windows.Forms.CheckBox checkBoxSabunOutput;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button button2;
    }
}
