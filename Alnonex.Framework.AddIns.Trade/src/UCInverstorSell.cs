/*
 * Runs a sell-order panel: the user enters a price and an amount, and submits with the order
 * button. Quick buttons fill the amount as a fraction of the figure in the read-only maximum box,
 * rounded down to a whole lot. Enter in the amount box also submits. The submit handler validates
 * the inputs, then passes the code, name, amount and price to the host through doInvestorSell. The
 * code comes from the host's getStockText delegate, and both delegates must be assigned before a
 * submit. Lot sizes, price tick, captions and error tips all come from GlobalData.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 卖出基金
    /// </summary>
    /// 
    public class UCInverstorSell : UserControl
    {
        #region 委托


        /// <summary>
        /// 卖出基金委托
        /// </summary>
        public doInvestorSellDelegate doInvestorSell;


        /// <summary>
        /// 获取股票代码委托
        /// </summary>
        public GetStockTextDelegate getStockText;

        #endregion

        /// <summary>
        /// 投资者下卖出基金界面
        /// </summary>
        public UCInverstorSell()
        {
            // InitializeComponent must run first, because the labels assigned below are only
            // created inside it.
            InitializeComponent();

            // Field captions come from GlobalData, so the same panel can show whichever product
            // name and units the host application sets.
            hsLabel103.Text = String.Format("{0}代码:", GlobalData.productName);

            // hsLabel14 sits beside the amount box and hsLabel89 beside the maximum box, so both
            // show the amount unit.
            hsLabel14.Text = GlobalData.amountUnit;
            hsLabel89.Text = GlobalData.amountUnit;

            // hsLabel93 sits on the row of the read-only funds box.
            hsLabel93.Text = GlobalData.priceUnit;
        }

        #region " 自定?件 "


        #region 投资者下卖出基金

        /// <summary>
        /// Enter moves focus along the TabIndex order set in InitializeComponent: code 401, price
        /// 402, amount 403, order button 404.
        /// </summary>
        private void tbInvestorSellCode_KeyDown(object sender, KeyEventArgs e)
        {
            //设置回车控件转到下一个控件
            if (e.KeyCode == Keys.Return)
            {
                // Enter acts like Tab, moving focus on to the price field.
                SendKeys.Send("{Tab}");
            }
        }

        private void tbInvestorSellCode_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The "1/5" quick button. Text in the maximum box that is not a number makes
        /// Convert.ToDecimal throw here, and nothing in this handler catches it.
        /// </summary>
        private void hsRadioButton13_Click(object sender, EventArgs e)
        {
            setSellInvestorRadioButton(hsRadioButton13);
            // Clearing first means the box is left empty when no maximum has been loaded yet.
            nudInvestorSellAmount.Clear();


            decimal temp;

            if (tbInvestorSellMax.Text != "")
            {
                //卖出基金占比20%
                temp = Convert.ToDecimal(tbInvestorSellMax.Text)/5;
                // Rounds the share down to a whole multiple of GlobalData.buyUnit, used here as
                // the lot size. Example: a max of 1234 gives 1234/5 = 246.8, and with a lot of 100
                // that becomes 246.8 - 46.8 = 200. A buyUnit of zero makes the remainder throw a
                // DivideByZeroException.
                nudInvestorSellAmount.Value = temp - temp % GlobalData.buyUnit;
            }
        }

        /// <summary>
        /// 设置卖出基金占比按钮
        /// </summary>
        /// <param name="button"></param>
        private void setSellInvestorRadioButton(hsRadioButton button)
        {
            // All four fraction buttons are unchecked before one is checked, so at most one stays
            // selected. Passing null leaves none checked.
            hsRadioButton13.Checked = false;
            hsRadioButton14.Checked = false;
            hsRadioButton15.Checked = false;
            hsRadioButton16.Checked = false;

            if (button != null)
            {
                button.Checked = true;
            }
        }

        /// <summary>
        /// The "1/4" quick button. Example: a max of 1000 with a lot of 100 gives 250, then 250 -
        /// 50 = 200.
        /// </summary>
        private void hsRadioButton14_Click(object sender, EventArgs e)
        {
            setSellInvestorRadioButton(hsRadioButton14);
            nudInvestorSellAmount.Clear();

            decimal temp;

            if (tbInvestorSellMax.Text != "")
            {
                //卖出基金占比25%
                temp = Convert.ToDecimal(tbInvestorSellMax.Text)/4;
                nudInvestorSellAmount.Value = temp - temp % GlobalData.buyUnit;
            }
        }

        /// <summary>
        /// The "1/3" quick button. Example: a max of 1000 gives 333.33…, the remainder by 100 is
        /// 33.33…, and the amount becomes 300.
        /// </summary>
        private void hsRadioButton15_Click(object sender, EventArgs e)
        {
            setSellInvestorRadioButton(hsRadioButton15);
            nudInvestorSellAmount.Clear();

            decimal temp;

            if (tbInvestorSellMax.Text != "")
            {
                //卖出基金占比33.33%
                temp = Convert.ToDecimal(tbInvestorSellMax.Text)/3;
                nudInvestorSellAmount.Value = temp - temp % GlobalData.buyUnit;
            }
        }

        /// <summary>
        /// The "1/2" quick button. Example: a max of 1000 gives 500, the remainder is 0, and the
        /// amount stays 500.
        /// </summary>
        private void hsRadioButton16_Click(object sender, EventArgs e)
        {
            setSellInvestorRadioButton(hsRadioButton16);
            nudInvestorSellAmount.Clear();

            decimal temp;

            if (tbInvestorSellMax.Text != "")
            {
                //卖出基金占比50%
                temp = Convert.ToDecimal(tbInvestorSellMax.Text)/2;
                nudInvestorSellAmount.Value = temp - temp % GlobalData.buyUnit;
            }
        }

        /// <summary>
        /// Typing a digit clears the fraction selection, because the amount no longer matches any
        /// quick button.
        /// </summary>
        private void nudInvestorSellAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (btnInvestorSell.Enabled)
                {
                    // Passing nulls is fine because btnInvestorSell_Click never reads sender or
                    // args. The Enabled check keeps Enter from submitting while a previous submit
                    // is still in progress.
                    btnInvestorSell_Click(null, null);
                }
            }
            else if (e.KeyValue >= 48 && e.KeyValue <= 57)
            {
                //按下数字键的情况
                setSellInvestorRadioButton(null);
            }
            else if (e.KeyCode == Keys.Up)
            {
                // The amount arrow keys step by GlobalData.sellUnit, the same step the Leave
                // check uses. The quick buttons round by buyUnit, so the two only agree when both
                // globals hold the same lot size.
                nudInvestorSellAmount.Value += GlobalData.sellUnit;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // This guard only checks for a positive value before subtracting. A value below
                // one step is clamped to the control's own minimum.
                if (nudInvestorSellAmount.Value > 0)
                {
                    // Example: a value of 50 with a sellUnit of 100 gives 50 - 100 = -50, so
                    // Math.Max returns the control's Minimum instead.
                    nudInvestorSellAmount.Value = Math.Max(nudInvestorSellAmount.Minimum, nudInvestorSellAmount.Value - GlobalData.sellUnit);
                }
            }
        }

        private void nudInvestorSellAmount_Enter(object sender, EventArgs e)
        {
            // Runs whenever focus arrives, whether by Tab, by Enter from the price box, or by
            // mouse.
            nudInvestorSellAmount.Focus();
            // Selecting the first ten characters lets the next keystroke replace the current
            // amount instead of appending to it.
            nudInvestorSellAmount.Select(0, 10); 
        }

        /// <summary>
        /// Runs when focus leaves the amount box. It repeats the lot and maximum checks that the
        /// submit handler also applies.
        /// </summary>
        private void nudInvestorSellAmount_Leave(object sender, EventArgs e)
        {
            // A zero step would make the remainder below throw, so the lot check is skipped.
            if (GlobalData.sellUnit == 0)
            {
                return;
            }

            // Only whole multiples of sellUnit are accepted. The tip is informational only: the
            // value stays in the box and focus still leaves the field.
            if (nudInvestorSellAmount.Value % GlobalData.sellUnit != 0)
            {
                GlobalData.showTip(GlobalData.sellAmountText + "必须是" + GlobalData.sellUnit + "的整数倍，请重新输入！");
                return;
            }
            // With an empty maximum box the ceiling stays 0, so any positive amount triggers the
            // tip below.
            decimal maxValue = 0;

            if (tbInvestorSellMax.Text != "")
            {
                maxValue = Convert.ToDecimal(tbInvestorSellMax.Text);
            }

            if (nudInvestorSellAmount.Value > maxValue)
            {
                GlobalData.showTip(GlobalData.sellAmountText + "必须小于等于" + GlobalData.maxSellAmountText + "，请重新输入！");
                return;
            }
        }

        /// <summary>
        /// The "全部" button fills in the whole maximum. It clears the fraction selection because it
        /// is not one of the four fractions.
        /// </summary>
        private void hsButton7_Click(object sender, EventArgs e)
        {
            setSellInvestorRadioButton(null);
            nudInvestorSellAmount.Clear();

            if (tbInvestorSellMax.Text != "")
            {
                decimal temp = Convert.ToDecimal(tbInvestorSellMax.Text);
                // The "all" button still rounds down to a whole lot, so an odd remainder below one
                // lot is never offered for sale.
                nudInvestorSellAmount.Value = temp - temp % GlobalData.buyUnit;
            }
        }

        /// <summary>
        /// The price field has no fraction shortcuts. Enter moves on to the amount box.
        /// </summary>
        private void nudInvestorSellPrice_KeyDown(object sender, KeyEventArgs e)
        {
            //设置回车控件转到下一个控件
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
            else if (e.KeyCode == Keys.Up)
            {
                // The price steps by GlobalData.sellFloatnum, the price tick, rather than by the
                // control's own Increment.
                nudInvestorSellPrice.Value += GlobalData.sellFloatnum;
            }
            else if (e.KeyCode == Keys.Down)
            {

                // The price steps down by sellFloatnum after only a positive check, with no
                // Math.Max clamp like the amount box has. Example: 0.05 with a tick of 0.01
                // becomes 0.04.
                if (nudInvestorSellPrice.Value > 0)
                {
                    nudInvestorSellPrice.Value -= GlobalData.sellFloatnum;
                }
            }
        }

        /// <summary>
        /// The checks run in order: code, price, amount, maximum present, then amount against
        /// maximum. The first one that fails shows its tip and stops the submit.
        /// </summary>
        private void btnInvestorSell_Click(object sender, EventArgs e)
        {
            // Disabled for the duration of the click so that Enter in the amount box or a repeat
            // click cannot submit twice. Every exit path below re-enables it.
            btnInvestorSell.Enabled = false;
            // The code is taken from the host through getStockText, not from tbInvestorSellCode.
            if (getStockText() == "")
            {
                GlobalData.showTip(String.Format("请输入要卖出的{0}代码！", GlobalData.productName));

                btnInvestorSell.Enabled = true;
                return;
            }

            if (nudInvestorSellPrice.Value == 0)
            {
                GlobalData.showTip(GlobalData.sellPriceText + "不能为0，请重新输入！");

                btnInvestorSell.Enabled = true;
                return;
            }

            if (nudInvestorSellAmount.Value == 0)
            {
                GlobalData.showTip(GlobalData.sellAmountText + "不能为0，请重新输入！");

                btnInvestorSell.Enabled = true;
                return;
            }

            // An empty or literal "0" maximum blocks the order outright. Other zero spellings such
            // as "0.00" fall through to the amount-versus-max comparison instead.
            if (tbInvestorSellMax.Text == "" || tbInvestorSellMax.Text == "0")
            {
                GlobalData.showTip(GlobalData.maxSellAmountText + "数量为0，不能下单！");

                btnInvestorSell.Enabled = true;
                return;
            }

            decimal maxValue = 0;
            if (tbInvestorSellMax.Text != "")
            {
                maxValue = Convert.ToDecimal(tbInvestorSellMax.Text);
            }

            // Example: a maximum of 1500 and an amount of 1600 is rejected here. An amount of 1500
            // passes.
            if (nudInvestorSellAmount.Value > maxValue)
            {
                GlobalData.showTip(GlobalData.sellAmountText + "不能大于" + GlobalData.maxSellAmountText + "，请重新输入！");

                btnInvestorSell.Enabled = true;
                return;
            }

            // Exceptions thrown by the host's doInvestorSell handler, or by an unset delegate, are
            // reported to the user here and the button is always re-enabled.
            try
            {
                // getStockText is called again here, so the value sent is whatever the host
                // returns at this moment.
                String stockCode = getStockText();
                String stockName = lbInvestorSellName.Text;
                decimal stockAmount = nudInvestorSellAmount.Value;
                decimal stockPrice = nudInvestorSellPrice.Value;

                //报卖出基金价格界面
                doInvestorSell(stockCode, stockName, stockAmount, stockPrice);

                // This line runs only after doInvestorSell returns, so the button stays disabled
                // for as long as the host's handler runs.
                btnInvestorSell.Enabled = true;

            }
            catch (Exception ex)
            {
                GlobalData.showTip("下单失败：" + ex.Message);

                btnInvestorSell.Enabled = true;
            }
        }

        #endregion



        #endregion

        #region 窗体自动生成代码

        /// <summary>
        /// Disposes the designer's component container, when one exists, before the base control
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel's controls and wires their events. The TabIndex values 401 to 404
        /// define the entry path; the quick buttons come after at 500 to 504.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelInvestorSell = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel24Second = new Alnonex.Framework.HSControls.hsPanel();
            this.tbInvestorSellCode = new System.Windows.Forms.TextBox();
            this.hsRadioButton13 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton14 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton15 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton16 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabel14 = new Alnonex.Framework.HSControls.hsLabel();
            this.nudInvestorSellAmount = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.hsLabel89 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsButton7 = new Alnonex.Framework.HSControls.hsButton();
            this.tbInvestorSellMax = new Alnonex.Framework.HSControls.hsTextBox();
            this.tbInvestorSellFund = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel93 = new Alnonex.Framework.HSControls.hsLabel();
            this.nudInvestorSellPrice = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.lbInvestorSellName = new Alnonex.Framework.HSControls.hsLabel();
            this.btnInvestorSell = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel95 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel96 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel97 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel100 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel103 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanelInvestorSell.SuspendLayout();
            this.hsPanel24Second.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorSellAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorSellPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelInvestorSell
            // 
            this.hsPanelInvestorSell.Controls.Add(this.hsPanel24Second);
            this.hsPanelInvestorSell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelInvestorSell.Location = new System.Drawing.Point(0, 0);
            this.hsPanelInvestorSell.Name = "hsPanelInvestorSell";
            this.hsPanelInvestorSell.Size = new System.Drawing.Size(231, 227);
            this.hsPanelInvestorSell.TabIndex = 4;
            // 
            // hsPanel24Second
            // 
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
            this.hsPanel24Second.Size = new System.Drawing.Size(231, 227);
            this.hsPanel24Second.TabIndex = 4;
            // 
            // tbInvestorSellCode
            // 
            this.tbInvestorSellCode.Location = new System.Drawing.Point(72, 8);
            this.tbInvestorSellCode.Name = "tbInvestorSellCode";
            this.tbInvestorSellCode.Size = new System.Drawing.Size(56, 21);
            this.tbInvestorSellCode.TabIndex = 401;
            this.tbInvestorSellCode.TextChanged += new System.EventHandler(this.tbInvestorSellCode_TextChanged);
            this.tbInvestorSellCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInvestorSellCode_KeyDown);
            // 
            // hsRadioButton13
            // 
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
            // 
            // hsRadioButton14
            // 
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
            // 
            // hsRadioButton15
            // 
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
            // 
            // hsRadioButton16
            // 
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
            // 
            // hsLabel14
            // 
            this.hsLabel14.CustomTheme = false;
            this.hsLabel14.ForeColor = System.Drawing.Color.Green;
            this.hsLabel14.Location = new System.Drawing.Point(207, 133);
            this.hsLabel14.Name = "hsLabel14";
            this.hsLabel14.Size = new System.Drawing.Size(20, 23);
            this.hsLabel14.TabIndex = 63;
            this.hsLabel14.Text = "股";
            this.hsLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudInvestorSellAmount
            // 
            this.nudInvestorSellAmount.Location = new System.Drawing.Point(73, 133);
            this.nudInvestorSellAmount.Name = "nudInvestorSellAmount";
            this.nudInvestorSellAmount.Size = new System.Drawing.Size(132, 21);
            this.nudInvestorSellAmount.TabIndex = 403;
            this.nudInvestorSellAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudInvestorSellAmount.Enter += new System.EventHandler(this.nudInvestorSellAmount_Enter);
            this.nudInvestorSellAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudInvestorSellAmount_KeyDown);
            this.nudInvestorSellAmount.Leave += new System.EventHandler(this.nudInvestorSellAmount_Leave);
            // 
            // hsLabel89
            // 
            this.hsLabel89.CustomTheme = false;
            this.hsLabel89.ForeColor = System.Drawing.Color.Green;
            this.hsLabel89.Location = new System.Drawing.Point(205, 80);
            this.hsLabel89.Name = "hsLabel89";
            this.hsLabel89.Size = new System.Drawing.Size(20, 23);
            this.hsLabel89.TabIndex = 62;
            this.hsLabel89.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsButton7
            // 
            this.hsButton7.CustomTheme = false;
            this.hsButton7.ForeColor = System.Drawing.Color.Green;
            this.hsButton7.Location = new System.Drawing.Point(160, 81);
            this.hsButton7.Name = "hsButton7";
            this.hsButton7.Size = new System.Drawing.Size(44, 23);
            this.hsButton7.TabIndex = 500;
            this.hsButton7.Text = "全部";
            this.hsButton7.UseVisualStyleBackColor = false;
            this.hsButton7.Click += new System.EventHandler(this.hsButton7_Click);
            // 
            // tbInvestorSellMax
            // 
            this.tbInvestorSellMax.CustomTheme = false;
            this.tbInvestorSellMax.Enabled = false;
            this.tbInvestorSellMax.ForeColor = System.Drawing.SystemColors.Window;
            this.tbInvestorSellMax.Location = new System.Drawing.Point(72, 82);
            this.tbInvestorSellMax.Name = "tbInvestorSellMax";
            this.tbInvestorSellMax.ReadOnly = true;
            this.tbInvestorSellMax.Size = new System.Drawing.Size(88, 21);
            this.tbInvestorSellMax.TabIndex = 60;
            // 
            // tbInvestorSellFund
            // 
            this.tbInvestorSellFund.CustomTheme = false;
            this.tbInvestorSellFund.Enabled = false;
            this.tbInvestorSellFund.ForeColor = System.Drawing.SystemColors.Window;
            this.tbInvestorSellFund.Location = new System.Drawing.Point(72, 59);
            this.tbInvestorSellFund.Name = "tbInvestorSellFund";
            this.tbInvestorSellFund.ReadOnly = true;
            this.tbInvestorSellFund.Size = new System.Drawing.Size(132, 21);
            this.tbInvestorSellFund.TabIndex = 59;
            // 
            // hsLabel93
            // 
            this.hsLabel93.CustomTheme = false;
            this.hsLabel93.ForeColor = System.Drawing.Color.Green;
            this.hsLabel93.Location = new System.Drawing.Point(205, 56);
            this.hsLabel93.Name = "hsLabel93";
            this.hsLabel93.Size = new System.Drawing.Size(20, 23);
            this.hsLabel93.TabIndex = 58;
            this.hsLabel93.Text = "";
            this.hsLabel93.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudInvestorSellPrice
            // 
            this.nudInvestorSellPrice.DecimalPlaces = 2;
            this.nudInvestorSellPrice.Location = new System.Drawing.Point(72, 34);
            this.nudInvestorSellPrice.Name = "nudInvestorSellPrice";
            this.nudInvestorSellPrice.Size = new System.Drawing.Size(132, 21);
            this.nudInvestorSellPrice.TabIndex = 402;
            this.nudInvestorSellPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudInvestorSellPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudInvestorSellPrice_KeyDown);
            // 
            // lbInvestorSellName
            // 
            this.lbInvestorSellName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInvestorSellName.Location = new System.Drawing.Point(128, 7);
            this.lbInvestorSellName.Name = "lbInvestorSellName";
            this.lbInvestorSellName.Size = new System.Drawing.Size(102, 23);
            this.lbInvestorSellName.TabIndex = 57;
            this.lbInvestorSellName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInvestorSell
            // 
            this.btnInvestorSell.CustomTheme = false;
            this.btnInvestorSell.ForeColor = System.Drawing.Color.Green;
            this.btnInvestorSell.Location = new System.Drawing.Point(142, 160);
            this.btnInvestorSell.Name = "btnInvestorSell";
            this.btnInvestorSell.Size = new System.Drawing.Size(63, 23);
            this.btnInvestorSell.TabIndex = 404;
            this.btnInvestorSell.Text = "下单[F3]";
            this.btnInvestorSell.UseVisualStyleBackColor = false;
            this.btnInvestorSell.Click += new System.EventHandler(this.btnInvestorSell_Click);
            // 
            // hsLabel95
            // 
            this.hsLabel95.CustomTheme = false;
            this.hsLabel95.ForeColor = System.Drawing.Color.Green;
            this.hsLabel95.Location = new System.Drawing.Point(7, 133);
            this.hsLabel95.Name = "hsLabel95";
            this.hsLabel95.Size = new System.Drawing.Size(60, 23);
            this.hsLabel95.TabIndex = 56;
            this.hsLabel95.Text = "卖出数量:";
            this.hsLabel95.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel96
            // 
            this.hsLabel96.CustomTheme = false;
            this.hsLabel96.ForeColor = System.Drawing.Color.Green;
            this.hsLabel96.Location = new System.Drawing.Point(6, 82);
            this.hsLabel96.Name = "hsLabel96";
            this.hsLabel96.Size = new System.Drawing.Size(60, 23);
            this.hsLabel96.TabIndex = 55;
            this.hsLabel96.Text = "最大可卖:";
            this.hsLabel96.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel97
            // 
            this.hsLabel97.CustomTheme = false;
            this.hsLabel97.ForeColor = System.Drawing.Color.Green;
            this.hsLabel97.Location = new System.Drawing.Point(7, 58);
            this.hsLabel97.Name = "hsLabel97";
            this.hsLabel97.Size = new System.Drawing.Size(60, 23);
            this.hsLabel97.TabIndex = 54;
            this.hsLabel97.Text = "可用资金:";
            this.hsLabel97.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel100
            // 
            this.hsLabel100.CustomTheme = false;
            this.hsLabel100.ForeColor = System.Drawing.Color.Green;
            this.hsLabel100.Location = new System.Drawing.Point(7, 34);
            this.hsLabel100.Name = "hsLabel100";
            this.hsLabel100.Size = new System.Drawing.Size(60, 23);
            this.hsLabel100.TabIndex = 53;
            this.hsLabel100.Text = "卖出价格:";
            this.hsLabel100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel103
            // 
            this.hsLabel103.CustomTheme = false;
            this.hsLabel103.ForeColor = System.Drawing.Color.Green;
            this.hsLabel103.Location = new System.Drawing.Point(7, 10);
            this.hsLabel103.Name = "hsLabel103";
            this.hsLabel103.Size = new System.Drawing.Size(60, 23);
            this.hsLabel103.TabIndex = 52;
            this.hsLabel103.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCInverstorSell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelInvestorSell);
            this.Name = "UCInverstorSell";
            this.Size = new System.Drawing.Size(231, 227);
            this.hsPanelInvestorSell.ResumeLayout(false);
            this.hsPanel24Second.ResumeLayout(false);
            this.hsPanel24Second.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorSellAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorSellPrice)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The designer's component container. It is never assigned here, so Dispose skips it while
        /// it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private hsPanel hsPanelInvestorSell;
        private hsPanel hsPanel24Second;
        private TextBox tbInvestorSellCode;
        /// <summary>
        /// The four radio buttons map in reverse to their labels: 13 is 1/5, 14 is 1/4, 15 is 1/3
        /// and 16 is 1/2.
        /// </summary>
        private hsRadioButton hsRadioButton13;
        private hsRadioButton hsRadioButton14;
        private hsRadioButton hsRadioButton15;
        private hsRadioButton hsRadioButton16;
        private hsLabel hsLabel14;
        private hsNumericUpDown nudInvestorSellAmount;
        private hsLabel hsLabel89;
        private hsButton hsButton7;
        /// <summary>
        /// This box is disabled and read-only, so only code can change its text. Every amount check
        /// parses it as the ceiling.
        /// </summary>
        private hsTextBox tbInvestorSellMax;
        private hsTextBox tbInvestorSellFund;
        private hsLabel hsLabel93;
        private hsNumericUpDown nudInvestorSellPrice;
        /// <summary>
        /// Its text is sent to doInvestorSell as the name, whatever the label currently shows.
        /// </summary>
        private hsLabel lbInvestorSellName;
        private hsButton btnInvestorSell;
        private hsLabel hsLabel95;
        private hsLabel hsLabel96;
        private hsLabel hsLabel97;
        private hsLabel hsLabel100;
        private hsLabel hsLabel103;
        #endregion
    }
}
