namespace Alnonex.Framework.AddIns
{
    partial class UCBankMoney
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelBankMoney = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel46 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsButton27 = new Alnonex.Framework.HSControls.hsButton();
            this.hsGroupBox3 = new Alnonex.Framework.HSControls.hsGroupBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.hsLabel188 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsTextBox4 = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel190 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabelComboBox1 = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.hsLabelComboBox3 = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.hsPanelBankMoney.SuspendLayout();
            this.hsPanel46.SuspendLayout();
            this.hsGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hsLabelComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsLabelComboBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelBankMoney
            // 
            this.hsPanelBankMoney.Controls.Add(this.hsPanel46);
            this.hsPanelBankMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelBankMoney.Location = new System.Drawing.Point(0, 0);
            this.hsPanelBankMoney.Name = "hsPanelBankMoney";
            this.hsPanelBankMoney.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelBankMoney.TabIndex = 19;
            // 
            // hsPanel46
            // 
            this.hsPanel46.Controls.Add(this.hsButton27);
            this.hsPanel46.Controls.Add(this.hsGroupBox3);
            this.hsPanel46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel46.Location = new System.Drawing.Point(0, 0);
            this.hsPanel46.Name = "hsPanel46";
            this.hsPanel46.Size = new System.Drawing.Size(1325, 227);
            this.hsPanel46.TabIndex = 0;
            // 
            // hsButton27
            // 
            this.hsButton27.BackColor = System.Drawing.Color.Transparent;
            this.hsButton27.CustomTheme = false;
            this.hsButton27.Location = new System.Drawing.Point(255, 148);
            this.hsButton27.Name = "hsButton27";
            this.hsButton27.Size = new System.Drawing.Size(75, 23);
            this.hsButton27.TabIndex = 55;
            this.hsButton27.Text = "余额查询";
            this.hsButton27.UseVisualStyleBackColor = false;
            this.hsButton27.Click += new System.EventHandler(this.hsButton27_Click);
            // 
            // hsGroupBox3
            // 
            this.hsGroupBox3.Controls.Add(this.txtPwd);
            this.hsGroupBox3.Controls.Add(this.hsLabel188);
            this.hsGroupBox3.Controls.Add(this.hsTextBox4);
            this.hsGroupBox3.Controls.Add(this.hsLabel190);
            this.hsGroupBox3.Controls.Add(this.hsLabelComboBox1);
            this.hsGroupBox3.Controls.Add(this.hsLabelComboBox3);
            this.hsGroupBox3.Location = new System.Drawing.Point(72, 23);
            this.hsGroupBox3.Name = "hsGroupBox3";
            this.hsGroupBox3.Size = new System.Drawing.Size(265, 119);
            this.hsGroupBox3.TabIndex = 0;
            this.hsGroupBox3.TabStop = false;
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.White;
            this.txtPwd.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.txtPwd.Location = new System.Drawing.Point(77, 37);
            this.txtPwd.MaxLength = 20;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(174, 23);
            this.txtPwd.TabIndex = 56;
            // 
            // hsLabel188
            // 
            this.hsLabel188.Location = new System.Drawing.Point(15, 38);
            this.hsLabel188.Name = "hsLabel188";
            this.hsLabel188.Size = new System.Drawing.Size(61, 23);
            this.hsLabel188.TabIndex = 55;
            this.hsLabel188.Text = "银行密码:";
            this.hsLabel188.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsTextBox4
            // 
            this.hsTextBox4.CustomTheme = false;
            this.hsTextBox4.Enabled = false;
            this.hsTextBox4.ForeColor = System.Drawing.Color.Red;
            this.hsTextBox4.Location = new System.Drawing.Point(77, 88);
            this.hsTextBox4.Name = "hsTextBox4";
            this.hsTextBox4.Size = new System.Drawing.Size(174, 21);
            this.hsTextBox4.TabIndex = 54;
            // 
            // hsLabel190
            // 
            this.hsLabel190.Location = new System.Drawing.Point(15, 87);
            this.hsLabel190.Name = "hsLabel190";
            this.hsLabel190.Size = new System.Drawing.Size(61, 23);
            this.hsLabel190.TabIndex = 53;
            this.hsLabel190.Text = "银行余额:";
            this.hsLabel190.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsLabelComboBox1
            // 
            this.hsLabelComboBox1.DefaultSelect = 0;
            this.hsLabelComboBox1.EnableLostFocusValidate = true;
            this.hsLabelComboBox1.Items.AddRange(new object[] {
            "0|人民币",
            "1|美元",
            "2|港币"});
            this.hsLabelComboBox1.KeyName = "0";
            this.hsLabelComboBox1.LabelText = "币    种";
            this.hsLabelComboBox1.Location = new System.Drawing.Point(7, 63);
            this.hsLabelComboBox1.Name = "hsLabelComboBox1";
            this.hsLabelComboBox1.Size = new System.Drawing.Size(245, 21);
            this.hsLabelComboBox1.TabIndex = 52;
            this.hsLabelComboBox1.VisibleColumnIndexs = "1";
            // 
            // hsLabelComboBox3
            // 
            this.hsLabelComboBox3.DefaultSelect = 0;
            this.hsLabelComboBox3.EnableLostFocusValidate = true;
            this.hsLabelComboBox3.LabelText = "银    行";
            this.hsLabelComboBox3.Location = new System.Drawing.Point(7, 14);
            this.hsLabelComboBox3.Name = "hsLabelComboBox3";
            this.hsLabelComboBox3.Size = new System.Drawing.Size(245, 21);
            this.hsLabelComboBox3.TabIndex = 50;
            this.hsLabelComboBox3.VisibleColumnIndexs = "bank_no_name";
            // 
            // UCBankMoney
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelBankMoney);
            this.Name = "UCBankMoney";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelBankMoney.ResumeLayout(false);
            this.hsPanel46.ResumeLayout(false);
            this.hsGroupBox3.ResumeLayout(false);
            this.hsGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hsLabelComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsLabelComboBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private HSControls.hsPanel hsPanelBankMoney;
        private HSControls.hsPanel hsPanel46;
        private HSControls.hsGroupBox hsGroupBox3;
        private HSControls.hsLabelComboBox hsLabelComboBox3;
        private HSControls.hsButton hsButton27;
        private System.Windows.Forms.TextBox txtPwd;
        private HSControls.hsLabel hsLabel188;
        private HSControls.hsTextBox hsTextBox4;
        private HSControls.hsLabel hsLabel190;
        private HSControls.hsLabelComboBox hsLabelComboBox1;
    }
}
