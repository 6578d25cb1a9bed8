namespace Alnonex.Framework.AddIns
{
    partial class UCInvestorBuy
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
            this.hsPanelInvestorBuy = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel23Second = new Alnonex.Framework.HSControls.hsPanel();
            this.tbInvestorBuyCode = new System.Windows.Forms.TextBox();
            this.hsRadioButton9 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton10 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton11 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton12 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabel11 = new Alnonex.Framework.HSControls.hsLabel();
            this.nudInvestorBuyAmount = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.hsLabel12 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsButton6 = new Alnonex.Framework.HSControls.hsButton();
            this.tbInvestorBuyMax = new Alnonex.Framework.HSControls.hsTextBox();
            this.tbInvestorBuyFund = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel13 = new Alnonex.Framework.HSControls.hsLabel();
            this.nudInvestorBuyPrice = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.lbInvestorBuyName = new Alnonex.Framework.HSControls.hsLabel();
            this.btnInvestorBuy = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel15 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel58 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel63 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel64 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel65 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanelInvestorBuy.SuspendLayout();
            this.hsPanel23Second.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorBuyAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorBuyPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelInvestorBuy
            // 
            this.hsPanelInvestorBuy.Controls.Add(this.hsPanel23Second);
            this.hsPanelInvestorBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelInvestorBuy.Location = new System.Drawing.Point(0, 0);
            this.hsPanelInvestorBuy.Name = "hsPanelInvestorBuy";
            this.hsPanelInvestorBuy.Size = new System.Drawing.Size(231, 227);
            this.hsPanelInvestorBuy.TabIndex = 3;
            // 
            // hsPanel23Second
            // 
            this.hsPanel23Second.Controls.Add(this.tbInvestorBuyCode);
            this.hsPanel23Second.Controls.Add(this.hsRadioButton9);
            this.hsPanel23Second.Controls.Add(this.hsRadioButton10);
            this.hsPanel23Second.Controls.Add(this.hsRadioButton11);
            this.hsPanel23Second.Controls.Add(this.hsRadioButton12);
            this.hsPanel23Second.Controls.Add(this.hsLabel11);
            this.hsPanel23Second.Controls.Add(this.nudInvestorBuyAmount);
            this.hsPanel23Second.Controls.Add(this.hsLabel12);
            this.hsPanel23Second.Controls.Add(this.hsButton6);
            this.hsPanel23Second.Controls.Add(this.tbInvestorBuyMax);
            this.hsPanel23Second.Controls.Add(this.tbInvestorBuyFund);
            this.hsPanel23Second.Controls.Add(this.hsLabel13);
            this.hsPanel23Second.Controls.Add(this.nudInvestorBuyPrice);
            this.hsPanel23Second.Controls.Add(this.lbInvestorBuyName);
            this.hsPanel23Second.Controls.Add(this.btnInvestorBuy);
            this.hsPanel23Second.Controls.Add(this.hsLabel15);
            this.hsPanel23Second.Controls.Add(this.hsLabel58);
            this.hsPanel23Second.Controls.Add(this.hsLabel63);
            this.hsPanel23Second.Controls.Add(this.hsLabel64);
            this.hsPanel23Second.Controls.Add(this.hsLabel65);
            this.hsPanel23Second.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel23Second.Location = new System.Drawing.Point(0, 0);
            this.hsPanel23Second.Name = "hsPanel23Second";
            this.hsPanel23Second.Size = new System.Drawing.Size(231, 227);
            this.hsPanel23Second.TabIndex = 5;
            // 
            // tbInvestorBuyCode
            // 
            this.tbInvestorBuyCode.Location = new System.Drawing.Point(72, 8);
            this.tbInvestorBuyCode.Name = "tbInvestorBuyCode";
            this.tbInvestorBuyCode.Size = new System.Drawing.Size(56, 21);
            this.tbInvestorBuyCode.TabIndex = 301;
            this.tbInvestorBuyCode.TextChanged += new System.EventHandler(this.tbInvestorBuyCode_TextChanged);
            this.tbInvestorBuyCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInvestorBuyCode_KeyDown);
            // 
            // hsRadioButton9
            // 
            this.hsRadioButton9.CustomTheme = false;
            this.hsRadioButton9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsRadioButton9.Location = new System.Drawing.Point(157, 105);
            this.hsRadioButton9.Name = "hsRadioButton9";
            this.hsRadioButton9.Size = new System.Drawing.Size(46, 24);
            this.hsRadioButton9.TabIndex = 404;
            this.hsRadioButton9.TabStop = true;
            this.hsRadioButton9.Text = "1/5";
            this.hsRadioButton9.UseVisualStyleBackColor = false;
            this.hsRadioButton9.Click += new System.EventHandler(this.hsRadioButton9_Click);
            // 
            // hsRadioButton10
            // 
            this.hsRadioButton10.CustomTheme = false;
            this.hsRadioButton10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsRadioButton10.Location = new System.Drawing.Point(107, 105);
            this.hsRadioButton10.Name = "hsRadioButton10";
            this.hsRadioButton10.Size = new System.Drawing.Size(44, 24);
            this.hsRadioButton10.TabIndex = 403;
            this.hsRadioButton10.TabStop = true;
            this.hsRadioButton10.Text = "1/4";
            this.hsRadioButton10.UseVisualStyleBackColor = false;
            this.hsRadioButton10.Click += new System.EventHandler(this.hsRadioButton10_Click);
            // 
            // hsRadioButton11
            // 
            this.hsRadioButton11.CustomTheme = false;
            this.hsRadioButton11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsRadioButton11.Location = new System.Drawing.Point(56, 105);
            this.hsRadioButton11.Name = "hsRadioButton11";
            this.hsRadioButton11.Size = new System.Drawing.Size(45, 24);
            this.hsRadioButton11.TabIndex = 402;
            this.hsRadioButton11.TabStop = true;
            this.hsRadioButton11.Text = "1/3";
            this.hsRadioButton11.UseVisualStyleBackColor = false;
            this.hsRadioButton11.Click += new System.EventHandler(this.hsRadioButton11_Click);
            // 
            // hsRadioButton12
            // 
            this.hsRadioButton12.CustomTheme = false;
            this.hsRadioButton12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsRadioButton12.Location = new System.Drawing.Point(8, 105);
            this.hsRadioButton12.Name = "hsRadioButton12";
            this.hsRadioButton12.Size = new System.Drawing.Size(42, 24);
            this.hsRadioButton12.TabIndex = 401;
            this.hsRadioButton12.TabStop = true;
            this.hsRadioButton12.Text = "1/2";
            this.hsRadioButton12.UseVisualStyleBackColor = false;
            this.hsRadioButton12.Click += new System.EventHandler(this.hsRadioButton12_Click);
            // 
            // hsLabel11
            // 
            this.hsLabel11.CustomTheme = false;
            this.hsLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel11.Location = new System.Drawing.Point(204, 130);
            this.hsLabel11.Name = "hsLabel11";
            this.hsLabel11.Size = new System.Drawing.Size(20, 23);
            this.hsLabel11.TabIndex = 40;
            this.hsLabel11.Text = "股";
            this.hsLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudInvestorBuyAmount
            // 
            this.nudInvestorBuyAmount.Location = new System.Drawing.Point(72, 132);
            this.nudInvestorBuyAmount.Name = "nudInvestorBuyAmount";
            this.nudInvestorBuyAmount.Size = new System.Drawing.Size(132, 21);
            this.nudInvestorBuyAmount.TabIndex = 303;
            this.nudInvestorBuyAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudInvestorBuyAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudInvestorBuyAmount_KeyDown);
            this.nudInvestorBuyAmount.Leave += new System.EventHandler(this.nudInvestorBuyAmount_Leave);
            // 
            // hsLabel12
            // 
            this.hsLabel12.CustomTheme = false;
            this.hsLabel12.ForeColor = System.Drawing.Color.Red;
            this.hsLabel12.Location = new System.Drawing.Point(204, 80);
            this.hsLabel12.Name = "hsLabel12";
            this.hsLabel12.Size = new System.Drawing.Size(20, 23);
            this.hsLabel12.TabIndex = 39;
            this.hsLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsButton6
            // 
            this.hsButton6.CustomTheme = false;
            this.hsButton6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsButton6.Location = new System.Drawing.Point(159, 80);
            this.hsButton6.Name = "hsButton6";
            this.hsButton6.Size = new System.Drawing.Size(44, 23);
            this.hsButton6.TabIndex = 400;
            this.hsButton6.Text = "全部";
            this.hsButton6.UseVisualStyleBackColor = false;
            this.hsButton6.Click += new System.EventHandler(this.hsButton6_Click);
            // 
            // tbInvestorBuyMax
            // 
            this.tbInvestorBuyMax.CustomTheme = false;
            this.tbInvestorBuyMax.Enabled = false;
            this.tbInvestorBuyMax.ForeColor = System.Drawing.SystemColors.Window;
            this.tbInvestorBuyMax.Location = new System.Drawing.Point(71, 81);
            this.tbInvestorBuyMax.Name = "tbInvestorBuyMax";
            this.tbInvestorBuyMax.ReadOnly = true;
            this.tbInvestorBuyMax.Size = new System.Drawing.Size(88, 21);
            this.tbInvestorBuyMax.TabIndex = 37;
            // 
            // tbInvestorBuyFund
            // 
            this.tbInvestorBuyFund.CustomTheme = false;
            this.tbInvestorBuyFund.Enabled = false;
            this.tbInvestorBuyFund.ForeColor = System.Drawing.SystemColors.Window;
            this.tbInvestorBuyFund.Location = new System.Drawing.Point(71, 58);
            this.tbInvestorBuyFund.Name = "tbInvestorBuyFund";
            this.tbInvestorBuyFund.ReadOnly = true;
            this.tbInvestorBuyFund.Size = new System.Drawing.Size(132, 21);
            this.tbInvestorBuyFund.TabIndex = 36;
            // 
            // hsLabel13
            // 
            this.hsLabel13.CustomTheme = false;
            this.hsLabel13.ForeColor = System.Drawing.Color.Red;
            this.hsLabel13.Location = new System.Drawing.Point(204, 33);
            this.hsLabel13.Name = "hsLabel13";
            this.hsLabel13.Size = new System.Drawing.Size(20, 23);
            this.hsLabel13.TabIndex = 35;
            this.hsLabel13.Text = "";
            this.hsLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudInvestorBuyPrice
            // 
            this.nudInvestorBuyPrice.DecimalPlaces = 2;
            this.nudInvestorBuyPrice.Location = new System.Drawing.Point(71, 33);
            this.nudInvestorBuyPrice.Name = "nudInvestorBuyPrice";
            this.nudInvestorBuyPrice.Size = new System.Drawing.Size(132, 21);
            this.nudInvestorBuyPrice.TabIndex = 302;
            this.nudInvestorBuyPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudInvestorBuyPrice.ValueChanged += new System.EventHandler(this.nudInvestorBuyPrice_ValueChanged);
            this.nudInvestorBuyPrice.Enter += new System.EventHandler(this.nudInvestorBuyPrice_Enter);
            this.nudInvestorBuyPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudInvestorBuyPrice_KeyDown);
            // 
            // lbInvestorBuyName
            // 
            this.lbInvestorBuyName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInvestorBuyName.Location = new System.Drawing.Point(130, 6);
            this.lbInvestorBuyName.Name = "lbInvestorBuyName";
            this.lbInvestorBuyName.Size = new System.Drawing.Size(100, 23);
            this.lbInvestorBuyName.TabIndex = 34;
            this.lbInvestorBuyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInvestorBuy
            // 
            this.btnInvestorBuy.CustomTheme = false;
            this.btnInvestorBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.btnInvestorBuy.Location = new System.Drawing.Point(141, 159);
            this.btnInvestorBuy.Name = "btnInvestorBuy";
            this.btnInvestorBuy.Size = new System.Drawing.Size(63, 23);
            this.btnInvestorBuy.TabIndex = 304;
            this.btnInvestorBuy.Text = "下单[F3]";
            this.btnInvestorBuy.UseVisualStyleBackColor = false;
            this.btnInvestorBuy.Click += new System.EventHandler(this.btnInvestorBuy_Click);
            // 
            // hsLabel15
            // 
            this.hsLabel15.CustomTheme = false;
            this.hsLabel15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel15.Location = new System.Drawing.Point(6, 132);
            this.hsLabel15.Name = "hsLabel15";
            this.hsLabel15.Size = new System.Drawing.Size(60, 23);
            this.hsLabel15.TabIndex = 33;
            this.hsLabel15.Text = "买入数量:";
            this.hsLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel58
            // 
            this.hsLabel58.CustomTheme = false;
            this.hsLabel58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel58.Location = new System.Drawing.Point(5, 81);
            this.hsLabel58.Name = "hsLabel58";
            this.hsLabel58.Size = new System.Drawing.Size(60, 23);
            this.hsLabel58.TabIndex = 32;
            this.hsLabel58.Text = "最大可买:";
            this.hsLabel58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel63
            // 
            this.hsLabel63.CustomTheme = false;
            this.hsLabel63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel63.Location = new System.Drawing.Point(6, 57);
            this.hsLabel63.Name = "hsLabel63";
            this.hsLabel63.Size = new System.Drawing.Size(60, 23);
            this.hsLabel63.TabIndex = 31;
            this.hsLabel63.Text = "可用资金:";
            this.hsLabel63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel64
            // 
            this.hsLabel64.CustomTheme = false;
            this.hsLabel64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel64.Location = new System.Drawing.Point(6, 33);
            this.hsLabel64.Name = "hsLabel64";
            this.hsLabel64.Size = new System.Drawing.Size(60, 23);
            this.hsLabel64.TabIndex = 30;
            this.hsLabel64.Text = "买入价格:";
            this.hsLabel64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel65
            // 
            this.hsLabel65.CustomTheme = false;
            this.hsLabel65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel65.Location = new System.Drawing.Point(6, 8);
            this.hsLabel65.Name = "hsLabel65";
            this.hsLabel65.Size = new System.Drawing.Size(60, 23);
            this.hsLabel65.TabIndex = 26;
            this.hsLabel65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCInvestorBuy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelInvestorBuy);
            this.Name = "UCInvestorBuy";
            this.Size = new System.Drawing.Size(231, 227);
            this.hsPanelInvestorBuy.ResumeLayout(false);
            this.hsPanel23Second.ResumeLayout(false);
            this.hsPanel23Second.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorBuyAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorBuyPrice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanelInvestorBuy;
        private Alnonex.Framework.HSControls.hsPanel hsPanel23Second;
        private System.Windows.Forms.TextBox tbInvestorBuyCode;
        private Alnonex.Framework.HSControls.hsRadioButton hsRadioButton9;
        private Alnonex.Framework.HSControls.hsRadioButton hsRadioButton10;
        private Alnonex.Framework.HSControls.hsRadioButton hsRadioButton11;
        private Alnonex.Framework.HSControls.hsRadioButton hsRadioButton12;
        private Alnonex.Framework.HSControls.hsLabel hsLabel11;
        private Alnonex.Framework.HSControls.hsNumericUpDown nudInvestorBuyAmount;
        private Alnonex.Framework.HSControls.hsLabel hsLabel12;
        private Alnonex.Framework.HSControls.hsButton hsButton6;
        private Alnonex.Framework.HSControls.hsTextBox tbInvestorBuyMax;
        private Alnonex.Framework.HSControls.hsTextBox tbInvestorBuyFund;
        private Alnonex.Framework.HSControls.hsLabel hsLabel13;
        private Alnonex.Framework.HSControls.hsNumericUpDown nudInvestorBuyPrice;
        private Alnonex.Framework.HSControls.hsLabel lbInvestorBuyName;
        private Alnonex.Framework.HSControls.hsButton btnInvestorBuy;
        private Alnonex.Framework.HSControls.hsLabel hsLabel15;
        private Alnonex.Framework.HSControls.hsLabel hsLabel58;
        private Alnonex.Framework.HSControls.hsLabel hsLabel63;
        private Alnonex.Framework.HSControls.hsLabel hsLabel64;
        private Alnonex.Framework.HSControls.hsLabel hsLabel65;
    }
}
