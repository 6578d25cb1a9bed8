/*
 * Sell-order entry panel. The user types a code into hsTextBox2; once GlobalData.isExitStockFunc
 * recognises it, the host's delegates load the code's details and the quantity and price step
 * sizes are read into GlobalData.sellUnit and sellFloatnum. The radio buttons, the 全部 button and
 * setSellAmount fill the quantity from tbMaxAmountS, rounded down to a multiple of sellUnit.
 * btnSellDeal_Click validates the entry and then does one of three things: saves a reserved order
 * locally, raises SendTradeInfo for matching, or confirms and calls doSell. The lock flags and
 * unit sizes live in static GlobalData and are shared with the buy side. The delegate fields are
 * invoked without null checks, so the host must assign them before the control's events fire.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;
namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 卖出控件
    /// </summary>
    public partial class UCSell : UserControl
    {
        /// <summary>
        /// Host-supplied callbacks. Whatever getStockText returns is the code passed to every
        /// lookup, order and reserved-order record in this class.
        /// </summary>
        public GetStockTextDelegate getStockText;
        public refreshDelegate refresh;
        public DealBuyAndSellQuoteChangeDelegatge dealBuyAndSellQuoteChange;
        public InitSCOtherInfoBuyDelegate initSCOtherInfoBuy;
        public ReInitCodeInfoDelegate reInitCodeInfo;
        public UseKeyBoardDelegate useKeyBoard;
        public getCCAmountDelegate getCCAmount;
        public doSellDelegate doSell;
        /// <summary>
        /// Raised only in match mode from btnSellDeal_Click. The sender is a "code,price,2" string
        /// and the event args are null.
        /// </summary>
        public event EventHandler SendTradeInfo;
        public ClearBuyAndSellFiveDelegate clearBuyAndSellFive;
        /// <summary>
        /// Called after a lock toggle while the current item is btnLeftBuyAndSell.
        /// </summary>
        public updateLockDataDelegate updateBuyLockData;
        /// <summary>
        /// 卖出面板
        /// </summary>
        public HSControls.hsPanel PanelAddSell
        {
            // Each property setter only replaces the field. The control that InitializeComponent
            // added to Controls stays where it is.
            get { return hsPanelAddSell; }
            set { hsPanelAddSell = value; }
        }
        /// <summary>
        /// 卖出可用资金
        /// </summary>
        public hsTextBox TbAvaliableFundS
        {
            get { return tbAvaliableFundS; }
            set { tbAvaliableFundS = value; }
        }
        /// <summary>
        /// 卖的最大可用数量
        /// </summary>
        public hsTextBox TbMaxAmountS
        {
            get { return tbMaxAmountS; }
            set { tbMaxAmountS = value; }
        }
        /// <summary>
        /// 卖出按钮
        /// </summary>
        public hsButton BtnSell
        {
            get { return btnSellDeal; }
            set { btnSellDeal = value; }
        }
        /// <summary>
        /// 卖出价录入框
        /// </summary>
        public hsNumericUpDown NudSellPrice
        {
            get { return nudSellPrice; }
            set { nudSellPrice = value; }
        }
        /// <summary>
        /// Title label, whose text the constructor sets from productName or sellTopText.
        /// </summary>
        public hsLabel Lbl48
        {
            get { return hsLabel48; }
            set { hsLabel48 = value; }
        }
        /// <summary>
        /// Code input box that drives the TextChanged lookup, the lock and the quote lookup in
        /// btnSellDeal_Click.
        /// </summary>
        public TextBox Txt2
        {
            get { return hsTextBox2; }
            set { hsTextBox2 = value; }
        }
        /// <summary>
        /// Name label filled by hsTextBox2_TextChanged, possibly shortened by nameMostLeng. Its
        /// text goes into the confirmation, the reserved order and doSell.
        /// </summary>
        public hsLabel Lbl32
        {
            get { return hsLabel32; }
            set { hsLabel32 = value; }
        }

        /// <summary>
        /// 卖出数量录入框
        /// </summary>
        public hsNumericUpDown SellAmount
        {
            get { return sellAmount; }
            set { sellAmount = value; }
        }

        /// <summary>
        /// Clicking it writes "Y" or "N" to GlobalData.isLstSellAnonymous.
        /// </summary>
        public CheckBox ChkAnonymous
        {
            get { return chkAnonymous; }
            set { chkAnonymous = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public UCSell()
        {
            // The controls must exist before the label texts below are written over their designer
            // values.
            InitializeComponent();
            this.hsLabel48.Text = string.Format("卖出{0}", GlobalData.productName);
            // The title defaults to "卖出" plus productName. A non-empty sellTopText replaces it,
            // and an empty one leaves the default.
            if (GlobalData.sellTopText != "")
            {
                this.hsLabel48.Text = GlobalData.sellTopText;
            }
            // The price label keeps its designer text unless sellPriceText is non-empty; a colon
            // is appended to that text.
            if (GlobalData.sellPriceText != "")
            {
                this.hsLabel36.Text = GlobalData.sellPriceText + ":";
            }
            // These assignments are unconditional, so an empty GlobalData value leaves the label
            // blank. The unit goes to both 股 labels.
            this.hsLabel30.Text = GlobalData.amountUnit;
            this.hsLabel26.Text = GlobalData.amountUnit;
            this.hsLabel33.Text = GlobalData.sellAmountText;
            this.hsLabel34.Text = GlobalData.maxSellAmountText;
        }

        /// <summary>
        /// 设置价格
        /// </summary>
        /// <param name="dPrice"></param>
        public void setSellPrice(decimal dPrice)
        {
            // Focus lands on the price box. From there, Return moves on to the quantity through
            // nudSellPrice_KeyDown.
            nudSellPrice.Value = dPrice;
            nudSellPrice.Focus();
        }

        private void hsPanelAddSell_Paint(object sender, PaintEventArgs e)
        {
            // Redraws a solid one-pixel border in panelBorderColor around the panel's client area
            // on every paint.
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.hsPanelAddSell.ClientRectangle, GlobalData.panelBorderColor, System.Windows.Forms.ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 初始化锁定信息
        /// </summary>
        public void initLockInfo()
        {
            // Reads the buy flag. btnLockStockSell_Click always sets both flags together, so they
            // agree after any toggle made here. When locked, the box is disabled and refilled with
            // lockStockSell; when unlocked, the box is enabled and its text is left as is.
            if (GlobalData.isLockStockBuy)
            {
                btnLockStockSell.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.suoding1;
                this.hsTextBox2.Enabled = false;
                hsTextBox2.Text = GlobalData.lockStockSell;
            }
            else
            {
                this.hsTextBox2.Enabled = true;
                btnLockStockSell.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.jiesuo1;
            }
        }

        private void btnLockStockSell_Click(object sender, EventArgs e)
        {
            // Unlocking clears both the buy and the sell flag. The stored lockStockBuy and
            // lockStockSell strings are kept.
            if (GlobalData.isLockStockSell)
            {
                GlobalData.isLockStockBuy = false;
                GlobalData.isLockStockSell = false;
                this.hsTextBox2.Enabled = true;
                btnLockStockSell.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.jiesuo1;
            }
            else
            {
                // A code must be recognised before it can be locked. Clearing the text raises
                // TextChanged, which empties the panel through clearSellPanel, and the return
                // skips updateBuyLockData.
                if (!GlobalData.isExitStockFunc(hsTextBox2.Text))
                {
                    GlobalData.showTip("该代码不存在，不能锁定！");
                    hsTextBox2.Text = "";
                    return;
                }
               
                // Locking copies the code into both the buy and the sell lock so that both panels
                // hold the same code.
                this.hsTextBox2.Enabled = false;
                GlobalData.isLockStockSell = true;
                GlobalData.isLockStockBuy = true;
                GlobalData.lockStockBuy = hsTextBox2.Text;
                GlobalData.lockStockSell = hsTextBox2.Text;
                btnLockStockSell.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.suoding1;
            }
            // On btnLeftBuyAndSell the buy panel is told to refresh its lock state.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                updateBuyLockData();
        }

        private void btnLockStockSell_MouseHover(object sender, EventArgs e)
        {
            // On hover the "2" image matching the current lock state is shown with a matching
            // tooltip; MouseLeave restores the "1" image.
            if (GlobalData.isLockStockSell)
            {
                btnLockStockSell.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.suoding2;
                ToolTip toolTip1 = new ToolTip();
                toolTip1.SetToolTip(btnLockStockSell, "点击解锁");
            }
            else
            {
                btnLockStockSell.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.jiesuo2;
                ToolTip toolTip2 = new ToolTip();
                toolTip2.SetToolTip(btnLockStockSell, "点击锁定");

            }
        }

        private void btnLockStockSell_MouseLeave(object sender, EventArgs e)
        {
            if (GlobalData.isLockStockSell)
            {
                btnLockStockSell.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.suoding1;
            }
            else
            {
                btnLockStockSell.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.jiesuo1;
            }
        }

        private void hsTextBox2_Enter(object sender, EventArgs e)
        {
            // Each entry into a sell field reports the "sell" side to the host.
            dealBuyAndSellQuoteChange("sell");
        }

        private void hsTextBox2_KeyDown(object sender, KeyEventArgs e)
        {
            // Return walks the fields in order: code, then price, then quantity.
            if (e.KeyCode == Keys.Return)
            {
                this.nudSellPrice.Focus();
            }
        }

        

        private void hsTextBox2_TextChanged(object sender, EventArgs e)
        {
            // Three cases. Empty text clears the panel. Unrecognised text either opens the
            // on-screen keyboard or is discarded. A recognised code loads that code's data.
            if (this.hsTextBox2.Text.Length == 0)
            {
                clearSellPanel();
            }
            else if (!GlobalData.isExitStockFunc(hsTextBox2.Text))
            {
                // Only the first character is tested, against the ASCII ranges for 0–9, A–Z and
                // a–z. Typing "6" (54) opens the keyboard when isUseKeyBoard is set; typing "-"
                // (45) empties the box unless the sell lock is on.
                int iChart = (hsTextBox2.Text.ToCharArray())[0];
                if ((48 <= iChart && iChart <= 57) || (65 <= iChart && iChart <= 90) || (97 <= iChart && iChart <= 122))
                {
                    if (AddIns_Global_View.tradeSystemPara.isUseKeyBoard)
                    {
                        // The popup is 140 by 197. The Y offset adds half the height, which is 98
                        // with integer division.
                        Size scSize = new Size(140, 197);
                        Point pos;
                        if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                        {
                            // The keyboard is placed to the right of the text box, offset by the
                            // keyboard width (140) plus 5, and converted to screen coordinates
                            // through the main form location and splitter distance. On btnLeftBuyAndSell a
                            // further 462 is added to the X offset.
                            pos = new Point(this.hsTextBox2.Location.X + 140 + 5 + 462 + GlobalData.mainFormLocaX, this.hsTextBox2.Location.Y + AddIns_Global_View.GlobalData.curSplitterDistance + scSize.Height / 2 + GlobalData.mainFormLocaY);
                        }
                        else
                        {
                            pos = new Point(this.hsTextBox2.Location.X + 140 + 5 + GlobalData.mainFormLocaX, this.hsTextBox2.Location.Y + AddIns_Global_View.GlobalData.curSplitterDistance + scSize.Height / 2 + GlobalData.mainFormLocaY);
                        }
                        // Passes the partial code together with the screen position computed
                        // above.
                        useKeyBoard(hsTextBox2.Text, pos);
                    }
                }
                else
                {
                    if (!AddIns_Global_View.GlobalData.isLockStockSell)
                    {
                        hsTextBox2.Text = "";
                    }
                }
            }
            else
            {
                // Clearing the maximum first keeps the previous code's value from showing before
                // getCCAmount runs for the new code.
                tbMaxAmountS.Text = "";
                initSCOtherInfoBuy(getStockText(), "generalSell");
                getCCAmount(getStockText());
                reInitCodeInfo();
                string strOtcName = AddIns_Global_View.tradeBizUnity.getOtcName(getStockText());
                this.hsLabel32.Text = nameMostLeng(strOtcName);
                // The quantity step is taken from getBuyUnit. The radio buttons, the 全部 button,
                // the arrow keys, sellAmount_Leave and setSellAmount all round or step by this
                // value.
                AddIns_Global_View.GlobalData.sellUnit = AddIns_Global_View.tradeBizUnity.getBuyUnit(getStockText());
                //** 数量按委托单位递增
                this.sellAmount.Increment = AddIns_Global_View.GlobalData.sellUnit;

                // The price step, used by the price box's own increment and by the arrow keys in
                // nudSellPrice_KeyDown.
                AddIns_Global_View.GlobalData.sellFloatnum = AddIns_Global_View.tradeBizUnity.getFloatnum(getStockText());
                this.nudSellPrice.Increment = AddIns_Global_View.GlobalData.sellFloatnum;
                // Focus jumps to the price box only when eventTrade is false.
                if (!AddIns_Global_View.GlobalData.eventTrade)
                {
                    this.nudSellPrice.Focus();
                    AddIns_Global_View.GlobalData.eventTrade = false;
                }
            }
        }

        /// <summary>
        /// 名称太长，显示一半
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string nameMostLeng(string name)
        {
            // Measures the name in the label's font. If the name is wider than the label, it is
            // cut to its first five characters plus "...". For example, a 130-pixel name in the
            // 100-pixel label comes back as five characters followed by "...".
            Graphics gp = this.CreateGraphics();
            SizeF size= gp.MeasureString(name, this.hsLabel32.Font);
            if (size.Width>this.hsLabel32.Width)
            {
                return name.Substring(0,5) + "...";
            }
            return name;
        }

        /// <summary>
        /// 清理信息
        /// </summary>
        public void clearSellPanel()
        {
            // Resets every input, the radio buttons and the order button, and sets the unit label
            // to priceUnit. initLockInfo runs last. If a lock is on, it writes lockStockSell back
            // into the code box, and that raises TextChanged, which reloads the locked code.
            this.hsTextBox2.Text = "";
            this.hsLabel32.Text = "";
            this.nudSellPrice.Clear();
            this.tbAvaliableFundS.Clear();
            this.tbMaxAmountS.Clear();
            this.sellAmount.Clear();
            this.rb1.Checked = false;
            this.rb2.Checked = false;
            this.rb3.Checked = false;
            this.rb4.Checked = false;
            this.btnSellDeal.Enabled = true;
            hsLabel31.Text = AddIns_Global_View.GlobalData.priceUnit;
            initLockInfo();
        }

       



        private void rb4_Click(object sender, EventArgs e)
        {
            // One fifth of the maximum, rounded down to a multiple of sellUnit. With a maximum of
            // 1234 and a unit of 100: 1234 / 5 = 246.8, 246.8 % 100 = 46.8, giving 200. Nothing is
            // filled when the maximum is empty.
            setSellRadioButton(rb4);
            this.sellAmount.Clear();
            if (this.tbMaxAmountS.Text != "")
            {
                decimal tempSellAmount = Convert.ToDecimal(this.tbMaxAmountS.Text) / 5;
                // ** 委托转让类按转让数量单位取整
                this.sellAmount.Value = Convert.ToInt32(tempSellAmount - tempSellAmount % AddIns_Global_View.GlobalData.sellUnit);
            }
        }

        private void rb3_Click(object sender, EventArgs e)
        {
            // One quarter. With a maximum of 1000 and a unit of 100: 250 − 50 = 200.
            setSellRadioButton(rb3);
            this.sellAmount.Clear();
            if (this.tbMaxAmountS.Text != "")
            {
                decimal tempSellAmount = System.Convert.ToDecimal(this.tbMaxAmountS.Text) / 4;
                // ** 委托转让类按转让数量单位取整
                this.sellAmount.Value = Convert.ToInt32(tempSellAmount - tempSellAmount % AddIns_Global_View.GlobalData.sellUnit);
            }
        }

        private void rb2_Click(object sender, EventArgs e)
        {
            // One third. With a maximum of 1000 and a unit of 100: 333.33… rounds down to 300.
            setSellRadioButton(rb2);
            this.sellAmount.Clear();
            if (this.tbMaxAmountS.Text != "")
            {
                decimal tempSellAmount = Convert.ToDecimal(this.tbMaxAmountS.Text) / 3;
                // ** 委托转让类按转让数量单位取整
                this.sellAmount.Value = Convert.ToInt32(tempSellAmount - tempSellAmount % AddIns_Global_View.GlobalData.sellUnit);
            }        
        }

        private void rb1_Click(object sender, EventArgs e)
        {
            // One half. With a maximum of 1500 and a unit of 100: 750 − 50 = 700.
            setSellRadioButton(rb1);
            this.sellAmount.Clear();
            if (this.tbMaxAmountS.Text != "")
            {
                decimal tempSellAmount = Convert.ToDecimal(this.tbMaxAmountS.Text) / 2;
                // ** 委托转让类按转让数量单位取整
                this.sellAmount.Value = Convert.ToInt32(tempSellAmount - tempSellAmount % AddIns_Global_View.GlobalData.sellUnit);
            }
        }

       
        /// <summary>
        /// 下单卖出
        /// </summary>
        private void btnSellDeal_Click(object sender, EventArgs e)
        {
            // Disabling the button blocks a second order while this one is handled. Every early
            // return enables it again. After doSell, or after SendTradeInfo is raised, the button
            // stays disabled here; clearSellPanel and a declined matchTradeInfo are places that
            // enable it again.
            this.btnSellDeal.Enabled = false;
            nudSellPrice.Focus();
            // Checks run in order: code, price, quantity, then a maximum that is empty or "0".
            // Each failure shows a tip and stops.
            if (getStockText() == "")
            {
                GlobalData.showTip(string.Format("请输入要卖出的{0}代码！", GlobalData.productName));
                this.btnSellDeal.Enabled = true;
                return;
            }
            else if (nudSellPrice.Value == 0)
            {
                GlobalData.showTip(GlobalData.sellPriceText + "不能为0，请重新输入！");
                this.btnSellDeal.Enabled = true;
                return;
            }
            else if (sellAmount.Value == 0)
            {
                GlobalData.showTip(GlobalData.sellAmountText + "不能为0，请重新输入！");
                this.btnSellDeal.Enabled = true;
                return;
            }
            else if (tbMaxAmountS.Text == "" || tbMaxAmountS.Text == "0")
            {
                GlobalData.showTip("最大可卖数量为0，不能下单！");
                this.btnSellDeal.Enabled = true;
                return;
            }
            else
            {
                // The empty case was rejected above, so the maximum is always parsed here. For
                // example, with a maximum of 500, a quantity of 600 is refused.
                decimal dSellAmount = decimal.MaxValue;
                if (this.tbMaxAmountS.Text != "")
                {
                    dSellAmount = Convert.ToDecimal(tbMaxAmountS.Text);
                }
                if (this.sellAmount.Value > dSellAmount)
                {
                    GlobalData.showTip("卖出数量不能大于最大可卖，请重新输入！");
                    this.btnSellDeal.Enabled = true;
                    return;
                }
                else
                {
                    // Under the price check, a sell below the best bid is refused for
                    // btnLeftSell and btnLeftBuyAndSell. If no quote exists or the bid is 0, the check is
                    // skipped.
                    if (AddIns_Global_View.GlobalData.isCheckBuySellPrice)
                    {
                        //检查股票的卖出价格合理性，如果卖出价小于买一价，禁止挂单
                        if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell
                            || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                        {
                            decimal sellPrice = this.nudSellPrice.Value;
                            // The quote is looked up by the code box text. With a bid of 10.05, a
                            // price of 10.00 is refused, while 10.05 or more passes.
                            AddIns_Global_View.QuoteData quoteData = GlobalData.getQuoteInfo(this.hsTextBox2.Text);
                            if (quoteData != null)
                            {
                                decimal buysPrice = quoteData.buypx;
                                if (buysPrice != 0)
                                {
                                    if (sellPrice < buysPrice)
                                    {
                                        GlobalData.showTip("请检查价格合理性，此价格禁止挂单！");
                                        this.btnSellDeal.Enabled = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // Any exception on the order path re-enables the button and shows the error
                    // message.
                    try
                    {
                        //如果界面是预约挂牌
                        if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                        {
                            // A reserved listing is saved only when cresOrJres is "jres".
                            // Otherwise this item continues through the normal checks below.
                            if (GlobalData.cresOrJres == "jres")
                            {
                                yuMaiDanInfo yuInfo = new yuMaiDanInfo();
                                DateTime dtNow = DateTime.Now;
                                // The entrust number is the local time to five fractional-second
                                // digits, so two orders saved in the same instant get the same
                                // number.
                                string sNow = string.Format("{0:yyyyMMddHHmmssfffff}", dtNow);
                                yuInfo.entrustNo = sNow;
                                yuInfo.date = string.Format("{0:yyyyMMdd}", dtNow);
                                yuInfo.time = string.Format("{0:HHmmss}", dtNow);
                                yuInfo.amount = this.sellAmount.Value;
                                yuInfo.price = this.nudSellPrice.Value;
                                yuInfo.tradeDir = "0S0";
                                yuInfo.stockCode = getStockText();
                                yuInfo.stockName = hsLabel32.Text;

                                List<yuMaiDanInfo> yuInfos = new List<yuMaiDanInfo>();
                                yuInfos.Add(yuInfo);
                                //** 添加预买单到本地保存
                                AddIns_Global_View.tradeBizUnity.addYuMaiDanInfosXML(yuInfos);

                                MessageBox.Show("预约挂牌成功！", "预约挂牌成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.btnSellDeal.Enabled = true;
                                this.refresh();
                                return;
                            }
                        }
                        // Reserved orders have already returned above, so only regular orders go
                        // through this limit check.
                        if (AddIns_Global_View.tradeSystemPara.isJianYanUpAndDownPrice)
                        {
                            //** 下单检验价格的合理性
                            if (!jianYanPrice(this.nudSellPrice.Value))
                            {
                                this.btnSellDeal.Enabled = true;
                                return;
                            }
                        }
                        //如果进行匹配单处理，发送交易信息
                        if (GlobalData.isMatchInfo && GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                        {
                            if (this.SendTradeInfo != null)
                            {
                                String tradeInfo = getStockText() + "," + this.nudSellPrice.Value + ",2";
                                SendTradeInfo(tradeInfo, null);
                            }
                        }
                        else
                        {
                            string strTipInfo = "挂牌方向：转让\n";
                            strTipInfo += string.Format("{0}代码：",GlobalData.productName) + getStockText() + "\n";
                            strTipInfo += string.Format("{0}名称：", GlobalData.productName) + hsLabel32.Text + "\n";
                            // The price is shown with two decimals and the quantity with none. The
                            // unit suffix is added only when the 股 label has text.
                            strTipInfo += "挂牌价格：" + String.Format("{0:F2}", this.nudSellPrice.Value) + "(" + GlobalData.priceUnit + ")\n";
                            string s1 = "";
                            if (hsLabel26.Text != "")
                            {
                                s1 = "(" + hsLabel26.Text + ")";
                            }
                            strTipInfo += "挂牌数量：" + String.Format("{0:0}", this.sellAmount.Value) + s1 + "\n";
                            if (AddIns_Global_View.GlobalData.sellEntrustTip != "")
                            {
                                // sellEntrustTip is split into three pieces of Length/3 characters
                                // each, starting at 0, Length/3 and 2×(Length/3). A 30-character
                                // tip becomes three lines of 10.
                                string strTipInfoN1 = AddIns_Global_View.GlobalData.sellEntrustTip.Substring(0, AddIns_Global_View.GlobalData.sellEntrustTip.Length / 3);
                                string strTipInfoN2 = AddIns_Global_View.GlobalData.sellEntrustTip.Substring(AddIns_Global_View.GlobalData.sellEntrustTip.Length / 3, AddIns_Global_View.GlobalData.sellEntrustTip.Length / 3);
                                string strTipInfoN3 = AddIns_Global_View.GlobalData.sellEntrustTip.Substring(AddIns_Global_View.GlobalData.sellEntrustTip.Length / 3 * 2, AddIns_Global_View.GlobalData.sellEntrustTip.Length / 3);
                                strTipInfo = strTipInfo + "\n" + strTipInfoN1 + "\n" + strTipInfoN2 + "\n" + strTipInfoN3 + "\n";

                            }
                            strTipInfo += "\n确定要发出挂牌吗？";
                            bool bResult = false;
                            // True for btnLeftSell or btnLeftBuyAndSell; the name is used as it
                            // stands.
                            bool bIsShanghaiORSZ = (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell) || ( GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell);
                            // The confirmation dialog appears only when isCancleTip is set, or
                            // when the current item is neither btnLeftSell nor btnLeftBuyAndSell.
                            if (AddIns_Global_View.tradeSystemPara.isCancleTip || !bIsShanghaiORSZ)
                            {
                                bResult = (MessageUtility.ShowTipsYesNo(strTipInfo) == DialogResult.Yes);
                            }
                            // The order is sent in two cases: the user confirmed the dialog above,
                            // or the dialog was skipped because isCancleTip is off and the item is
                            // btnLeftSell or btnLeftBuyAndSell. In every other case the button is enabled
                            // again.
                            if (((AddIns_Global_View.tradeSystemPara.isCancleTip || !bIsShanghaiORSZ) && bResult)
                                || (!AddIns_Global_View.tradeSystemPara.isCancleTip && bIsShanghaiORSZ))
                            {
                                string strDealStock = getStockText();
                                // Receives the code, quantity, price and name label text.
                                doSell(strDealStock, sellAmount.Value, nudSellPrice.Value, this.hsLabel32.Text);
                            }
                            else
                            {
                                this.btnSellDeal.Enabled = true;
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the steps inside the try, including the host
                        // callbacks, ends up here.
                        GlobalData.showTip("挂牌失败：" + ex.Message);
                        this.btnSellDeal.Enabled = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The sender must be a string with at least five comma-separated fields: matched price,
        /// matched amount, date, width and height. Any other input does nothing, and the order
        /// button keeps its current state.
        /// </summary>
        public void matchTradeInfo(Object sender, EventArgs e)
        {
            if (sender != null && sender is String)
            {
                String exInfo = sender as String;
                String[] exInfos = exInfo.Split(new char[] { ',' });
                if (exInfos.Length >= 5)
                {
                    string securityID = getStockText();
                    // Rounds the entered price to two decimals by formatting it and parsing it
                    // back, so 10.456 becomes 10.46.
                    decimal price = Convert.ToDecimal(String.Format("{0:0.00}", this.nudSellPrice.Value));
                    decimal amount = this.sellAmount.Value;
                    decimal priceMatch = Convert.ToDecimal(exInfos[0]);
                    decimal amountMatch = Convert.ToDecimal(exInfos[1]);
                    int width = Convert.ToInt32(exInfos[3]);
                    int height = Convert.ToInt32(exInfos[4]);
                    String date = exInfos[2];
                    TradeInfoMatch from = new TradeInfoMatch(securityID, "卖出", price, amount, securityID, "买入", priceMatch, amountMatch,date);
                    from.widthAll = width;
                    from.heightAll = height;
                    from.StartPosition = FormStartPosition.Manual;
                    // Centres the dialog within width × height using integer division. A width of
                    // 1280 and a form 400 wide give X = 440.
                    from.Location = new Point(Convert.ToInt32((width - from.Size.Width) / 2),
                        Convert.ToInt32((height - from.Size.Height) / 2));
                    // On OK the price box takes the matched price and the order is sent with the
                    // quantity entered here. On cancel the order button is enabled again.
                    if (from.ShowDialog() == DialogResult.OK)
                    {
                        this.nudSellPrice.Value = from.priceMatch;
                        doSell(securityID, amount, this.nudSellPrice.Value, this.hsLabel32.Text);
                    }
                    else
                    {
                        this.btnSellDeal.Enabled = true;
                    }
                }
            }

        }
        /// <summary>
        /// 检验价格是否在跌停到涨停之间
        /// </summary>
        /// <param name="tradePrice"></param>
        /// <returns></returns>
        private bool jianYanPrice(Decimal tradePrice)
        {
            // The text is expected to be "lower,upper". The check is skipped when there are fewer
            // than two parts or either part is "0". With "9.00,11.00", 8.99 is refused, while 9.00
            // and 11.00 both pass because the bounds are inclusive.
            String strTemp = AddIns_Global_View.tradeBizUnity.getUpAndDownPrice(getStockText());
            string[] strPrice = strTemp.Split(new char[] { ',' });//arrPrice[0]：跌停价格、arrPrice[1]：涨停价格
            if (strPrice.Length >= 2 && !strPrice[0].Equals("0") && !strPrice[1].Equals("0"))
            {
                Decimal dMax = Convert.ToDecimal(strPrice[1]);
                Decimal dMin = Convert.ToDecimal(strPrice[0]);
                if (tradePrice < dMin || tradePrice > dMax)
                {
                    AddIns_Global_View.GlobalData.showTip("您输入的价格不在跌停到涨停[" + dMin + "," + dMax + "]之内，请重新输入！");
                    return false;
                }
            }
            return true;
        }

        private void btnSellDeal_Enter(object sender, EventArgs e)
        {
            dealBuyAndSellQuoteChange("sell");
        }

        private void tbStockCodeS_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // This combo is hidden in the designer. Its lookup fires only when its text is exactly
            // six characters long.
            if (tbStockCodeS.Text.Length == 6)
            {
                this.initSCOtherInfoBuy(getStockText(), "generalSell");
            }
        }

        private void sellAmount_Enter(object sender, EventArgs e)
        {
            // Selecting the text means the next keystroke replaces the old value instead of
            // appending to it.
            sellAmount.Select(0, 10);
            dealBuyAndSellQuoteChange("sell");
        }

        private void sellAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return sends the order only while the button is enabled, so an order still in
                // progress is not sent twice.
                if (btnSellDeal.Enabled)
                {
                    btnSellDeal_Click(null, null);

                }
            }
            else if (e.KeyValue >= 48 && e.KeyValue <= 57)
            {
                // Typing a top-row digit (key codes 48–57) turns a manual quantity into one that
                // matches no fraction, so every radio button is cleared.
                setSellRadioButton(null);
            }
            else if (e.KeyCode == Keys.Up)//up
            {
                sellAmount.Value = sellAmount.Value + GlobalData.sellUnit;
            }
            else if (e.KeyCode == Keys.Down)//down
            {
                if (sellAmount.Value > 0)
                {
                    // Steps down by sellUnit and stops at 0. With 150 and a unit of 100, Down
                    // gives 50, and Down again gives 0 rather than −50.
                    sellAmount.Value = Math.Max(sellAmount.Value - GlobalData.sellUnit, 0);
                }
            }
        }
        /// <summary>
        /// 如果委托30取消该方法，委托25在此方法判断整数倍
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sellAmount_Leave(object sender, EventArgs e)
        {
            // A unit of 0 would make the modulo below throw, so the check is skipped.
            if (GlobalData.sellUnit == 0)
            {
                return;
            }

            // With a unit of 100, a value of 250 shows the tip. The value itself is kept, and
            // btnSellDeal_Click does not repeat this check.
            if (sellAmount.Value % GlobalData.sellUnit != 0)
            {
                AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.GlobalData.sellAmountText+"必须是"+AddIns_Global_View.GlobalData.sellUnit+"的整数倍，请重新输入！");
                return;
            }
        }

        private void nudSellPrice_Enter(object sender, EventArgs e)
        {
            // Same selection and quote notice as for the quantity box.
            nudSellPrice.Select(0, 10);
            dealBuyAndSellQuoteChange("sell");
        }

        private void nudSellPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.sellAmount.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {
                nudSellPrice.Value = nudSellPrice.Value + GlobalData.sellFloatnum;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Down subtracts one sellFloatnum only while the price is above 0. Unlike the
                // quantity, the result is not clamped with Math.Max.
                if (nudSellPrice.Value > 0)
                {
                    nudSellPrice.Value = nudSellPrice.Value - GlobalData.sellFloatnum;
                }
            }
        }

        /// <summary>
        /// Fills the full maximum, rounded down to the unit, and clears the fraction buttons. A
        /// maximum of 1234 with a unit of 100 gives 1200.
        /// </summary>
        private void hsButton3_Click(object sender, EventArgs e)
        {
            setSellRadioButton(null);
            if (this.tbMaxAmountS.Text != "")
            {
                decimal tempSellAmount = Convert.ToDecimal(this.tbMaxAmountS.Text);
                // ** 委托转让类按转让数量单位取整
                this.sellAmount.Value = Convert.ToInt32(tempSellAmount - tempSellAmount % AddIns_Global_View.GlobalData.sellUnit);
            }
        }

        /// <summary>
        /// Keeps at most one fraction button checked. Passing null clears them all.
        /// </summary>
        public void setSellRadioButton(hsRadioButton button)
        {
            rb1.Checked = false;
            rb2.Checked = false;
            rb3.Checked = false;
            rb4.Checked = false;
            if (button != null)
            {
                button.Checked = true;
            }
        }

        /// <summary>
        /// 设置卖出量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="buyAccount"></param>
        public void setSellAmount(object sender, decimal buyAccount)
        {
            // Does nothing until a maximum is known. A request of 750 against a maximum of 600
            // with a unit of 100 gives 600; a request of 450 gives 400.
            if (this.tbMaxAmountS.Text == "")
                return;
            setSellRadioButton(null);
            decimal tempMaxCanBuyAccount = Convert.ToDecimal(tbMaxAmountS.Text);
            if (buyAccount >= tempMaxCanBuyAccount)
            {
                buyAccount = tempMaxCanBuyAccount;
            }
            sellAmount.Value = buyAccount - buyAccount % AddIns_Global_View.GlobalData.sellUnit;
            (sender as Alnonex.Framework.HSControls.hsLabel).Focus();
            // The sender is expected to be an hsLabel and gets focus first. Focus then moves to
            // the quantity box, which raises sellAmount_Enter.
            this.sellAmount.Focus();
        }

        private void chkAnonymous_Click(object sender, EventArgs e)
        {
            // Reads the checked state after the click has toggled it.
            if (chkAnonymous.Checked)
                GlobalData.isLstSellAnonymous = "Y";
            else
                GlobalData.isLstSellAnonymous = "N";
        }
    }
}
