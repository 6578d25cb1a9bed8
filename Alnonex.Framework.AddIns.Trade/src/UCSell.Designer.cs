namespace Alnonex.Framework.AddIns
{
	partial class UCSell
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
            this.hsPanelAddSell = new Alnonex.Framework.HSControls.hsPanel();
            this.chkAnonymous = new System.Windows.Forms.CheckBox();
            this.btnLockStockSell = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel48 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel38 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsTextBox2 = new System.Windows.Forms.TextBox();
            this.hsLabel36 = new Alnonex.Framework.HSControls.hsLabel();
            this.rb4 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabel35 = new Alnonex.Framework.HSControls.hsLabel();
            this.rb3 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabel34 = new Alnonex.Framework.HSControls.hsLabel();
            this.rb2 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabel33 = new Alnonex.Framework.HSControls.hsLabel();
            this.rb1 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.btnSellDeal = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel26 = new Alnonex.Framework.HSControls.hsLabel();
            this.tbStockCodeS = new Alnonex.Framework.HSControls.hsComboBox();
            this.sellAmount = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.hsLabel32 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel30 = new Alnonex.Framework.HSControls.hsLabel();
            this.nudSellPrice = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.hsButton3 = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel31 = new Alnonex.Framework.HSControls.hsLabel();
            this.tbMaxAmountS = new Alnonex.Framework.HSControls.hsTextBox();
            this.tbAvaliableFundS = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsPanelAddSell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbStockCodeS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSellPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelAddSell
            // 
            this.hsPanelAddSell.BackColor = System.Drawing.Color.White;
            this.hsPanelAddSell.Controls.Add(this.chkAnonymous);
            this.hsPanelAddSell.Controls.Add(this.btnLockStockSell);
            this.hsPanelAddSell.Controls.Add(this.hsLabel48);
            this.hsPanelAddSell.Controls.Add(this.hsLabel38);
            this.hsPanelAddSell.Controls.Add(this.hsTextBox2);
            this.hsPanelAddSell.Controls.Add(this.hsLabel36);
            this.hsPanelAddSell.Controls.Add(this.rb4);
            this.hsPanelAddSell.Controls.Add(this.hsLabel35);
            this.hsPanelAddSell.Controls.Add(this.rb3);
            this.hsPanelAddSell.Controls.Add(this.hsLabel34);
            this.hsPanelAddSell.Controls.Add(this.rb2);
            this.hsPanelAddSell.Controls.Add(this.hsLabel33);
            this.hsPanelAddSell.Controls.Add(this.rb1);
            this.hsPanelAddSell.Controls.Add(this.btnSellDeal);
            this.hsPanelAddSell.Controls.Add(this.hsLabel26);
            this.hsPanelAddSell.Controls.Add(this.tbStockCodeS);
            this.hsPanelAddSell.Controls.Add(this.sellAmount);
            this.hsPanelAddSell.Controls.Add(this.hsLabel32);
            this.hsPanelAddSell.Controls.Add(this.hsLabel30);
            this.hsPanelAddSell.Controls.Add(this.nudSellPrice);
            this.hsPanelAddSell.Controls.Add(this.hsButton3);
            this.hsPanelAddSell.Controls.Add(this.hsLabel31);
            this.hsPanelAddSell.Controls.Add(this.tbMaxAmountS);
            this.hsPanelAddSell.Controls.Add(this.tbAvaliableFundS);
            this.hsPanelAddSell.CustomTheme = false;
            this.hsPanelAddSell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelAddSell.Location = new System.Drawing.Point(0, 0);
            this.hsPanelAddSell.Name = "hsPanelAddSell";
            this.hsPanelAddSell.Size = new System.Drawing.Size(231, 227);
            this.hsPanelAddSell.TabIndex = 108;
            this.hsPanelAddSell.Paint += new System.Windows.Forms.PaintEventHandler(this.hsPanelAddSell_Paint);
            // 
            // chkAnonymous
            // 
            this.chkAnonymous.AutoSize = true;
            this.chkAnonymous.ForeColor = System.Drawing.Color.Green;
            this.chkAnonymous.Location = new System.Drawing.Point(74, 184);
            this.chkAnonymous.Name = "chkAnonymous";
            this.chkAnonymous.Size = new System.Drawing.Size(48, 16);
            this.chkAnonymous.TabIndex = 108;
            this.chkAnonymous.Text = "匿名";
            this.chkAnonymous.UseVisualStyleBackColor = true;
            this.chkAnonymous.Click += new System.EventHandler(this.chkAnonymous_Click);
            // 
            // btnLockStockSell
            // 
            this.btnLockStockSell.BackColor = System.Drawing.Color.White;
            this.btnLockStockSell.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.jiesuo1;
            this.btnLockStockSell.CustomTheme = false;
            this.btnLockStockSell.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLockStockSell.FlatAppearance.BorderSize = 0;
            this.btnLockStockSell.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnLockStockSell.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnLockStockSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLockStockSell.Location = new System.Drawing.Point(6, 34);
            this.btnLockStockSell.Name = "btnLockStockSell";
            this.btnLockStockSell.Size = new System.Drawing.Size(24, 23);
            this.btnLockStockSell.TabIndex = 107;
            this.btnLockStockSell.TabStop = false;
            this.btnLockStockSell.UseVisualStyleBackColor = false;
            this.btnLockStockSell.Click += new System.EventHandler(this.btnLockStockSell_Click);
            this.btnLockStockSell.MouseLeave += new System.EventHandler(this.btnLockStockSell_MouseLeave);
            this.btnLockStockSell.MouseHover += new System.EventHandler(this.btnLockStockSell_MouseHover);
            // 
            // hsLabel48
            // 
            this.hsLabel48.CustomTheme = false;
            this.hsLabel48.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel48.ForeColor = System.Drawing.Color.Green;
            this.hsLabel48.Location = new System.Drawing.Point(5, 4);
            this.hsLabel48.Name = "hsLabel48";
            this.hsLabel48.Size = new System.Drawing.Size(127, 29);
            this.hsLabel48.TabIndex = 106;
            this.hsLabel48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel38
            // 
            this.hsLabel38.CustomTheme = false;
            this.hsLabel38.ForeColor = System.Drawing.Color.Green;
            this.hsLabel38.Location = new System.Drawing.Point(32, 36);
            this.hsLabel38.Name = "hsLabel38";
            this.hsLabel38.Size = new System.Drawing.Size(35, 23);
            this.hsLabel38.TabIndex = 25;
            this.hsLabel38.Text = "代码:";
            this.hsLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsTextBox2
            // 
            this.hsTextBox2.BackColor = System.Drawing.Color.White;
            this.hsTextBox2.Location = new System.Drawing.Point(73, 36);
            this.hsTextBox2.Name = "hsTextBox2";
            this.hsTextBox2.Size = new System.Drawing.Size(55, 21);
            this.hsTextBox2.TabIndex = 5;
            this.hsTextBox2.TextChanged += new System.EventHandler(this.hsTextBox2_TextChanged);
            this.hsTextBox2.Enter += new System.EventHandler(this.hsTextBox2_Enter);
            this.hsTextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hsTextBox2_KeyDown);
            // 
            // hsLabel36
            // 
            this.hsLabel36.CustomTheme = false;
            this.hsLabel36.ForeColor = System.Drawing.Color.Green;
            this.hsLabel36.Location = new System.Drawing.Point(8, 61);
            this.hsLabel36.Name = "hsLabel36";
            this.hsLabel36.Size = new System.Drawing.Size(60, 23);
            this.hsLabel36.TabIndex = 27;
            this.hsLabel36.Text = "卖出价格:";
            this.hsLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb4
            // 
            this.rb4.CustomTheme = false;
            this.rb4.ForeColor = System.Drawing.Color.Green;
            this.rb4.Location = new System.Drawing.Point(159, 133);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(46, 24);
            this.rb4.TabIndex = 46;
            this.rb4.Text = "1/5";
            this.rb4.UseVisualStyleBackColor = false;
            this.rb4.Click += new System.EventHandler(this.rb4_Click);
            // 
            // hsLabel35
            // 
            this.hsLabel35.CustomTheme = false;
            this.hsLabel35.ForeColor = System.Drawing.Color.Green;
            this.hsLabel35.Location = new System.Drawing.Point(8, 85);
            this.hsLabel35.Name = "hsLabel35";
            this.hsLabel35.Size = new System.Drawing.Size(60, 23);
            this.hsLabel35.TabIndex = 28;
            this.hsLabel35.Text = "可用资金:";
            this.hsLabel35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb3
            // 
            this.rb3.CustomTheme = false;
            this.rb3.ForeColor = System.Drawing.Color.Green;
            this.rb3.Location = new System.Drawing.Point(109, 133);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(44, 24);
            this.rb3.TabIndex = 45;
            this.rb3.Text = "1/4";
            this.rb3.UseVisualStyleBackColor = false;
            this.rb3.Click += new System.EventHandler(this.rb3_Click);
            // 
            // hsLabel34
            // 
            this.hsLabel34.CustomTheme = false;
            this.hsLabel34.ForeColor = System.Drawing.Color.Green;
            this.hsLabel34.Location = new System.Drawing.Point(7, 109);
            this.hsLabel34.Name = "hsLabel34";
            this.hsLabel34.Size = new System.Drawing.Size(60, 23);
            this.hsLabel34.TabIndex = 29;
            this.hsLabel34.Text = "最大可转:";
            this.hsLabel34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb2
            // 
            this.rb2.CustomTheme = false;
            this.rb2.ForeColor = System.Drawing.Color.Green;
            this.rb2.Location = new System.Drawing.Point(58, 133);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(45, 24);
            this.rb2.TabIndex = 44;
            this.rb2.Text = "1/3";
            this.rb2.UseVisualStyleBackColor = false;
            this.rb2.Click += new System.EventHandler(this.rb2_Click);
            // 
            // hsLabel33
            // 
            this.hsLabel33.CustomTheme = false;
            this.hsLabel33.ForeColor = System.Drawing.Color.Green;
            this.hsLabel33.Location = new System.Drawing.Point(8, 160);
            this.hsLabel33.Name = "hsLabel33";
            this.hsLabel33.Size = new System.Drawing.Size(60, 23);
            this.hsLabel33.TabIndex = 30;
            this.hsLabel33.Text = "转让数量:";
            this.hsLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb1
            // 
            this.rb1.CustomTheme = false;
            this.rb1.ForeColor = System.Drawing.Color.Green;
            this.rb1.Location = new System.Drawing.Point(10, 133);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(42, 24);
            this.rb1.TabIndex = 43;
            this.rb1.Text = "1/2";
            this.rb1.UseVisualStyleBackColor = false;
            this.rb1.Click += new System.EventHandler(this.rb1_Click);
            // 
            // btnSellDeal
            // 
            this.btnSellDeal.BackColor = System.Drawing.Color.White;
            this.btnSellDeal.CustomTheme = false;
            this.btnSellDeal.ForeColor = System.Drawing.Color.Green;
            this.btnSellDeal.Location = new System.Drawing.Point(144, 202);
            this.btnSellDeal.Name = "btnSellDeal";
            this.btnSellDeal.Size = new System.Drawing.Size(63, 23);
            this.btnSellDeal.TabIndex = 8;
            this.btnSellDeal.Text = "下单";
            this.btnSellDeal.UseVisualStyleBackColor = false;
            this.btnSellDeal.Click += new System.EventHandler(this.btnSellDeal_Click);
            this.btnSellDeal.Enter += new System.EventHandler(this.btnSellDeal_Enter);
            // 
            // hsLabel26
            // 
            this.hsLabel26.CustomTheme = false;
            this.hsLabel26.ForeColor = System.Drawing.Color.Green;
            this.hsLabel26.Location = new System.Drawing.Point(208, 160);
            this.hsLabel26.Name = "hsLabel26";
            this.hsLabel26.Size = new System.Drawing.Size(20, 23);
            this.hsLabel26.TabIndex = 42;
            this.hsLabel26.Text = "股";
            this.hsLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbStockCodeS
            // 
            this.tbStockCodeS.Location = new System.Drawing.Point(75, 37);
            this.tbStockCodeS.Name = "tbStockCodeS";
            this.tbStockCodeS.Size = new System.Drawing.Size(58, 20);
            this.tbStockCodeS.TabIndex = 32;
            this.tbStockCodeS.VisibleColumnIndexs = "1";
            this.tbStockCodeS.Visible = false;
            this.tbStockCodeS.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.tbStockCodeS_ValueChanged);
            // 
            // sellAmount
            // 
            this.sellAmount.Location = new System.Drawing.Point(74, 160);
            this.sellAmount.Name = "sellAmount";
            this.sellAmount.Size = new System.Drawing.Size(132, 21);
            this.sellAmount.TabIndex = 7;
            this.sellAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sellAmount.Enter += new System.EventHandler(this.sellAmount_Enter);
            this.sellAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sellAmount_KeyDown);
            this.sellAmount.Leave += new System.EventHandler(this.sellAmount_Leave);
            // 
            // hsLabel32
            // 
            this.hsLabel32.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel32.Location = new System.Drawing.Point(130, 33);
            this.hsLabel32.Name = "hsLabel32";
            this.hsLabel32.Size = new System.Drawing.Size(100, 26);
            this.hsLabel32.TabIndex = 33;
            this.hsLabel32.Tag = "";
            this.hsLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel30
            // 
            this.hsLabel30.CustomTheme = false;
            this.hsLabel30.ForeColor = System.Drawing.Color.Green;
            this.hsLabel30.Location = new System.Drawing.Point(206, 107);
            this.hsLabel30.Name = "hsLabel30";
            this.hsLabel30.Size = new System.Drawing.Size(20, 23);
            this.hsLabel30.TabIndex = 40;
            this.hsLabel30.Text = "股";
            this.hsLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudSellPrice
            // 
            this.nudSellPrice.DecimalPlaces = 2;
            this.nudSellPrice.Location = new System.Drawing.Point(73, 61);
            this.nudSellPrice.Name = "nudSellPrice";
            this.nudSellPrice.Size = new System.Drawing.Size(132, 21);
            this.nudSellPrice.TabIndex = 6;
            this.nudSellPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSellPrice.Enter += new System.EventHandler(this.nudSellPrice_Enter);
            this.nudSellPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudSellPrice_KeyDown);
            // 
            // hsButton3
            // 
            this.hsButton3.BackColor = System.Drawing.Color.White;
            this.hsButton3.CustomTheme = false;
            this.hsButton3.ForeColor = System.Drawing.Color.Green;
            this.hsButton3.Location = new System.Drawing.Point(161, 108);
            this.hsButton3.Name = "hsButton3";
            this.hsButton3.Size = new System.Drawing.Size(44, 23);
            this.hsButton3.TabIndex = 39;
            this.hsButton3.TabStop = false;
            this.hsButton3.Text = "全部";
            this.hsButton3.UseVisualStyleBackColor = false;
            this.hsButton3.Click += new System.EventHandler(this.hsButton3_Click);
            // 
            // hsLabel31
            // 
            this.hsLabel31.CustomTheme = false;
            this.hsLabel31.ForeColor = System.Drawing.Color.Green;
            this.hsLabel31.Location = new System.Drawing.Point(206, 83);
            this.hsLabel31.Name = "hsLabel31";
            this.hsLabel31.Size = new System.Drawing.Size(20, 23);
            this.hsLabel31.TabIndex = 36;
            this.hsLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMaxAmountS
            // 
            this.tbMaxAmountS.CustomTheme = false;
            this.tbMaxAmountS.DisabledBackColor = System.Drawing.Color.White;
            this.tbMaxAmountS.Enabled = false;
            this.tbMaxAmountS.ForeColor = System.Drawing.SystemColors.Window;
            this.tbMaxAmountS.Location = new System.Drawing.Point(73, 109);
            this.tbMaxAmountS.Name = "tbMaxAmountS";
            this.tbMaxAmountS.ReadOnly = true;
            this.tbMaxAmountS.Size = new System.Drawing.Size(88, 21);
            this.tbMaxAmountS.TabIndex = 38;
            // 
            // tbAvaliableFundS
            // 
            this.tbAvaliableFundS.BackColor = System.Drawing.Color.White;
            this.tbAvaliableFundS.CustomTheme = false;
            this.tbAvaliableFundS.DisabledBackColor = System.Drawing.Color.White;
            this.tbAvaliableFundS.Enabled = false;
            this.tbAvaliableFundS.ForeColor = System.Drawing.SystemColors.Window;
            this.tbAvaliableFundS.Location = new System.Drawing.Point(73, 86);
            this.tbAvaliableFundS.Name = "tbAvaliableFundS";
            this.tbAvaliableFundS.ReadOnly = true;
            this.tbAvaliableFundS.Size = new System.Drawing.Size(132, 21);
            this.tbAvaliableFundS.TabIndex = 37;
            // 
            // UCSell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelAddSell);
            this.Name = "UCSell";
            this.Size = new System.Drawing.Size(231, 227);
            this.hsPanelAddSell.ResumeLayout(false);
            this.hsPanelAddSell.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbStockCodeS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSellPrice)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
        private Alnonex.Framework.HSControls.hsPanel hsPanelAddSell;
        private Alnonex.Framework.HSControls.hsButton btnLockStockSell;
        private Alnonex.Framework.HSControls.hsLabel hsLabel48;
        private Alnonex.Framework.HSControls.hsLabel hsLabel38;
        private System.Windows.Forms.TextBox hsTextBox2;
        private Alnonex.Framework.HSControls.hsLabel hsLabel36;
        private Alnonex.Framework.HSControls.hsRadioButton rb4;
        private Alnonex.Framework.HSControls.hsLabel hsLabel35;
        private Alnonex.Framework.HSControls.hsRadioButton rb3;
        private Alnonex.Framework.HSControls.hsLabel hsLabel34;
        private Alnonex.Framework.HSControls.hsRadioButton rb2;
        private Alnonex.Framework.HSControls.hsLabel hsLabel33;
        private Alnonex.Framework.HSControls.hsRadioButton rb1;
        private Alnonex.Framework.HSControls.hsButton btnSellDeal;
        private Alnonex.Framework.HSControls.hsLabel hsLabel26;
        private Alnonex.Framework.HSControls.hsComboBox tbStockCodeS;
        private Alnonex.Framework.HSControls.hsNumericUpDown sellAmount;
        private Alnonex.Framework.HSControls.hsLabel hsLabel32;
        private Alnonex.Framework.HSControls.hsLabel hsLabel30;
        private Alnonex.Framework.HSControls.hsNumericUpDown nudSellPrice;
        private Alnonex.Framework.HSControls.hsButton hsButton3;
        private Alnonex.Framework.HSControls.hsLabel hsLabel31;
        private Alnonex.Framework.HSControls.hsTextBox tbMaxAmountS;
        private Alnonex.Framework.HSControls.hsTextBox tbAvaliableFundS;
        private System.Windows.Forms.CheckBox chkAnonymous;
	}
}
