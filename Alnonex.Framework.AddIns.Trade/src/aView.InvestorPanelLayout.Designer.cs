using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.MVP;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Communication;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// Later-added docked controls dock first, so hsPanel24Second sits leftmost; the quote
        /// panel starts hidden.
        /// </summary>
        void InitializeComponentPart3()
        {
            this.hsPanelInvestorBuy.Controls.Add(this.hsPanel23Second);
            this.hsPanelInvestorBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelInvestorBuy.Location = new System.Drawing.Point(0, 0);
            this.hsPanelInvestorBuy.Name = "hsPanelInvestorBuy";
            this.hsPanelInvestorBuy.Size = new System.Drawing.Size(1325, 263);
            this.hsPanelInvestorBuy.TabIndex = 2;

            this.hsPanel23Third.Controls.Add(this.dgvHoldAmount4);
            this.hsPanel23Third.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel23Third.Location = new System.Drawing.Point(451, 0);
            this.hsPanel23Third.Name = "hsPanel23Third";
            this.hsPanel23Third.Size = new System.Drawing.Size(874, 263);
            this.hsPanel23Third.TabIndex = 7;

            this.dgvHoldAmount4.ColumnHeadersHeight = 4;
            this.dgvHoldAmount4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHoldAmount4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldAmount4.Location = new System.Drawing.Point(0, 0);
            this.dgvHoldAmount4.Name = "dgvHoldAmount4";
            this.dgvHoldAmount4.ReadOnly = true;
            this.dgvHoldAmount4.RowTemplate.Height = 23;
            this.dgvHoldAmount4.Size = new System.Drawing.Size(874, 263);
            this.dgvHoldAmount4.TabIndex = 0;

            this.hsPanel23First.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel23First.Location = new System.Drawing.Point(231, 0);
            this.hsPanel23First.Name = "hsPanel23First";
            this.hsPanel23First.Size = new System.Drawing.Size(220, 263);
            this.hsPanel23First.TabIndex = 6;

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
            this.hsPanel23Second.Size = new System.Drawing.Size(231, 263);
            this.hsPanel23Second.TabIndex = 5;

            this.tbInvestorBuyCode.Location = new System.Drawing.Point(72, 8);
            this.tbInvestorBuyCode.Name = "tbInvestorBuyCode";
            this.tbInvestorBuyCode.Size = new System.Drawing.Size(56, 21);
            this.tbInvestorBuyCode.TabIndex = 301;
            this.tbInvestorBuyCode.TextChanged += new System.EventHandler(this.tbInvestorBuyCode_TextChanged);
            this.tbInvestorBuyCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInvestorBuyCode_KeyDown);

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

            this.hsLabel11.CustomTheme = false;
            this.hsLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel11.Location = new System.Drawing.Point(204, 130);
            this.hsLabel11.Name = "hsLabel11";
            this.hsLabel11.Size = new System.Drawing.Size(20, 23);
            this.hsLabel11.TabIndex = 40;
            this.hsLabel11.Text = "股";
            this.hsLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.nudInvestorBuyAmount.Location = new System.Drawing.Point(72, 132);
            this.nudInvestorBuyAmount.Name = "nudInvestorBuyAmount";
            this.nudInvestorBuyAmount.Size = new System.Drawing.Size(132, 21);
            this.nudInvestorBuyAmount.TabIndex = 303;
            this.nudInvestorBuyAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudInvestorBuyAmount.Enter += new System.EventHandler(this.nudInvestorBuyAmount_Enter);
            this.nudInvestorBuyAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudInvestorBuyAmount_KeyDown);
            this.nudInvestorBuyAmount.Leave += new System.EventHandler(this.nudInvestorBuyAmount_Leave);

            this.hsLabel12.CustomTheme = false;
            this.hsLabel12.ForeColor = System.Drawing.Color.Red;
            this.hsLabel12.Location = new System.Drawing.Point(204, 80);
            this.hsLabel12.Name = "hsLabel12";
            this.hsLabel12.Size = new System.Drawing.Size(20, 23);
            this.hsLabel12.TabIndex = 39;
            this.hsLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsButton6.CustomTheme = false;
            this.hsButton6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsButton6.Location = new System.Drawing.Point(159, 80);
            this.hsButton6.Name = "hsButton6";
            this.hsButton6.Size = new System.Drawing.Size(44, 23);
            this.hsButton6.TabIndex = 400;
            this.hsButton6.Text = "全部";
            this.hsButton6.UseVisualStyleBackColor = false;
            this.hsButton6.Click += new System.EventHandler(this.hsButton6_Click);

            this.tbInvestorBuyMax.CustomTheme = false;
            this.tbInvestorBuyMax.Enabled = false;
            this.tbInvestorBuyMax.ForeColor = System.Drawing.SystemColors.Window;
            this.tbInvestorBuyMax.Location = new System.Drawing.Point(71, 81);
            this.tbInvestorBuyMax.Name = "tbInvestorBuyMax";
            this.tbInvestorBuyMax.ReadOnly = true;
            this.tbInvestorBuyMax.Size = new System.Drawing.Size(88, 21);
            this.tbInvestorBuyMax.TabIndex = 37;

            this.tbInvestorBuyFund.CustomTheme = false;
            this.tbInvestorBuyFund.Enabled = false;
            this.tbInvestorBuyFund.ForeColor = System.Drawing.SystemColors.Window;
            this.tbInvestorBuyFund.Location = new System.Drawing.Point(71, 58);
            this.tbInvestorBuyFund.Name = "tbInvestorBuyFund";
            this.tbInvestorBuyFund.ReadOnly = true;
            this.tbInvestorBuyFund.Size = new System.Drawing.Size(132, 21);
            this.tbInvestorBuyFund.TabIndex = 36;

            this.hsLabel13.CustomTheme = false;
            this.hsLabel13.ForeColor = System.Drawing.Color.Red;
            this.hsLabel13.Location = new System.Drawing.Point(204, 33);
            this.hsLabel13.Name = "hsLabel13";
            this.hsLabel13.Size = new System.Drawing.Size(20, 23);
            this.hsLabel13.TabIndex = 35;
            this.hsLabel13.Text = "";
            this.hsLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.nudInvestorBuyPrice.DecimalPlaces = 2;
            this.nudInvestorBuyPrice.Location = new System.Drawing.Point(71, 33);
            this.nudInvestorBuyPrice.Name = "nudInvestorBuyPrice";
            this.nudInvestorBuyPrice.Size = new System.Drawing.Size(132, 21);
            this.nudInvestorBuyPrice.TabIndex = 302;
            this.nudInvestorBuyPrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudInvestorBuyPrice.ValueChanged += new System.EventHandler(this.nudInvestorBuyPrice_ValueChanged);
            this.nudInvestorBuyPrice.Enter += new System.EventHandler(this.nudInvestorBuyPrice_Enter);
            this.nudInvestorBuyPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudInvestorBuyPrice_KeyDown);

            this.lbInvestorBuyName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInvestorBuyName.Location = new System.Drawing.Point(130, 6);
            this.lbInvestorBuyName.Name = "lbInvestorBuyName";
            this.lbInvestorBuyName.Size = new System.Drawing.Size(100, 23);
            this.lbInvestorBuyName.TabIndex = 34;
            this.lbInvestorBuyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnInvestorBuy.CustomTheme = false;
            this.btnInvestorBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.btnInvestorBuy.Location = new System.Drawing.Point(141, 159);
            this.btnInvestorBuy.Name = "btnInvestorBuy";
            this.btnInvestorBuy.Size = new System.Drawing.Size(63, 23);
            this.btnInvestorBuy.TabIndex = 304;
            this.btnInvestorBuy.Text = "下单[F3]";
            this.btnInvestorBuy.UseVisualStyleBackColor = false;
            this.btnInvestorBuy.Click += new System.EventHandler(this.btnInvestorBuy_Click);

            this.hsLabel15.CustomTheme = false;
            this.hsLabel15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel15.Location = new System.Drawing.Point(6, 132);
            this.hsLabel15.Name = "hsLabel15";
            this.hsLabel15.Size = new System.Drawing.Size(60, 23);
            this.hsLabel15.TabIndex = 33;
            this.hsLabel15.Text = "买入数量:";
            this.hsLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsLabel58.CustomTheme = false;
            this.hsLabel58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel58.Location = new System.Drawing.Point(5, 81);
            this.hsLabel58.Name = "hsLabel58";
            this.hsLabel58.Size = new System.Drawing.Size(60, 23);
            this.hsLabel58.TabIndex = 32;
            this.hsLabel58.Text = "最大可买:";
            this.hsLabel58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsLabel63.CustomTheme = false;
            this.hsLabel63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel63.Location = new System.Drawing.Point(6, 57);
            this.hsLabel63.Name = "hsLabel63";
            this.hsLabel63.Size = new System.Drawing.Size(60, 23);
            this.hsLabel63.TabIndex = 31;
            this.hsLabel63.Text = "可用资金:";
            this.hsLabel63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsLabel64.CustomTheme = false;
            this.hsLabel64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel64.Location = new System.Drawing.Point(6, 33);
            this.hsLabel64.Name = "hsLabel64";
            this.hsLabel64.Size = new System.Drawing.Size(60, 23);
            this.hsLabel64.TabIndex = 30;
            this.hsLabel64.Text = "买入价格:";
            this.hsLabel64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsLabel65.CustomTheme = false;
            this.hsLabel65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel65.Location = new System.Drawing.Point(6, 8);
            this.hsLabel65.Name = "hsLabel65";
            this.hsLabel65.Size = new System.Drawing.Size(60, 23);
            this.hsLabel65.TabIndex = 26;
            this.hsLabel65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsPanelInvestorSell.Controls.Add(this.hsPanel24Third);
            this.hsPanelInvestorSell.Controls.Add(this.hsPanel24First);
            this.hsPanelInvestorSell.Controls.Add(this.hsPanel24Second);
            this.hsPanelInvestorSell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelInvestorSell.Location = new System.Drawing.Point(0, 0);
            this.hsPanelInvestorSell.Name = "hsPanelInvestorSell";
            this.hsPanelInvestorSell.Size = new System.Drawing.Size(1325, 263);
            this.hsPanelInvestorSell.TabIndex = 3;

            this.hsPanel24Third.Controls.Add(this.dgvHoldAmount5);
            this.hsPanel24Third.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel24Third.Location = new System.Drawing.Point(451, 0);
            this.hsPanel24Third.Name = "hsPanel24Third";
            this.hsPanel24Third.Size = new System.Drawing.Size(874, 263);
            this.hsPanel24Third.TabIndex = 8;

            this.dgvHoldAmount5.ColumnHeadersHeight = 4;
            this.dgvHoldAmount5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHoldAmount5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldAmount5.Location = new System.Drawing.Point(0, 0);
            this.dgvHoldAmount5.Name = "dgvHoldAmount5";
            this.dgvHoldAmount5.ReadOnly = true;
            this.dgvHoldAmount5.RowTemplate.Height = 23;
            this.dgvHoldAmount5.Size = new System.Drawing.Size(874, 263);
            this.dgvHoldAmount5.TabIndex = 0;

            this.hsPanel24First.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel24First.Location = new System.Drawing.Point(231, 0);
            this.hsPanel24First.Name = "hsPanel24First";
            this.hsPanel24First.Size = new System.Drawing.Size(220, 263);
            this.hsPanel24First.TabIndex = 7;

            this.hsPanel24Second.Controls.Add(this.tbInvestorSellCode);
            this.hsPanel24Second.Controls.Add(this.hsRadioButton13);
            this.hsPanel24Second.Controls.Add(this.hsRadioButton14);
            this.hsPanel24Second.Controls.Add(this.hsRadioButton15);
            this.hsPanel24Second.Controls.Add(this.hsRadioButton16);
            this.hsPanel24Second.Controls.Add(this.hsLabel14);
            this.hsPanel24Second.Controls.Add(this.nudInvestorSellAmount);
            this.hsPanel24Second.Controls.Add(this.hsLabel89);
            this.hsPanel24Second.Controls.Add(this.hsButton7);
            this.hsPanel24Second.Controls.Add(this.tbInvestorSellMax);
            this.hsPanel24Second.Controls.Add(this.tbInvestorSellFund);
            this.hsPanel24Second.Controls.Add(this.hsLabel93);
            this.hsPanel24Second.Controls.Add(this.nudInvestorSellPrice);
            this.hsPanel24Second.Controls.Add(this.lbInvestorSellName);
            this.hsPanel24Second.Controls.Add(this.btnInvestorSell);
            this.hsPanel24Second.Controls.Add(this.hsLabel95);
            this.hsPanel24Second.Controls.Add(this.hsLabel96);
            this.hsPanel24Second.Controls.Add(this.hsLabel97);
            this.hsPanel24Second.Controls.Add(this.hsLabel100);
            this.hsPanel24Second.Controls.Add(this.hsLabel103);
            this.hsPanel24Second.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel24Second.Location = new System.Drawing.Point(0, 0);
            this.hsPanel24Second.Name = "hsPanel24Second";
            this.hsPanel24Second.Size = new System.Drawing.Size(231, 263);
            this.hsPanel24Second.TabIndex = 4;

            this.tbInvestorSellCode.Location = new System.Drawing.Point(72, 8);
            this.tbInvestorSellCode.Name = "tbInvestorSellCode";
            this.tbInvestorSellCode.Size = new System.Drawing.Size(56, 21);
            this.tbInvestorSellCode.TabIndex = 401;
            this.tbInvestorSellCode.TextChanged += new System.EventHandler(this.tbInvestorSellCode_TextChanged);
            this.tbInvestorSellCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInvestorSellCode_KeyDown);

            this.hsRadioButton13.CustomTheme = false;
            this.hsRadioButton13.ForeColor = System.Drawing.Color.Green;
            this.hsRadioButton13.Location = new System.Drawing.Point(158, 106);
            this.hsRadioButton13.Name = "hsRadioButton13";
            this.hsRadioButton13.Size = new System.Drawing.Size(46, 24);
            this.hsRadioButton13.TabIndex = 504;
            this.hsRadioButton13.TabStop = true;
            this.hsRadioButton13.Text = "1/5";
            this.hsRadioButton13.UseVisualStyleBackColor = false;
            this.hsRadioButton13.Click += new System.EventHandler(this.hsRadioButton13_Click);

            this.hsRadioButton14.CustomTheme = false;
            this.hsRadioButton14.ForeColor = System.Drawing.Color.Green;
            this.hsRadioButton14.Location = new System.Drawing.Point(108, 106);
            this.hsRadioButton14.Name = "hsRadioButton14";
            this.hsRadioButton14.Size = new System.Drawing.Size(44, 24);
            this.hsRadioButton14.TabIndex = 503;
            this.hsRadioButton14.TabStop = true;
            this.hsRadioButton14.Text = "1/4";
            this.hsRadioButton14.UseVisualStyleBackColor = false;
            this.hsRadioButton14.Click += new System.EventHandler(this.hsRadioButton14_Click);

            this.hsRadioButton15.CustomTheme = false;
            this.hsRadioButton15.ForeColor = System.Drawing.Color.Green;
            this.hsRadioButton15.Location = new System.Drawing.Point(57, 106);
            this.hsRadioButton15.Name = "hsRadioButton15";
            this.hsRadioButton15.Size = new System.Drawing.Size(45, 24);
            this.hsRadioButton15.TabIndex = 502;
            this.hsRadioButton15.TabStop = true;
            this.hsRadioButton15.Text = "1/3";
            this.hsRadioButton15.UseVisualStyleBackColor = false;
            this.hsRadioButton15.Click += new System.EventHandler(this.hsRadioButton15_Click);

            this.hsRadioButton16.CustomTheme = false;
            this.hsRadioButton16.ForeColor = System.Drawing.Color.Green;
            this.hsRadioButton16.Location = new System.Drawing.Point(9, 106);
            this.hsRadioButton16.Name = "hsRadioButton16";
            this.hsRadioButton16.Size = new System.Drawing.Size(42, 24);
            this.hsRadioButton16.TabIndex = 501;
            this.hsRadioButton16.TabStop = true;
            this.hsRadioButton16.Text = "1/2";
            this.hsRadioButton16.UseVisualStyleBackColor = false;
            this.hsRadioButton16.Click += new System.EventHandler(this.hsRadioButton16_Click);

            this.hsLabel14.CustomTheme = false;
            this.hsLabel14.ForeColor = System.Drawing.Color.Green;
            this.hsLabel14.Location = new System.Drawing.Point(207, 133);
            this.hsLabel14.Name = "hsLabel14";
            this.hsLabel14.Size = new System.Drawing.Size(20, 23);
            this.hsLabel14.TabIndex = 63;
            this.hsLabel14.Text = "股";
            this.hsLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.nudInvestorSellAmount.Location = new System.Drawing.Point(73, 133);
            this.nudInvestorSellAmount.Name = "nudInvestorSellAmount";
            this.nudInvestorSellAmount.Size = new System.Drawing.Size(132, 21);
            this.nudInvestorSellAmount.TabIndex = 403;
            this.nudInvestorSellAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudInvestorSellAmount.Enter += new System.EventHandler(this.nudInvestorSellAmount_Enter);
            this.nudInvestorSellAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudInvestorSellAmount_KeyDown);
            this.nudInvestorSellAmount.Leave += new System.EventHandler(this.nudInvestorSellAmount_Leave);

            this.hsLabel89.CustomTheme = false;
            this.hsLabel89.ForeColor = System.Drawing.Color.Green;
            this.hsLabel89.Location = new System.Drawing.Point(205, 80);
            this.hsLabel89.Name = "hsLabel89";
            this.hsLabel89.Size = new System.Drawing.Size(20, 23);
            this.hsLabel89.TabIndex = 62;
            this.hsLabel89.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsButton7.CustomTheme = false;
            this.hsButton7.ForeColor = System.Drawing.Color.Green;
            this.hsButton7.Location = new System.Drawing.Point(160, 81);
            this.hsButton7.Name = "hsButton7";
            this.hsButton7.Size = new System.Drawing.Size(44, 23);
            this.hsButton7.TabIndex = 500;
            this.hsButton7.Text = "全部";
            this.hsButton7.UseVisualStyleBackColor = false;
            this.hsButton7.Click += new System.EventHandler(this.hsButton7_Click);

            this.tbInvestorSellMax.CustomTheme = false;
            this.tbInvestorSellMax.Enabled = false;
            this.tbInvestorSellMax.ForeColor = System.Drawing.SystemColors.Window;
            this.tbInvestorSellMax.Location = new System.Drawing.Point(72, 82);
            this.tbInvestorSellMax.Name = "tbInvestorSellMax";
            this.tbInvestorSellMax.ReadOnly = true;
            this.tbInvestorSellMax.Size = new System.Drawing.Size(88, 21);
            this.tbInvestorSellMax.TabIndex = 60;

            this.tbInvestorSellFund.CustomTheme = false;
            this.tbInvestorSellFund.Enabled = false;
            this.tbInvestorSellFund.ForeColor = System.Drawing.SystemColors.Window;
            this.tbInvestorSellFund.Location = new System.Drawing.Point(72, 59);
            this.tbInvestorSellFund.Name = "tbInvestorSellFund";
            this.tbInvestorSellFund.ReadOnly = true;
            this.tbInvestorSellFund.Size = new System.Drawing.Size(132, 21);
            this.tbInvestorSellFund.TabIndex = 59;

            this.hsLabel93.CustomTheme = false;
            this.hsLabel93.ForeColor = System.Drawing.Color.Green;
            this.hsLabel93.Location = new System.Drawing.Point(205, 56);
            this.hsLabel93.Name = "hsLabel93";
            this.hsLabel93.Size = new System.Drawing.Size(20, 23);
            this.hsLabel93.TabIndex = 58;
            this.hsLabel93.Text = "";
            this.hsLabel93.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.nudInvestorSellPrice.DecimalPlaces = 2;
            this.nudInvestorSellPrice.Location = new System.Drawing.Point(72, 34);
            this.nudInvestorSellPrice.Name = "nudInvestorSellPrice";
            this.nudInvestorSellPrice.Size = new System.Drawing.Size(132, 21);
            this.nudInvestorSellPrice.TabIndex = 402;
            this.nudInvestorSellPrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudInvestorSellPrice.Enter += new System.EventHandler(this.nudInvestorSellPrice_Enter);
            this.nudInvestorSellPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudInvestorSellPrice_KeyDown);

            this.lbInvestorSellName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInvestorSellName.Location = new System.Drawing.Point(128, 7);
            this.lbInvestorSellName.Name = "lbInvestorSellName";
            this.lbInvestorSellName.Size = new System.Drawing.Size(102, 23);
            this.lbInvestorSellName.TabIndex = 57;
            this.lbInvestorSellName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnInvestorSell.CustomTheme = false;
            this.btnInvestorSell.ForeColor = System.Drawing.Color.Green;
            this.btnInvestorSell.Location = new System.Drawing.Point(142, 160);
            this.btnInvestorSell.Name = "btnInvestorSell";
            this.btnInvestorSell.Size = new System.Drawing.Size(63, 23);
            this.btnInvestorSell.TabIndex = 404;
            this.btnInvestorSell.Text = "下单[F3]";
            this.btnInvestorSell.UseVisualStyleBackColor = false;
            this.btnInvestorSell.Click += new System.EventHandler(this.btnInvestorSell_Click);

            this.hsLabel95.CustomTheme = false;
            this.hsLabel95.ForeColor = System.Drawing.Color.Green;
            this.hsLabel95.Location = new System.Drawing.Point(7, 133);
            this.hsLabel95.Name = "hsLabel95";
            this.hsLabel95.Size = new System.Drawing.Size(60, 23);
            this.hsLabel95.TabIndex = 56;
            this.hsLabel95.Text = "卖出数量:";
            this.hsLabel95.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsLabel96.CustomTheme = false;
            this.hsLabel96.ForeColor = System.Drawing.Color.Green;
            this.hsLabel96.Location = new System.Drawing.Point(6, 82);
            this.hsLabel96.Name = "hsLabel96";
            this.hsLabel96.Size = new System.Drawing.Size(60, 23);
            this.hsLabel96.TabIndex = 55;
            this.hsLabel96.Text = "最大可卖:";
            this.hsLabel96.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsLabel97.CustomTheme = false;
            this.hsLabel97.ForeColor = System.Drawing.Color.Green;
            this.hsLabel97.Location = new System.Drawing.Point(7, 58);
            this.hsLabel97.Name = "hsLabel97";
            this.hsLabel97.Size = new System.Drawing.Size(60, 23);
            this.hsLabel97.TabIndex = 54;
            this.hsLabel97.Text = "可用资金:";
            this.hsLabel97.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsLabel100.CustomTheme = false;
            this.hsLabel100.ForeColor = System.Drawing.Color.Green;
            this.hsLabel100.Location = new System.Drawing.Point(7, 34);
            this.hsLabel100.Name = "hsLabel100";
            this.hsLabel100.Size = new System.Drawing.Size(60, 23);
            this.hsLabel100.TabIndex = 53;
            this.hsLabel100.Text = "卖出价格:";
            this.hsLabel100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsLabel103.CustomTheme = false;
            this.hsLabel103.ForeColor = System.Drawing.Color.Green;
            this.hsLabel103.Location = new System.Drawing.Point(7, 10);
            this.hsLabel103.Name = "hsLabel103";
            this.hsLabel103.Size = new System.Drawing.Size(60, 23);
            this.hsLabel103.TabIndex = 52;
            this.hsLabel103.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsPanelUnVisibleBtn.Controls.Add(this.hsPanel23Fourth);
            this.hsPanelUnVisibleBtn.Controls.Add(this.hsPanel15First);
            this.hsPanelUnVisibleBtn.Controls.Add(this.hsPanel17First);
            this.hsPanelUnVisibleBtn.Controls.Add(this.hsPanel20First);
            this.hsPanelUnVisibleBtn.Controls.Add(this.hsPanel14First);
            this.hsPanelUnVisibleBtn.Controls.Add(this.hsPanel16First);
            this.hsPanelUnVisibleBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelUnVisibleBtn.Location = new System.Drawing.Point(0, 0);
            this.hsPanelUnVisibleBtn.Name = "hsPanelUnVisibleBtn";
            this.hsPanelUnVisibleBtn.Size = new System.Drawing.Size(1325, 263);
            this.hsPanelUnVisibleBtn.TabIndex = 1;
            this.hsPanelUnVisibleBtn.Visible = false;

            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyApplySell);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyAmount);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyLow);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyGains);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyOpen);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyApplyBuy);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyPreprice);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel155);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyHigh);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyUpDown);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB10A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB10P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB9A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB9P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB8A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB8P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB7A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB7P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB6A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB6P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB5A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB5P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB4A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB4P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB3A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB3P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB2A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB2P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS1A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS1P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS2A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS2P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS3A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS3P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS4A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS4P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS5A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS5P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS6A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS6P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS7A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS7P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS8A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS8P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS9A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS9P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyNowPrice);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel98);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel99);
            this.hsPanel23Fourth.Controls.Add(this.lable);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel101);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel102);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB1A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyB1P);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS10A);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyS10P);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel87);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel88);
            this.hsPanel23Fourth.Controls.Add(this.lbInvestorBuyMoney);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel90);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel91);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel92);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel77);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel78);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel79);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel80);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel81);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel82);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel83);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel84);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel85);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel86);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel72);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel73);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel74);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel75);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel76);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel71);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel70);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel69);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel68);
            this.hsPanel23Fourth.Controls.Add(this.hsLabel67);
            this.hsPanel23Fourth.Controls.Add(this.shapeContainer5);
            this.hsPanel23Fourth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel23Fourth.Location = new System.Drawing.Point(0, 172);
            this.hsPanel23Fourth.Name = "hsPanel23Fourth";
            this.hsPanel23Fourth.Size = new System.Drawing.Size(1325, 91);
            this.hsPanel23Fourth.TabIndex = 0;

            this.lbInvestorBuyApplySell.Location = new System.Drawing.Point(258, 252);
            this.lbInvestorBuyApplySell.Name = "lbInvestorBuyApplySell";
            this.lbInvestorBuyApplySell.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyApplySell.TabIndex = 90;
            this.lbInvestorBuyApplySell.Tag = "";
            this.lbInvestorBuyApplySell.Text = "11";
            this.lbInvestorBuyApplySell.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbInvestorBuyAmount.Location = new System.Drawing.Point(258, 235);
            this.lbInvestorBuyAmount.Name = "lbInvestorBuyAmount";
            this.lbInvestorBuyAmount.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyAmount.TabIndex = 89;
            this.lbInvestorBuyAmount.Tag = "";
            this.lbInvestorBuyAmount.Text = "11";
            this.lbInvestorBuyAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbInvestorBuyLow.Location = new System.Drawing.Point(258, 218);
            this.lbInvestorBuyLow.Name = "lbInvestorBuyLow";
            this.lbInvestorBuyLow.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyLow.TabIndex = 88;
            this.lbInvestorBuyLow.Tag = "";
            this.lbInvestorBuyLow.Text = "11";
            this.lbInvestorBuyLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbInvestorBuyGains.Location = new System.Drawing.Point(258, 201);
            this.lbInvestorBuyGains.Name = "lbInvestorBuyGains";
            this.lbInvestorBuyGains.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyGains.TabIndex = 87;
            this.lbInvestorBuyGains.Tag = "";
            this.lbInvestorBuyGains.Text = "11";
            this.lbInvestorBuyGains.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbInvestorBuyOpen.Location = new System.Drawing.Point(258, 184);
            this.lbInvestorBuyOpen.Name = "lbInvestorBuyOpen";
            this.lbInvestorBuyOpen.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyOpen.TabIndex = 86;
            this.lbInvestorBuyOpen.Text = "11";
            this.lbInvestorBuyOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbInvestorBuyApplyBuy.Location = new System.Drawing.Point(94, 270);
            this.lbInvestorBuyApplyBuy.Name = "lbInvestorBuyApplyBuy";
            this.lbInvestorBuyApplyBuy.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyApplyBuy.TabIndex = 85;
            this.lbInvestorBuyApplyBuy.Tag = "";
            this.lbInvestorBuyApplyBuy.Text = "11";
            this.lbInvestorBuyApplyBuy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbInvestorBuyPreprice.Location = new System.Drawing.Point(94, 253);
            this.lbInvestorBuyPreprice.Name = "lbInvestorBuyPreprice";
            this.lbInvestorBuyPreprice.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyPreprice.TabIndex = 84;
            this.lbInvestorBuyPreprice.Tag = "";
            this.lbInvestorBuyPreprice.Text = "11";
            this.lbInvestorBuyPreprice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.hsLabel155.Location = new System.Drawing.Point(94, 236);
            this.hsLabel155.Name = "hsLabel155";
            this.hsLabel155.Size = new System.Drawing.Size(42, 15);
            this.hsLabel155.TabIndex = 83;
            this.hsLabel155.Tag = "";
            this.hsLabel155.Text = "11";
            this.hsLabel155.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbInvestorBuyHigh.Location = new System.Drawing.Point(94, 219);
            this.lbInvestorBuyHigh.Name = "lbInvestorBuyHigh";
            this.lbInvestorBuyHigh.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyHigh.TabIndex = 82;
            this.lbInvestorBuyHigh.Tag = "";
            this.lbInvestorBuyHigh.Text = "11";
            this.lbInvestorBuyHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbInvestorBuyUpDown.Location = new System.Drawing.Point(94, 202);
            this.lbInvestorBuyUpDown.Name = "lbInvestorBuyUpDown";
            this.lbInvestorBuyUpDown.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyUpDown.TabIndex = 81;
            this.lbInvestorBuyUpDown.Tag = "";
            this.lbInvestorBuyUpDown.Text = "11";
            this.lbInvestorBuyUpDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbInvestorBuyB10A.Location = new System.Drawing.Point(287, 159);
            this.lbInvestorBuyB10A.Name = "lbInvestorBuyB10A";
            this.lbInvestorBuyB10A.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyB10A.TabIndex = 80;
            this.lbInvestorBuyB10A.Tag = "";
            this.lbInvestorBuyB10A.Text = "11";
            this.lbInvestorBuyB10A.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbInvestorBuyB10P.Location = new System.Drawing.Point(221, 159);
            this.lbInvestorBuyB10P.Name = "lbInvestorBuyB10P";
            this.lbInvestorBuyB10P.Size = new System.Drawing.Size(42, 15);
            this.lbInvestorBuyB10P.TabIndex = 79;
        }
    }
}
