using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    public class UCBuy : UserControl
    {
        public delegate void refreshBuyDelegate();
        public sstUserInfoDelegate sstUserInfo;
        public GetOtcexchTypeDelegate getOtcexchType;
        public refreshBuyDelegate refresh;
        private string stockCodeBuy;
        public string StockCodeBuy
        {
            get { return this.hsTextBox1.Text; }
            set { this.hsTextBox1.Text = value; }
        }

        public hsButton BtnLockStock
        {
            get { return btnLockStock; }
            set { btnLockStock = value; }
        }

        public TextBox TextBoxStockCodeBuy
        {
            get { return hsTextBox1; }
            set { hsTextBox1 = value; }
        }
        private string stockCodePurchase;
        public string StockCodePurchase
        {
            get { return this.cmbShenGouText.Text; }
            set { this.cmbShenGouText.Text = value; }
        }


        /// <summary>
        /// 采购代码
        /// </summary>
        public hsComboBox CmbPurchaseCode
        {
            get { return cmbShenGouText; }
            set { cmbShenGouText = value; }
        }

        public InitSCOtherInfoBuyDelegate initSCOtherInfoBuy;
        public ReInitCodeInfoDelegate reInitCodeInfo;

        public DealBuyAndSellQuoteChangeDelegatge dealBuyAndSellQuoteChange;
        public UseKeyBoardDelegate useKeyBoard;

        public ClearBuyAndSellFiveDelegate clearBuyAndSellFive;

        public GetStockTextDelegate getStockText;

        public DoBuyDelegate doBuy;
        public DoBuyAccountQueryDelegate doBuyAccountQuery;

        public hsPanel PanelAddBuy
        {
            get { return hsPanelAddBuy; }
            set { hsPanelAddBuy = value; }
        }

        public hsTextBox TbMaxbuy
        {
            get { return tbMaxbuy; }
            set { tbMaxbuy = value; }
        }
        public hsTextBox TbAvailableFunds
        {
            get { return tbAvailableFunds; }
            set { tbAvailableFunds = value; }
        }
        public hsButton BtnBuy
        {
            get { return btnbuyOp; }
            set { btnbuyOp = value; }
        }
        public hsNumericUpDown NupBuyAmount
        {
            get { return nupBuyAmount; }
            set { nupBuyAmount = value; }
        }
        public hsNumericUpDown NupBuyPrice
        {
            get { return nupBuyPrice; }
            set { nupBuyPrice = value; }
        }

        public hsLabel Lbl4
        {
            get { return hsLabel4; }
            set { hsLabel4 = value; }
        }
        public hsLabel Lbl47
        {
            get { return hsLabel47; }
            set { hsLabel47 = value; }
        }
        public hsLabel Lbl7
        {
            get { return hsLabel7; }
            set { hsLabel7 = value; }
        }
        public hsLabel Lbl6
        {
            get { return hsLabel6; }
            set { hsLabel6 = value; }
        }

        public UCBuy()
        {
            InitializeComponent();


            this.hsLabel47.Text = string.Format("买入{0}", AddIns_Global_View.GlobalData.productName);
            if (AddIns_Global_View.GlobalData.buyTopText != "")
            {
                this.hsLabel47.Text = AddIns_Global_View.GlobalData.buyTopText;
            }
            if (AddIns_Global_View.GlobalData.buyPriceText != "")
            {
                this.hsLabel4.Text = AddIns_Global_View.GlobalData.buyPriceText + ":";
            }

            this.hsLabel10.Text = AddIns_Global_View.GlobalData.amountUnit;
            this.hsLabel9.Text = AddIns_Global_View.GlobalData.amountUnit;

            if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftShengGou)
            {
                this.hsLabel7.Text = AddIns_Global_View.GlobalData.shenGouAmountText;
                this.hsLabel6.Text = AddIns_Global_View.GlobalData.maxShenGouText;
            }
            else
            {
                this.hsLabel7.Text = AddIns_Global_View.GlobalData.buyAmountText;
                this.hsLabel6.Text = AddIns_Global_View.GlobalData.maxBuyAmountText;
            }

        }

        private void tbStockCode_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
        }

        public void initLockInfo()
        {
            if (AddIns_Global_View.GlobalData.isLockStockSell)
            {
                this.hsTextBox1.Enabled = false;
                this.hsTextBox1.Text = AddIns_Global_View.GlobalData.lockStockBuy;
                this.btnLockStock.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.suoding1;
            }
            else
            {
                this.hsTextBox1.Enabled = true;
                this.btnLockStock.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.jiesuo1;
            }
        }

        private void btnLockStock_Click(object sender, EventArgs e)
        {
            if (AddIns_Global_View.GlobalData.isLockStockBuy)
            {
                AddIns_Global_View.GlobalData.isLockStockBuy = false;
                AddIns_Global_View.GlobalData.isLockStockSell = false;
                this.hsTextBox1.Enabled = true;
                this.btnLockStock.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.jiesuo1;
            }
            else
            {
                // 锁定之前要检查一下代码是否存在,防止偶尔能锁定错误代码
                if (!AddIns_Global_View.GlobalData.isExitStockFunc(hsTextBox1.Text))
                {
                    AddIns_Global_View.GlobalData.showTip("该代码不存在，不能锁定！");
                    hsTextBox1.Text = "";
                    return;
                }
                else
                {
                    this.btnLockStock.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.suoding1;
                    this.hsTextBox1.Enabled = false;
                    AddIns_Global_View.GlobalData.isLockStockSell = true;
                    AddIns_Global_View.GlobalData.isLockStockBuy = true;
                    AddIns_Global_View.GlobalData.lockStockBuy = this.hsTextBox1.Text;
                    AddIns_Global_View.GlobalData.lockStockSell = this.hsTextBox1.Text;
                }
            }

            if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                updateSellLockData();
        }

        public updateLockDataDelegate updateSellLockData;

        private void btnLockStock_MouseHover(object sender, EventArgs e)
        {
            if (AddIns_Global_View.GlobalData.isLockStockBuy)
            {
                this.btnLockStock.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.suoding2;
                this.toolTipBase.SetToolTip(this.btnLockStock, "点击解锁");
            }
            else
            {
                this.btnLockStock.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.jiesuo2;
                this.toolTipBase.SetToolTip(this.btnLockStock, "点击锁定");
            }
        }

        private void btnLockStock_MouseLeave(object sender, EventArgs e)
        {
            this.toolTipBase.Hide(this.btnLockStock);
            if (AddIns_Global_View.GlobalData.isLockStockBuy)
            {
                this.btnLockStock.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.suoding1;
            }
            else
            {
                this.btnLockStock.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.jiesuo1;
            }
        }
        private void cmbShenGouText_Enter(object sender, EventArgs e)
        {
            this.cmbShenGouText.Select(0, 10);
        }
        private void cmbShenGouText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Next && e.KeyCode != Keys.Prior)
            {
                AddIns_Global_View.GlobalData.eventTrade = false;
            }
            if (e.KeyCode == Keys.Return)
            {
                this.nupBuyPrice.Focus();
            }
        }
        /// <summary>
        /// 获取买入价格管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShenGouText_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            if (cmbShenGouText.Value.Length == AddIns_Global_View.GlobalData.codeLength)
            {
                initSCOtherInfoBuy(cmbShenGouText.Value, "shenGou");
                reInitCodeInfo();
                //设置交易单位
                AddIns_Global_View.GlobalData.buyUnit = AddIns_Global_View.tradeBizUnity.getBuyUnit(cmbShenGouText.Value);
                this.nupBuyAmount.Increment = AddIns_Global_View.GlobalData.buyUnit;

                //设置交易精度
                AddIns_Global_View.GlobalData.buyFloatnum = AddIns_Global_View.tradeBizUnity.getFloatnum(cmbShenGouText.Value);
                this.nupBuyPrice.Increment = AddIns_Global_View.GlobalData.buyFloatnum;

                //设置采购价格
                string issuePrice = this.cmbShenGouText.GetValueToString("issue_price");

                if (AddIns_Global_View.GlobalData.isContainMaxSG)
                {
                    //可申购数量
                    AddIns_Global_View.GlobalData.amountShGo = stringToDecimal(this.cmbShenGouText.GetValueToString("applicable_amount"));
                }

                if (!issuePrice.Equals(""))
                {
                    if (nupBuyPrice.Value == Convert.ToDecimal(issuePrice))
                    {
                        nupBuyPrice_ValueChanged(null, null);
                    }
                    this.nupBuyPrice.Value = Convert.ToDecimal(issuePrice);
                    this.nupBuyPrice.Enabled = false;
                }

                if (!AddIns_Global_View.GlobalData.eventTrade)
                {
                    this.nupBuyAmount.Focus();
                }
            }
        }

        private decimal stringToDecimal(string amount)
        {
            if (amount == "")
                return 0;
            else
                return Convert.ToDecimal(amount);
        }
        /// <summary>
        /// 买入标的文本框进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsTextBox1_Enter(object sender, EventArgs e)
        {
            dealBuyAndSellQuoteChange("buy");
        }
        /// <summary>
        /// 键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Next && e.KeyCode != Keys.Prior)
            {
                AddIns_Global_View.GlobalData.eventTrade = false;
            }
            if (e.KeyCode == Keys.Return)
            {
                this.nupBuyPrice.Focus();
            }
        }
        /// <summary>
        /// 文本发生改变的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsTextBox1_TextChanged(object sender, EventArgs e)
        {
            //文本框中没有信息的时候
            if (hsTextBox1.Text == "")
            {
                //清空数据
                clearBuyPanel();
            }
            else if (!AddIns_Global_View.GlobalData.isExitStockFunc(hsTextBox1.Text))
            {
                Size size = new Size(140, 197);
                Point point = new Point(this.hsTextBox1.Location.X, this.hsLabel47.Top + 2);
                int code = (int)(hsTextBox1.Text.ToCharArray()[0]);
                if ((code >= (int)'0' && code <= (int)'9' || code >= (int)'A' && code <= (int)'Z' || (code >= (int)'a' && code <= (int)'z')))
                {

                    if (AddIns_Global_View.tradeSystemPara.isUseKeyBoard)
                    {
                        useKeyBoard(hsTextBox1.Text, point);
                    }
                }
                else
                {
                    if (!AddIns_Global_View.GlobalData.isLockStockBuy)
                    {
                        hsTextBox1.Text = "";
                    }
                }
            }
            else
            {
                string curStockCode = hsTextBox1.Text;

                tbMaxbuy.Text = "";
                this.nupBuyPrice.Value = 0;
                initSCOtherInfoBuy(curStockCode, "generalBuy");
                reInitCodeInfo();

                string stockStr = AddIns_Global_View.tradeBizUnity.getOtcName(curStockCode);
                this.lbStockName.Text = nameMostLeng(stockStr);

                //设置交易单位
                AddIns_Global_View.GlobalData.buyUnit = AddIns_Global_View.tradeBizUnity.getBuyUnit(curStockCode);
                this.nupBuyAmount.Increment = AddIns_Global_View.GlobalData.buyUnit;

                //设置交易精度
                AddIns_Global_View.GlobalData.buyFloatnum = AddIns_Global_View.tradeBizUnity.getFloatnum(curStockCode);
                this.nupBuyPrice.Increment = AddIns_Global_View.GlobalData.buyFloatnum;

                if (!AddIns_Global_View.GlobalData.eventTrade)
                {
                    this.nupBuyPrice.Focus();
                }
            }
        }
        /// <summary>
        /// 清空买面板信息
        /// </summary>
        public void clearBuyPanel()
        {
            hsTextBox1.Text = "";
            lbStockName.Text = "";
            nupBuyPrice.Clear();
            nupBuyAmount.Clear();
            tbAvailableFunds.Clear();
            tbMaxbuy.Clear();
            rb1b.Checked = false;
            rb2b.Checked = false;
            rb3b.Checked = false;
            rb4b.Checked = false;
            btnbuyOp.Enabled = true;
            this.hsLabel8.Text = AddIns_Global_View.GlobalData.priceUnit;

            //初始化锁定
            initLockInfo();
        }
        /// <summary>
        /// 清空申购面板信息
        /// </summary>
        public void clearShenGouPanel()
        {
            cmbShenGouText.Clear();
            lbStockName.Text = "";
            nupBuyPrice.Clear();
            nupBuyAmount.Clear();
            tbAvailableFunds.Clear();
            tbMaxbuy.Clear();
            rb1b.Checked = false;
            rb2b.Checked = false;
            rb3b.Checked = false;
            rb4b.Checked = false;
            btnbuyOp.Enabled = true;
            this.hsLabel8.Text = AddIns_Global_View.GlobalData.priceUnit;
        }
        /// <summary>
        /// 处理股票名称长度过长
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string nameMostLeng(string name)
        {
            Graphics gra = this.CreateGraphics();
            if (gra.MeasureString(name, lbStockName.Font).Width > lbStockName.Width)
            {
                return name.Substring(0, 5) + "...";
            }
            else
            {
                return name;
            }
        }
        #region 买入委托4种选择

        private void rb4b_Click(object sender, EventArgs e)
        {
            setRadioButton(rb4b);
            nupBuyAmount.Clear();
            if (tbMaxbuy.Text != "")
            {
                decimal maxbuy = (Convert.ToDecimal(tbMaxbuy.Text) / 5);
                nupBuyAmount.Value = (decimal)Convert.ToInt32(maxbuy - maxbuy % AddIns_Global_View.GlobalData.buyUnit);
            }
        }

        private void rb3b_Click(object sender, EventArgs e)
        {
            setRadioButton(rb3b);
            nupBuyAmount.Clear();
            if (tbMaxbuy.Text != "")
            {
                decimal maxbuy = (Convert.ToDecimal(tbMaxbuy.Text) / 4);
                nupBuyAmount.Value = (decimal)Convert.ToInt32(maxbuy - maxbuy % AddIns_Global_View.GlobalData.buyUnit);
            }
        }

        private void rb2b_Click(object sender, EventArgs e)
        {
            setRadioButton(rb2b);
            nupBuyAmount.Clear();
            if (tbMaxbuy.Text != "")
            {
                decimal maxbuy = (Convert.ToDecimal(tbMaxbuy.Text) / 3);
                nupBuyAmount.Value = (decimal)Convert.ToInt32(maxbuy - maxbuy % AddIns_Global_View.GlobalData.buyUnit);
            }
        }

        private void rb1b_Click(object sender, EventArgs e)
        {
            setRadioButton(rb1b);
            nupBuyAmount.Clear();
            if (tbMaxbuy.Text != "")
            {
                decimal maxbuy = (Convert.ToDecimal(tbMaxbuy.Text) / 2);
                nupBuyAmount.Value = (decimal)Convert.ToInt32(maxbuy - maxbuy % AddIns_Global_View.GlobalData.buyUnit);
            }
        }
        #endregion

        private void btnbuyOp_Click(object sender, EventArgs e)
        {
            btnbuyOp.Enabled = false;
            this.nupBuyPrice.Focus();
            if (getStockText() == "")
            {
                AddIns_Global_View.GlobalData.showTip(string.Format("请输入要买入的{0}代码！", AddIns_Global_View.GlobalData.productName));
                btnbuyOp.Enabled = true;
                return;
            }
            else if (nupBuyPrice.Value == 0)
            {
                if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                {
                    AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.GlobalData.shenGouPriceText + "不能为0，请重新输入！");
                }
                else
                {
                    AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.GlobalData.buyPriceText + "不能为0，请重新输入！");
                }
                btnbuyOp.Enabled = true;
                return;
            }
            else if (nupBuyAmount.Value == 0)
            {
                if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                {
                    AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.GlobalData.shenGouAmountText + "不能为0，请重新输入！");
                }
                else
                {
                    AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.GlobalData.buyAmountText + "不能为0，请重新输入！");
                }
                btnbuyOp.Enabled = true;
                return;
            }
            else if (this.tbMaxbuy.Text == "" || this.tbMaxbuy.Text == "0")
            {
                if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                {
                    AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.GlobalData.maxShenGouText + "数量为0，不能申购！");
                }
                else
                {
                    AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.GlobalData.maxBuyAmountText + "数量为0，不能下单！");
                }
                btnbuyOp.Enabled = true;
                return;
            }
            else
            {
                decimal txtAmountMaxbuy = decimal.MaxValue;
                if (this.tbMaxbuy.Text != "")
                {
                    txtAmountMaxbuy = Convert.ToDecimal(this.tbMaxbuy.Text);
                }
                if (nupBuyAmount.Value > txtAmountMaxbuy)
                {
                    if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                    {
                        AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.GlobalData.shenGouAmountText + "不能大于" + AddIns_Global_View.GlobalData.maxShenGouText + "，请重新输入！");
                    }
                    else
                    {
                        AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.GlobalData.buyAmountText + "不能大于" + AddIns_Global_View.GlobalData.maxBuyAmountText + "，请重新输入！");
                    }
                    btnbuyOp.Enabled = true;
                    return;
                }
                if (AddIns_Global_View.GlobalData.isCheckBuySellPrice)
                {
                    //获取当前价格和对面一档价格做比较
                    if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuy || AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                    {
                        decimal tjPrice = nupBuyPrice.Value;
                        AddIns_Global_View.QuoteData unit = AddIns_Global_View.GlobalData.getQuoteInfo(hsTextBox1.Text);
                        if (unit != null)
                        {
                            decimal djPrice = unit.sellpx;
                            if (djPrice != 0)
                            {
                                if (tjPrice > djPrice)
                                {
                                    AddIns_Global_View.GlobalData.showTip("请检查价格合理性，此价格禁止挂单！");
                                    btnbuyOp.Enabled = true;
                                    return;
                                }
                            }
                        }
                    }
                }
                try
                {
                    if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                    {
                        if (AddIns_Global_View.GlobalData.cresOrJres == "jres")
                        {
                            AddIns_Global_View.yuMaiDanInfo yuMaiDanInfoObj = new AddIns_Global_View.yuMaiDanInfo();
                            DateTime dt = DateTime.Now;
                            string entrustNo = string.Format("{0:yyyyMMddHHmmssfffff}", dt);
                            yuMaiDanInfoObj.entrustNo = entrustNo;
                            //日期
                            yuMaiDanInfoObj.date = string.Format("{0:yyyyMMdd}", dt);
                            //时间
                            yuMaiDanInfoObj.time = string.Format("{0:HHmmss}", dt);
                            //数量
                            yuMaiDanInfoObj.amount = this.nupBuyAmount.Value;
                            //价格
                            yuMaiDanInfoObj.price = this.nupBuyPrice.Value;
                            //类型
                            yuMaiDanInfoObj.tradeDir = "0B0";
                            //代码
                            yuMaiDanInfoObj.stockCode = this.getStockText();
                            //名称
                            yuMaiDanInfoObj.stockName = this.lbStockName.Text;

                            List<AddIns_Global_View.yuMaiDanInfo> lst = new List<AddIns_Global_View.yuMaiDanInfo>();
                            lst.Add(yuMaiDanInfoObj);
                            AddIns_Global_View.tradeBizUnity.addYuMaiDanInfosXML(lst);
                            MessageBox.Show("预约挂牌成功！", "预约挂牌成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            btnbuyOp.Enabled = true;
                            refresh();

                            return;
                        }
                    }
                    string stockName = this.lbStockName.Text;
                    if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                    {
                        stockName = this.cmbShenGouText.GetValueToString("otc_name");
                    }
                    else
                    {
                        if (AddIns_Global_View.tradeSystemPara.isJianYanUpAndDownPrice)
                        {
                            if (!jianYanPrice(this.nupBuyPrice.Value))
                            {
                                btnbuyOp.Enabled = true;
                                return;
                            }
                        }
                    }
                    if (AddIns_Global_View.GlobalData.isMatchInfo && AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuy)
                    {
                        if (SendTradeInfo != null)
                        {
                            string tradeInfo = this.getStockText() + "," + this.NupBuyPrice.Value + ",1";
                            SendTradeInfo(tradeInfo, null);
                        }
                    }
                    else
                    {
                        string msg = "挂牌方向：采购\n";
                        msg = msg + string.Format("{0}代码：", AddIns_Global_View.GlobalData.productName) + this.getStockText() + "\n";
                        msg = msg + string.Format("{0}名称：", AddIns_Global_View.GlobalData.productName) + stockName + "\n";
                        msg = msg + "挂牌价格：" + string.Format("{0:F2}", nupBuyPrice.Value) + "(" + AddIns_Global_View.GlobalData.priceUnit + ")\n";
                        string strDw = "";
                        if (this.hsLabel10.Text != "")
                        {
                            strDw = "(" + this.hsLabel10.Text + ")";
                        }
                        msg = msg + "挂牌数量：" + this.nupBuyAmount.Value + strDw + "\n";

                        msg += "\n\n确定要发出挂牌吗?";
                        bool isYes = false;
                        bool isJiaoYiAndLianJi = AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuy || AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell;
                        if (AddIns_Global_View.tradeSystemPara.isCancleTip || !isJiaoYiAndLianJi)
                        {
                            isYes = DialogResult.Yes == Alnonex.Framework.HSControls.MessageUtility.ShowTipsYesNo(msg);
                        }

                        if ((AddIns_Global_View.tradeSystemPara.isCancleTip || !isJiaoYiAndLianJi) && isYes || !AddIns_Global_View.tradeSystemPara.isCancleTip && isJiaoYiAndLianJi)
                        {

                            string otcexchType = getOtcexchType(getStockText());
                            //判断股东的市场权限
                            if (otcexchType == "")
                            {
                                sstUserInfo(string.Format("该{0}权益市场查询失败！", AddIns_Global_View.GlobalData.productName));
                                btnbuyOp.Enabled = true;
                                return;
                            }

                            if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                            {
                                AddIns_Global_View.GlobalData.shenGouProductName = stockName;
                            }
                            string stockCode = getStockText();

                            doBuy(stockCode, this.lbStockName.Text, otcexchType);
                        }
                        else
                        {
                            btnbuyOp.Enabled = true;
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AddIns_Global_View.GlobalData.showTip("挂牌失败：" + ex.Message);
                    btnbuyOp.Enabled = true;
                }
            }
        }

        public void matchTradeInfo(object sender, EventArgs e)
        {
            if (sender != null && sender is string)
            {
                string info = sender as string;
                string[] arr = info.Split(',');
                if (arr.Length >= 5)
                {
                    string otcexchType = getOtcexchType(getStockText());
                    //判断股东的市场权限
                    if (otcexchType == "")
                    {
                        sstUserInfo(string.Format("该{0}权益市场查询失败！", AddIns_Global_View.GlobalData.productName));
                        btnbuyOp.Enabled = true;
                        return;
                    }

                    string stockCode = getStockText();
                    decimal tradePrice = Convert.ToDecimal(string.Format("{0:0.00}", this.NupBuyPrice.Value));
                    decimal tradeCount = this.NupBuyAmount.Value;
                    decimal bidPrice = Convert.ToDecimal(arr[0]);
                    decimal bidCount = Convert.ToDecimal(arr[1]);
                    int widthAll = Convert.ToInt32(arr[3]);
                    int heightAll = Convert.ToInt32(arr[4]);
                    string bzjbh = arr[2];

                    Alnonex.Framework.AddIns.TradeInfoMatch match = new TradeInfoMatch(stockCode, "买入", tradePrice, tradeCount, stockCode, "卖出", bidPrice, bidCount, bzjbh);
                    match.widthAll = widthAll;
                    match.heightAll = heightAll;
                    match.StartPosition = FormStartPosition.Manual;
                    //不考虑单击跳转时，窗口超出屏幕范围的情况
                    match.Location = new Point(Convert.ToInt32((widthAll - match.Size.Width) / 2), Convert.ToInt32((heightAll - match.Size.Height) / 2));
                    if (match.ShowDialog() == DialogResult.OK)
                    {
                        this.NupBuyPrice.Value = match.priceMatch;
                        doBuy(stockCode, this.lbStockName.Text, otcexchType);
                    }
                    else
                    {
                        btnbuyOp.Enabled = true;
                    }
                }
            }
        }

        private void btnbuyOp_Enter(object sender, EventArgs e)
        {
            dealBuyAndSellQuoteChange("buy");
        }

        private void nupBuyAmount_Enter(object sender, EventArgs e)
        {
            this.nupBuyAmount.Select(0, 10);
            dealBuyAndSellQuoteChange("buy");
        }
        /// <summary>
        /// 键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nupBuyAmount_KeyDown(object sender, KeyEventArgs e)
        {
            //回车键下单
            if (e.KeyCode == Keys.Return)
            {
                if (btnbuyOp.Enabled)
                {
                    btnbuyOp_Click(null, null);
                }
            }
            //是否全选的问题.暂用如下方法解决，如数字键则去掉全选状态
            else if (e.KeyValue >= (int)'0' && e.KeyValue <= (int)'9')
            {
                rb1b.Checked = false;
                rb2b.Checked = false;
                rb3b.Checked = false;
                rb4b.Checked = false;
            }
            //如上下键则改变采购数量
            else if (e.KeyCode == Keys.Up)
            {
                this.nupBuyAmount.Value = this.nupBuyAmount.Value + AddIns_Global_View.GlobalData.buyUnit;
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (this.nupBuyAmount.Value > 0)
                {
                    this.nupBuyAmount.Value = Math.Max(0m, this.nupBuyAmount.Value - AddIns_Global_View.GlobalData.buyUnit);
                }
            }
        }
        /// <summary>
        /// 采购数量控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nupBuyAmount_Leave(object sender, EventArgs e)
        {
            if (AddIns_Global_View.GlobalData.buyUnit == 0)
            {
                return;
            }
            else if (this.nupBuyAmount.Value % AddIns_Global_View.GlobalData.buyUnit != 0)
            {
                AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.GlobalData.buyAmountText + "必须是" + AddIns_Global_View.GlobalData.buyUnit + "的整数倍，请重新输入！");
            }
        }

        /// <summary>
        /// 采购价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nupBuyPrice_Enter(object sender, EventArgs e)
        {
            this.nupBuyPrice.Select(0, 10);
            dealBuyAndSellQuoteChange("buy");
        }
        private void nupBuyPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.nupBuyAmount.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.nupBuyPrice.Value = this.nupBuyPrice.Value + AddIns_Global_View.GlobalData.buyFloatnum;
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (this.nupBuyPrice.Value > 0)
                {
                    this.nupBuyPrice.Value = this.nupBuyPrice.Value - AddIns_Global_View.GlobalData.buyFloatnum;
                }
            }
        }
        private void nupBuyPrice_ValueChanged(object sender, EventArgs e)
        {
            if (nupBuyPrice.Value == 0)
            {
                return;
            }
            if (nupBuyPrice.Value != 0 && getStockText() != "")
            {
                doBuyAccountQuery(nupBuyPrice);
            }
        }

        #region 全部单击可买额
        private void hsButton2_Click(object sender, EventArgs e)
        {
            setRadioButton(null);
            if (tbMaxbuy.Text != "")
            {
                decimal max = Convert.ToDecimal(tbMaxbuy.Text);
                nupBuyAmount.Value = (decimal)Convert.ToInt32(max - max % AddIns_Global_View.GlobalData.buyUnit);
            }
        }
        #endregion
        /// <summary>
        /// 设置1/1 1/2 1/3 1/4 1/5置灰
        /// </summary>
        public void setRadioButton(Alnonex.Framework.HSControls.hsRadioButton button)
        {
            rb1b.Checked = false;
            rb2b.Checked = false;
            rb3b.Checked = false;
            rb4b.Checked = false;
            if (button != null)
            {
                button.Checked = true;
            }
        }
        /// <summary>
        /// 检验价格范围
        /// </summary>
        /// <param name="tradePrice"></param>
        /// <returns></returns>
        private bool jianYanPrice(decimal tradePrice)
        {
            string str = AddIns_Global_View.tradeBizUnity.getUpAndDownPrice(getStockText());
            string[] arr = str.Split(',');
            if (arr.Length >= 2 && !arr[0].Equals("0") && !arr[1].Equals("0"))
            {
                decimal upPrice = Convert.ToDecimal(arr[1]);
                decimal downPrice = Convert.ToDecimal(arr[0]);
                if (tradePrice < downPrice || tradePrice > upPrice)
                {
                    AddIns_Global_View.GlobalData.showTip("您输入的价格不在跌停到涨停[" + downPrice + "," + upPrice + "]之内，请重新输入！");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 设置买入价格
        /// </summary>
        /// <param name="dPrice"></param>
        public void setBuyPrice(decimal dPrice)
        {
            nupBuyPrice.Value = dPrice;
            this.nupBuyPrice.Focus();
        }
        /// <summary>
        /// 设置买入数量
        /// </summary>
        /// <param name="buyAccount"></param>
        public void setBuyAmount(object sender, decimal buyAccount)
        {
            if (tbMaxbuy.Text == "")
                return;
            this.setRadioButton(null);
            decimal max = Convert.ToDecimal(tbMaxbuy.Text);
            if (buyAccount >= max)
            {
                buyAccount = max;//按最大的可买量交易
            }
            nupBuyAmount.Value = buyAccount - buyAccount % AddIns_Global_View.GlobalData.buyUnit;
            (sender as Alnonex.Framework.HSControls.hsLabel).Focus();
            nupBuyAmount.Focus();
        }

        private void hsPanelAddBuy_Paint(object sender, PaintEventArgs e)
        {
            #region 边框线
            ControlPaint.DrawBorder(e.Graphics,
                                  this.hsPanelAddBuy.ClientRectangle,

                                  AddIns_Global_View.GlobalData.panelBorderColor,
                                  1,
                                  ButtonBorderStyle.Solid,

                                  AddIns_Global_View.GlobalData.panelBorderColor,
                                  1,
                                  ButtonBorderStyle.Solid,

                                  AddIns_Global_View.GlobalData.panelBorderColor,
                                  1,
                                  ButtonBorderStyle.Solid,

                                  AddIns_Global_View.GlobalData.panelBorderColor,
                                  1,
                                  ButtonBorderStyle.Solid);
            #endregion
        }

        private void chkAnonymous_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void chkAnonymous_Click(object sender, EventArgs e)
        {
            if (chkAnonymous.Checked)
            {
                AddIns_Global_View.GlobalData.isLstBuyAnonymous = "Y";
            }
            else
            {
                AddIns_Global_View.GlobalData.isLstBuyAnonymous = "N";
            }

        }

        public event EventHandler SendTradeInfo;
        public CheckBox ChkAnonymous
        {
            get { return chkAnonymous; }
            set { chkAnonymous = value; }
        }
        
        public hsLabel LbStockName
        {
            get { return lbStockName; }
            set { lbStockName = value; }
        }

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
            this.components = new System.ComponentModel.Container();
            this.hsPanelAddBuy = new Alnonex.Framework.HSControls.hsPanel();
            this.chkAnonymous = new System.Windows.Forms.CheckBox();
            this.btnLockStock = new Alnonex.Framework.HSControls.hsButton();
            this.cmbShenGouText = new Alnonex.Framework.HSControls.hsComboBox();
            this.hsLabel47 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel2 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsTextBox1 = new System.Windows.Forms.TextBox();
            this.hsLabel4 = new Alnonex.Framework.HSControls.hsLabel();
            this.rb4b = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabel5 = new Alnonex.Framework.HSControls.hsLabel();
            this.rb3b = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabel6 = new Alnonex.Framework.HSControls.hsLabel();
            this.rb2b = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabel7 = new Alnonex.Framework.HSControls.hsLabel();
            this.rb1b = new Alnonex.Framework.HSControls.hsRadioButton();
            this.btnbuyOp = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel10 = new Alnonex.Framework.HSControls.hsLabel();
            this.tbStockCode = new Alnonex.Framework.HSControls.hsComboBox();
            this.nupBuyAmount = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.lbStockName = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel9 = new Alnonex.Framework.HSControls.hsLabel();
            this.nupBuyPrice = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.hsButton2 = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel8 = new Alnonex.Framework.HSControls.hsLabel();
            this.tbMaxbuy = new Alnonex.Framework.HSControls.hsTextBox();
            this.tbAvailableFunds = new Alnonex.Framework.HSControls.hsTextBox();
            this.toolTipBase = new System.Windows.Forms.ToolTip(this.components);
            this.hsPanelAddBuy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShenGouText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStockCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBuyAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBuyPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelAddBuy
            // 
            this.hsPanelAddBuy.BackColor = System.Drawing.Color.White;
            this.hsPanelAddBuy.Controls.Add(this.chkAnonymous);
            this.hsPanelAddBuy.Controls.Add(this.btnLockStock);
            this.hsPanelAddBuy.Controls.Add(this.cmbShenGouText);
            this.hsPanelAddBuy.Controls.Add(this.hsLabel47);
            this.hsPanelAddBuy.Controls.Add(this.hsLabel2);
            this.hsPanelAddBuy.Controls.Add(this.hsTextBox1);
            this.hsPanelAddBuy.Controls.Add(this.hsLabel4);
            this.hsPanelAddBuy.Controls.Add(this.rb4b);
            this.hsPanelAddBuy.Controls.Add(this.hsLabel5);
            this.hsPanelAddBuy.Controls.Add(this.rb3b);
            this.hsPanelAddBuy.Controls.Add(this.hsLabel6);
            this.hsPanelAddBuy.Controls.Add(this.rb2b);
            this.hsPanelAddBuy.Controls.Add(this.hsLabel7);
            this.hsPanelAddBuy.Controls.Add(this.rb1b);
            this.hsPanelAddBuy.Controls.Add(this.btnbuyOp);
            this.hsPanelAddBuy.Controls.Add(this.hsLabel10);
            this.hsPanelAddBuy.Controls.Add(this.tbStockCode);
            this.hsPanelAddBuy.Controls.Add(this.nupBuyAmount);
            this.hsPanelAddBuy.Controls.Add(this.lbStockName);
            this.hsPanelAddBuy.Controls.Add(this.hsLabel9);
            this.hsPanelAddBuy.Controls.Add(this.nupBuyPrice);
            this.hsPanelAddBuy.Controls.Add(this.hsButton2);
            this.hsPanelAddBuy.Controls.Add(this.hsLabel8);
            this.hsPanelAddBuy.Controls.Add(this.tbMaxbuy);
            this.hsPanelAddBuy.Controls.Add(this.tbAvailableFunds);
            this.hsPanelAddBuy.CustomTheme = false;
            this.hsPanelAddBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelAddBuy.Location = new System.Drawing.Point(0, 0);
            this.hsPanelAddBuy.Name = "hsPanelAddBuy";
            this.hsPanelAddBuy.Size = new System.Drawing.Size(231, 227);
            this.hsPanelAddBuy.TabIndex = 107;
            this.hsPanelAddBuy.Paint += new System.Windows.Forms.PaintEventHandler(this.hsPanelAddBuy_Paint);
            // 
            // chkAnonymous
            // 
            this.chkAnonymous.AutoSize = true;
            this.chkAnonymous.ForeColor = System.Drawing.Color.Red;
            this.chkAnonymous.Location = new System.Drawing.Point(74, 184);
            this.chkAnonymous.Name = "chkAnonymous";
            this.chkAnonymous.Size = new System.Drawing.Size(48, 16);
            this.chkAnonymous.TabIndex = 107;
            this.chkAnonymous.Text = "匿名";
            this.chkAnonymous.UseVisualStyleBackColor = true;
            this.chkAnonymous.CheckedChanged += new System.EventHandler(this.chkAnonymous_CheckedChanged);
            this.chkAnonymous.Click += new System.EventHandler(this.chkAnonymous_Click);
            // 
            // btnLockStock
            // 
            this.btnLockStock.BackColor = System.Drawing.Color.White;
            this.btnLockStock.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.jiesuo1;
            this.btnLockStock.CustomTheme = false;
            this.btnLockStock.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLockStock.FlatAppearance.BorderSize = 0;
            this.btnLockStock.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnLockStock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnLockStock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLockStock.Location = new System.Drawing.Point(9, 34);
            this.btnLockStock.Name = "btnLockStock";
            this.btnLockStock.Size = new System.Drawing.Size(24, 23);
            this.btnLockStock.TabIndex = 106;
            this.btnLockStock.TabStop = false;
            this.btnLockStock.UseVisualStyleBackColor = false;
            this.btnLockStock.Click += new System.EventHandler(this.btnLockStock_Click);
            this.btnLockStock.MouseLeave += new System.EventHandler(this.btnLockStock_MouseLeave);
            this.btnLockStock.MouseHover += new System.EventHandler(this.btnLockStock_MouseHover);
            // 
            // cmbShenGouText
            // 
            this.cmbShenGouText.DefaultSelect = 0;
            this.cmbShenGouText.FormattingEnabled = true;
            this.cmbShenGouText.KeyName = "otc_code";
            this.cmbShenGouText.Location = new System.Drawing.Point(73, 36);
            this.cmbShenGouText.Name = "cmbShenGouText";
            this.cmbShenGouText.Size = new System.Drawing.Size(152, 20);
            this.cmbShenGouText.TabIndex = 1;
            this.cmbShenGouText.TabStop = false;
            this.cmbShenGouText.Visible = false;
            this.cmbShenGouText.VisibleColumnIndexs = "3";
            this.cmbShenGouText.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.cmbShenGouText_ValueChanged);
            this.cmbShenGouText.Enter += new System.EventHandler(this.cmbShenGouText_Enter);
            this.cmbShenGouText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbShenGouText_KeyDown);
            // 
            // hsLabel47
            // 
            this.hsLabel47.BackColor = System.Drawing.Color.White;
            this.hsLabel47.CustomTheme = false;
            this.hsLabel47.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.hsLabel47.ForeColor = System.Drawing.Color.Red;
            this.hsLabel47.Location = new System.Drawing.Point(5, 4);
            this.hsLabel47.Name = "hsLabel47";
            this.hsLabel47.Size = new System.Drawing.Size(127, 29);
            this.hsLabel47.TabIndex = 105;
            this.hsLabel47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel2
            // 
            this.hsLabel2.BackColor = System.Drawing.Color.White;
            this.hsLabel2.CustomTheme = false;
            this.hsLabel2.ForeColor = System.Drawing.Color.Red;
            this.hsLabel2.Location = new System.Drawing.Point(32, 36);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new System.Drawing.Size(35, 23);
            this.hsLabel2.TabIndex = 100;
            this.hsLabel2.Text = "代码:";
            this.hsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsTextBox1
            // 
            this.hsTextBox1.BackColor = System.Drawing.Color.White;
            this.hsTextBox1.Location = new System.Drawing.Point(73, 36);
            this.hsTextBox1.Name = "hsTextBox1";
            this.hsTextBox1.Size = new System.Drawing.Size(55, 21);
            this.hsTextBox1.TabIndex = 1;
            this.hsTextBox1.TextChanged += new System.EventHandler(this.hsTextBox1_TextChanged);
            this.hsTextBox1.Enter += new System.EventHandler(this.hsTextBox1_Enter);
            this.hsTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hsTextBox1_KeyDown);
            // 
            // hsLabel4
            // 
            this.hsLabel4.CustomTheme = false;
            this.hsLabel4.ForeColor = System.Drawing.Color.Red;
            this.hsLabel4.Location = new System.Drawing.Point(8, 61);
            this.hsLabel4.Name = "hsLabel4";
            this.hsLabel4.Size = new System.Drawing.Size(60, 23);
            this.hsLabel4.TabIndex = 101;
            this.hsLabel4.Text = "买入价格:";
            this.hsLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb4b
            // 
            this.rb4b.BackColor = System.Drawing.Color.White;
            this.rb4b.CustomTheme = false;
            this.rb4b.ForeColor = System.Drawing.Color.Red;
            this.rb4b.Location = new System.Drawing.Point(159, 133);
            this.rb4b.Name = "rb4b";
            this.rb4b.Size = new System.Drawing.Size(46, 24);
            this.rb4b.TabIndex = 23;
            this.rb4b.TabStop = true;
            this.rb4b.Text = "1/5";
            this.rb4b.UseVisualStyleBackColor = false;
            this.rb4b.Click += new System.EventHandler(this.rb4b_Click);
            // 
            // hsLabel5
            // 
            this.hsLabel5.CustomTheme = false;
            this.hsLabel5.ForeColor = System.Drawing.Color.Red;
            this.hsLabel5.Location = new System.Drawing.Point(8, 85);
            this.hsLabel5.Name = "hsLabel5";
            this.hsLabel5.Size = new System.Drawing.Size(60, 23);
            this.hsLabel5.TabIndex = 102;
            this.hsLabel5.Text = "可用资金:";
            this.hsLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb3b
            // 
            this.rb3b.BackColor = System.Drawing.Color.White;
            this.rb3b.CustomTheme = false;
            this.rb3b.ForeColor = System.Drawing.Color.Red;
            this.rb3b.Location = new System.Drawing.Point(109, 133);
            this.rb3b.Name = "rb3b";
            this.rb3b.Size = new System.Drawing.Size(44, 24);
            this.rb3b.TabIndex = 22;
            this.rb3b.TabStop = true;
            this.rb3b.Text = "1/4";
            this.rb3b.UseVisualStyleBackColor = false;
            this.rb3b.Click += new System.EventHandler(this.rb3b_Click);
            // 
            // hsLabel6
            // 
            this.hsLabel6.CustomTheme = false;
            this.hsLabel6.ForeColor = System.Drawing.Color.Red;
            this.hsLabel6.Location = new System.Drawing.Point(5, 109);
            this.hsLabel6.Name = "hsLabel6";
            this.hsLabel6.Size = new System.Drawing.Size(67, 23);
            this.hsLabel6.TabIndex = 103;
            this.hsLabel6.Text = "最大可购:";
            this.hsLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rb2b
            // 
            this.rb2b.BackColor = System.Drawing.Color.White;
            this.rb2b.CustomTheme = false;
            this.rb2b.ForeColor = System.Drawing.Color.Red;
            this.rb2b.Location = new System.Drawing.Point(58, 133);
            this.rb2b.Name = "rb2b";
            this.rb2b.Size = new System.Drawing.Size(45, 24);
            this.rb2b.TabIndex = 21;
            this.rb2b.TabStop = true;
            this.rb2b.Text = "1/3";
            this.rb2b.UseVisualStyleBackColor = false;
            this.rb2b.Click += new System.EventHandler(this.rb2b_Click);
            // 
            // hsLabel7
            // 
            this.hsLabel7.CustomTheme = false;
            this.hsLabel7.ForeColor = System.Drawing.Color.Red;
            this.hsLabel7.Location = new System.Drawing.Point(8, 160);
            this.hsLabel7.Name = "hsLabel7";
            this.hsLabel7.Size = new System.Drawing.Size(60, 23);
            this.hsLabel7.TabIndex = 104;
            this.hsLabel7.Text = "采购数量:";
            this.hsLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb1b
            // 
            this.rb1b.BackColor = System.Drawing.Color.White;
            this.rb1b.CustomTheme = false;
            this.rb1b.ForeColor = System.Drawing.Color.Red;
            this.rb1b.Location = new System.Drawing.Point(10, 133);
            this.rb1b.Name = "rb1b";
            this.rb1b.Size = new System.Drawing.Size(42, 24);
            this.rb1b.TabIndex = 20;
            this.rb1b.TabStop = true;
            this.rb1b.Text = "1/2";
            this.rb1b.UseVisualStyleBackColor = false;
            this.rb1b.Click += new System.EventHandler(this.rb1b_Click);
            // 
            // btnbuyOp
            // 
            this.btnbuyOp.BackColor = System.Drawing.Color.White;
            this.btnbuyOp.CustomTheme = false;
            this.btnbuyOp.ForeColor = System.Drawing.Color.Red;
            this.btnbuyOp.Location = new System.Drawing.Point(145, 201);
            this.btnbuyOp.Name = "btnbuyOp";
            this.btnbuyOp.Size = new System.Drawing.Size(61, 23);
            this.btnbuyOp.TabIndex = 4;
            this.btnbuyOp.Text = "下单";
            this.btnbuyOp.UseVisualStyleBackColor = false;
            this.btnbuyOp.Click += new System.EventHandler(this.btnbuyOp_Click);
            this.btnbuyOp.Enter += new System.EventHandler(this.btnbuyOp_Enter);
            // 
            // hsLabel10
            // 
            this.hsLabel10.CustomTheme = false;
            this.hsLabel10.ForeColor = System.Drawing.Color.Red;
            this.hsLabel10.Location = new System.Drawing.Point(206, 158);
            this.hsLabel10.Name = "hsLabel10";
            this.hsLabel10.Size = new System.Drawing.Size(20, 23);
            this.hsLabel10.TabIndex = 19;
            this.hsLabel10.Text = "股";
            this.hsLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbStockCode
            // 
            this.tbStockCode.CustomTheme = false;
            this.tbStockCode.DisabledComboBoxBackColor = System.Drawing.Color.White;
            this.tbStockCode.KeyName = "0";
            this.tbStockCode.Location = new System.Drawing.Point(73, 35);
            this.tbStockCode.Name = "tbStockCode";
            this.tbStockCode.Size = new System.Drawing.Size(58, 20);
            this.tbStockCode.TabIndex = 9;
            this.tbStockCode.Visible = false;
            this.tbStockCode.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.tbStockCode_ValueChanged);
            // 
            // nupBuyAmount
            // 
            this.nupBuyAmount.CustomTheme = false;
            this.nupBuyAmount.DisabledBackColor = System.Drawing.Color.White;
            this.nupBuyAmount.Location = new System.Drawing.Point(74, 160);
            this.nupBuyAmount.Name = "nupBuyAmount";
            this.nupBuyAmount.Size = new System.Drawing.Size(132, 21);
            this.nupBuyAmount.TabIndex = 3;
            this.nupBuyAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nupBuyAmount.Enter += new System.EventHandler(this.nupBuyAmount_Enter);
            this.nupBuyAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nupBuyAmount_KeyDown);
            this.nupBuyAmount.Leave += new System.EventHandler(this.nupBuyAmount_Leave);
            // 
            // lbStockName
            // 
            this.lbStockName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbStockName.Location = new System.Drawing.Point(129, 33);
            this.lbStockName.Name = "lbStockName";
            this.lbStockName.Size = new System.Drawing.Size(100, 26);
            this.lbStockName.TabIndex = 10;
            this.lbStockName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel9
            // 
            this.hsLabel9.CustomTheme = false;
            this.hsLabel9.ForeColor = System.Drawing.Color.Red;
            this.hsLabel9.Location = new System.Drawing.Point(206, 108);
            this.hsLabel9.Name = "hsLabel9";
            this.hsLabel9.Size = new System.Drawing.Size(20, 23);
            this.hsLabel9.TabIndex = 17;
            this.hsLabel9.Text = "股";
            this.hsLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nupBuyPrice
            // 
            this.nupBuyPrice.CustomTheme = false;
            this.nupBuyPrice.DecimalPlaces = 2;
            this.nupBuyPrice.DisabledBackColor = System.Drawing.Color.White;
            this.nupBuyPrice.Location = new System.Drawing.Point(73, 61);
            this.nupBuyPrice.Name = "nupBuyPrice";
            this.nupBuyPrice.Size = new System.Drawing.Size(132, 21);
            this.nupBuyPrice.TabIndex = 2;
            this.nupBuyPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nupBuyPrice.ValueChanged += new System.EventHandler(this.nupBuyPrice_ValueChanged);
            this.nupBuyPrice.Enter += new System.EventHandler(this.nupBuyPrice_Enter);
            this.nupBuyPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nupBuyPrice_KeyDown);
            // 
            // hsButton2
            // 
            this.hsButton2.BackColor = System.Drawing.Color.White;
            this.hsButton2.CustomTheme = false;
            this.hsButton2.ForeColor = System.Drawing.Color.Red;
            this.hsButton2.Location = new System.Drawing.Point(161, 108);
            this.hsButton2.Name = "hsButton2";
            this.hsButton2.Size = new System.Drawing.Size(44, 23);
            this.hsButton2.TabIndex = 16;
            this.hsButton2.Text = "全部";
            this.hsButton2.UseVisualStyleBackColor = false;
            this.hsButton2.Click += new System.EventHandler(this.hsButton2_Click);
            // 
            // hsLabel8
            // 
            this.hsLabel8.CustomTheme = false;
            this.hsLabel8.ForeColor = System.Drawing.Color.Red;
            this.hsLabel8.Location = new System.Drawing.Point(208, 85);
            this.hsLabel8.Name = "hsLabel8";
            this.hsLabel8.Size = new System.Drawing.Size(18, 23);
            this.hsLabel8.TabIndex = 13;
            this.hsLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMaxbuy
            // 
            this.tbMaxbuy.CustomTheme = false;
            this.tbMaxbuy.DisabledBackColor = System.Drawing.Color.White;
            this.tbMaxbuy.Enabled = false;
            this.tbMaxbuy.ForeColor = System.Drawing.SystemColors.Window;
            this.tbMaxbuy.Location = new System.Drawing.Point(73, 109);
            this.tbMaxbuy.Name = "tbMaxbuy";
            this.tbMaxbuy.ReadOnly = true;
            this.tbMaxbuy.Size = new System.Drawing.Size(88, 21);
            this.tbMaxbuy.TabIndex = 15;
            // 
            // tbAvailableFunds
            // 
            this.tbAvailableFunds.CustomTheme = false;
            this.tbAvailableFunds.DisabledBackColor = System.Drawing.Color.White;
            this.tbAvailableFunds.Enabled = false;
            this.tbAvailableFunds.ForeColor = System.Drawing.SystemColors.Window;
            this.tbAvailableFunds.Location = new System.Drawing.Point(73, 86);
            this.tbAvailableFunds.Name = "tbAvailableFunds";
            this.tbAvailableFunds.ReadOnly = true;
            this.tbAvailableFunds.Size = new System.Drawing.Size(132, 21);
            this.tbAvailableFunds.TabIndex = 14;
            // 
            // UCBuy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelAddBuy);
            this.Name = "UCBuy";
            this.Size = new System.Drawing.Size(231, 227);
            this.hsPanelAddBuy.ResumeLayout(false);
            this.hsPanelAddBuy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShenGouText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStockCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBuyAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBuyPrice)).EndInit();
            this.ResumeLayout(false);
        }

        private Alnonex.Framework.HSControls.hsPanel hsPanelAddBuy;
        private Alnonex.Framework.HSControls.hsButton btnLockStock;
        private Alnonex.Framework.HSControls.hsComboBox cmbShenGouText;
        private Alnonex.Framework.HSControls.hsLabel hsLabel47;
        private Alnonex.Framework.HSControls.hsLabel hsLabel2;
        private System.Windows.Forms.TextBox hsTextBox1;
        private Alnonex.Framework.HSControls.hsLabel hsLabel4;
        private Alnonex.Framework.HSControls.hsRadioButton rb4b;
        private Alnonex.Framework.HSControls.hsLabel hsLabel5;
        private Alnonex.Framework.HSControls.hsRadioButton rb3b;
        private Alnonex.Framework.HSControls.hsLabel hsLabel6;
        private Alnonex.Framework.HSControls.hsRadioButton rb2b;
        private Alnonex.Framework.HSControls.hsLabel hsLabel7;
        private Alnonex.Framework.HSControls.hsRadioButton rb1b;
        private Alnonex.Framework.HSControls.hsButton btnbuyOp;
        private Alnonex.Framework.HSControls.hsLabel hsLabel10;
        private Alnonex.Framework.HSControls.hsComboBox tbStockCode;
        private Alnonex.Framework.HSControls.hsNumericUpDown nupBuyAmount;
        private Alnonex.Framework.HSControls.hsLabel lbStockName;
        private Alnonex.Framework.HSControls.hsLabel hsLabel9;
        private Alnonex.Framework.HSControls.hsNumericUpDown nupBuyPrice;
        private Alnonex.Framework.HSControls.hsButton hsButton2;
        private Alnonex.Framework.HSControls.hsLabel hsLabel8;
        private Alnonex.Framework.HSControls.hsTextBox tbMaxbuy;
        private Alnonex.Framework.HSControls.hsTextBox tbAvailableFunds;
        private System.Windows.Forms.ToolTip toolTipBase;
        public System.Windows.Forms.CheckBox chkAnonymous;
    }
}
