/*
 * A buy-order entry control: entering a six-character code fills the name, quantity step and price
 * step from tradeBizUnity, and syncs other views through host-supplied delegates. A nonzero price
 * change asks the host, via buyAccountQuery, to refresh the available funds and maximum buyable
 * amount. The fraction buttons and the all button fill the quantity from the maximum, rounded down
 * to a whole buy unit, and the order button validates the inputs before passing them to
 * doInvestorBuy. The handlers share the static GlobalData.buyUnit and GlobalData.buyFloatnum,
 * which are only refreshed when a full code is entered.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class UCInvestorBuy : UserControl
    {

        #region 委托
        /// <summary>
        /// The host must assign these before the user interacts, because every handler invokes them
        /// without a null check and a missing one throws.
        /// </summary>
        public buyAccountQueryDelegate buyAccountQuery;
        public doInvestorBuyDelegate doInvestorBuy;
        public GetStockTextDelegate getStockText;
        public useKeyBoardInvestorDelegate useKeyBoardInvestor;
        public InitSCOtherInfoBuyDelegate initSCOtherInfoBuy;
        public ReInitCodeInfoDelegate reInitCodeInfo;

        #endregion

        #region 构造函数
        public UCInvestorBuy()
        {
            InitializeComponent();

            // Runs after InitializeComponent, since the labels exist only from then on; the texts
            // come from GlobalData, so the captions follow the configured product wording.
            hsLabel65.Text = string.Format("{0}代码:", GlobalData.productName);
            hsLabel12.Text = GlobalData.amountUnit;
            hsLabel11.Text = GlobalData.amountUnit;
            hsLabel13.Text = GlobalData.priceUnit;
            hsLabel15.Text = GlobalData.buyAmountText;

        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 打开输入法并选择
        /// </summary>
        private void tbInvestorBuyCode_TextChanged(object sender, EventArgs e)
        {

            // A complete code is exactly six characters; the code itself is read back through
            // getStockText rather than from the text box.
            if (tbInvestorBuyCode.Text.Length == 6)    //完成输入
            {
                //首先同步SC窗口
                initSCOtherInfoBuy(getStockText(), "investorBuy");
                reInitCodeInfo();
                lbInvestorBuyName.Text = nameMostLeng(tradeBizUnity.getOtcName(getStockText()));
                GlobalData.buyUnit = tradeBizUnity.getBuyUnit(getStockText());
                // Up and Down in the quantity and price boxes step by these GlobalData values, so
                // they hold the units of the last complete code.
                nudInvestorBuyAmount.Increment = GlobalData.buyUnit;
                GlobalData.buyFloatnum = tradeBizUnity.getFloatnum(getStockText());
                nudInvestorBuyPrice.Increment = GlobalData.buyFloatnum;
            }
            // A partial code of one to five characters is passed on for keyboard lookup only if
            // its first character is an ASCII digit or letter (codes 48–57, 65–90, 97–122);
            // otherwise the box is cleared.
            if (tbInvestorBuyCode.Text.Length > 0 && tbInvestorBuyCode.Text.Length < 6)//如果输入了代码
            {
                if ((int)tbInvestorBuyCode.Text.ToCharArray()[0] > 47 && (int)tbInvestorBuyCode.Text.ToCharArray()[0] < 58
                    || (int)tbInvestorBuyCode.Text.ToCharArray()[0] > 64 && (int)tbInvestorBuyCode.Text.ToCharArray()[0] < 91
                    || (int)tbInvestorBuyCode.Text.ToCharArray()[0] > 96 && (int)tbInvestorBuyCode.Text.ToCharArray()[0] < 123) //如果输入了正确的值
                {
                    useKeyBoardInvestor(tbInvestorBuyCode.Text);
                }
                else
                {
                    // Clearing raises TextChanged again with length zero, which matches neither
                    // branch and ends there.
                    tbInvestorBuyCode.Text = "";
                }
            }
        }

        /// <summary>
        /// Returns the name unchanged if it fits the label width at the label's font; otherwise it
        /// returns the first five characters followed by an ellipsis.
        /// </summary>
        private string nameMostLeng(string name)
        {
            Graphics g = this.CreateGraphics();

            if (g.MeasureString(name, lbInvestorBuyName.Font).Width > lbInvestorBuyName.Width)//名字长度
            {
                return name.Substring(0, 5) + "...";
            }
            else
            {
                return name;
            }

        }

        private void tbInvestorBuyCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus to the next control, so the code, price and quantity can be
                // filled from the keyboard alone.
                SendKeys.Send("{Tab}");
            }
        }

        private void hsRadioButton9_Click(object sender, EventArgs e)
        {
            setBuyInvestorRadioButton(hsRadioButton9);
            nudInvestorBuyAmount.Clear();
            if (tbInvestorBuyMax.Text != "")
            {
                // Example: a maximum of 1000 with a buy unit of 100 gives 200, and 200 % 100 is 0,
                // so the quantity is 200; the other fraction buttons follow the same rounding with
                // their own divisor.
                decimal tempAmount = Convert.ToDecimal(tbInvestorBuyMax.Text) / 5;
                nudInvestorBuyAmount.Value = tempAmount - tempAmount % GlobalData.buyUnit;
            }
        }

        private void hsRadioButton10_Click(object sender, EventArgs e)
        {
            setBuyInvestorRadioButton(hsRadioButton10);
            nudInvestorBuyAmount.Clear();
            if (tbInvestorBuyMax.Text != "")
            {
                decimal tempAmount = Convert.ToDecimal(tbInvestorBuyMax.Text) / 4;
                nudInvestorBuyAmount.Value = tempAmount - tempAmount % GlobalData.buyUnit;
            }
        }

        private void hsRadioButton11_Click(object sender, EventArgs e)
        {
            setBuyInvestorRadioButton(hsRadioButton11);
            nudInvestorBuyAmount.Clear();
            if (tbInvestorBuyMax.Text != "")
            {
                decimal tempAmount = Convert.ToDecimal(tbInvestorBuyMax.Text) / 3;
                // Example: a maximum of 1000 gives 333.33…, the remainder modulo 100 is 33.33…, so
                // the quantity becomes 300, the largest whole buy unit below one third.
                nudInvestorBuyAmount.Value = tempAmount - tempAmount % GlobalData.buyUnit;
            }
        }

        private void hsRadioButton12_Click(object sender, EventArgs e)
        {
            setBuyInvestorRadioButton(hsRadioButton12);
            nudInvestorBuyAmount.Clear();
            if (tbInvestorBuyMax.Text != "")
            {
                decimal tempAmount = Convert.ToDecimal(tbInvestorBuyMax.Text) / 2;
                nudInvestorBuyAmount.Value = tempAmount - tempAmount % GlobalData.buyUnit;
            }
        }
        private void nudInvestorBuyAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (btnInvestorBuy.Enabled)
                {
                    // Enter submits through the same handler as the button, but only while the
                    // button is enabled, so it cannot send a second order while one is in
                    // progress.
                    btnInvestorBuy_Click(null, null);
                }
            }
            else if (e.KeyValue >= 48 && e.KeyValue <= 57)//输入了数字
            {
                // Typing a digit means a hand-entered quantity, so every fraction button is
                // unchecked.
                setBuyInvestorRadioButton(null);
            }
            else if (e.KeyCode == Keys.Up)
            {
                nudInvestorBuyAmount.Value = nudInvestorBuyAmount.Value + GlobalData.buyUnit;
                return;

            }
            else if (e.KeyCode == Keys.Down)
            {
                // The check requires at least one whole unit, so the value is never reduced past
                // zero.
                if (nudInvestorBuyAmount.Value > 0 && nudInvestorBuyAmount.Value >= GlobalData.buyUnit)
                {
                    nudInvestorBuyAmount.Value = nudInvestorBuyAmount.Value - GlobalData.buyUnit;
                }
                return;
            }
        }

        private void nudInvestorBuyAmount_Leave(object sender, EventArgs e)
        {
            if (GlobalData.buyUnit == 0)
            {
                return;
            }

            // Only warns; the value is left as entered, and the order button does not repeat this
            // check.
            if (nudInvestorBuyAmount.Value % GlobalData.buyUnit != 0)
            {
                GlobalData.showTip(GlobalData.buyAmountText + "必须是" + GlobalData.buyUnit + "的整数倍，请重新输入！");
            }
        }

        private void hsButton6_Click(object sender, EventArgs e)
        {
            setBuyInvestorRadioButton(null);
            nudInvestorBuyAmount.Clear();
            if (tbInvestorBuyMax.Text != "")
            {
                decimal tempAmount = Convert.ToDecimal(tbInvestorBuyMax.Text);
                // Same rounding with no division: a maximum of 1250 with a buy unit of 100 gives
                // 1200.
                nudInvestorBuyAmount.Value = tempAmount - tempAmount % GlobalData.buyUnit;
            }
        }

        private void nudInvestorBuyPrice_Enter(object sender, EventArgs e)
        {
            // Selects the displayed text so that typing a new price replaces the old one.
            nudInvestorBuyPrice.Select(0, 10);
        }

        private void nudInvestorBuyPrice_KeyDown(object sender, KeyEventArgs e)//回车 前进，上下键加价、减价
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                nudInvestorBuyPrice.Value = nudInvestorBuyPrice.Value + GlobalData.buyFloatnum;
                return;

            }
            if (e.KeyCode == Keys.Down)
            {
                // Steps down only while the price is positive; a price of zero stays unchanged.
                if (nudInvestorBuyPrice.Value > 0)
                {
                    nudInvestorBuyPrice.Value = nudInvestorBuyPrice.Value - GlobalData.buyFloatnum;
                }
                return;
            }
        }

        private void nudInvestorBuyPrice_ValueChanged(object sender, EventArgs e)
        {
            try//避免无意义的改变
            {
                // Zero is the initial value and the value shown when no price is set, so no
                // account query is made for it.
                if (nudInvestorBuyPrice.Value == 0)//价格为0返回
                {
                    return;
                }
                if (nudInvestorBuyPrice.Value != 0 && getStockText() != "")//代码不为空
                {
                    string stockCode = getStockText();
                    // The code, the literal "0B0" and the new price go to the host; any exception
                    // from the query is swallowed below so that a price edit never shows an error.
                    buyAccountQuery(stockCode, "0B0", nudInvestorBuyPrice.Value);//价格变化，重新请求可买最大值与可用资金
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnInvestorBuy_Click(object sender, EventArgs e)
        {
            // The button is disabled first so repeated clicks cannot queue duplicate orders; every
            // failed check below enables it again before returning.
            btnInvestorBuy.Enabled = false;
            if (getStockText() == "")//判断代码为空
            {
                GlobalData.showTip(string.Format("请输入要买入的{0}代码！", GlobalData.productName));
                btnInvestorBuy.Enabled = true;
                return;
            }
            if (nudInvestorBuyPrice.Value == 0)//判断价格为0
            {
                GlobalData.showTip(GlobalData.buyPriceText + "不能为0，请重新输入！");
                btnInvestorBuy.Enabled = true;
                return;
            }
            if (nudInvestorBuyAmount.Value == 0)//判断数量为0
            {
                GlobalData.showTip(GlobalData.buyAmountText + "不能为0，请重新输入！");
                btnInvestorBuy.Enabled = true;
                return;
            }
            if (tbInvestorBuyMax.Text == "" || tbInvestorBuyMax.Text == "0")//判断最大可买数量为0
            {
                GlobalData.showTip(GlobalData.maxBuyAmountText + "数量为0，不能下单！");
                btnInvestorBuy.Enabled = true;
                return;
            }
            // The maximum was shown as text, so it is parsed here; an empty or "0" value has
            // already been rejected above.
            decimal maxBuy = 0;
            if (tbInvestorBuyMax.Text != "")
            {
                maxBuy = Convert.ToDecimal(tbInvestorBuyMax.Text);
            }
            if (nudInvestorBuyAmount.Value > maxBuy)//不能大于最大可买
            {
                GlobalData.showTip(GlobalData.buyAmountText + "不能大于" + GlobalData.maxBuyAmountText + "，请重新输入！");
                btnInvestorBuy.Enabled = true;
                return;
            }
            else//只有这种情况才下单
            {
                try
                {
                    string tempStockCode = getStockText();
                    string tempStockName = lbInvestorBuyName.Text;
                    decimal tempDoCount = nudInvestorBuyAmount.Value;
                    decimal tempDoPrice = nudInvestorBuyPrice.Value;
                    // On success the button stays disabled here; if the host's order call throws,
                    // the message is shown and the button is enabled again.
                    doInvestorBuy(tempStockCode, tempDoCount, tempDoPrice);   //调买入
                }
                catch (Exception ex)
                {
                    GlobalData.showTip("下单失败：" + ex.Message);
                    btnInvestorBuy.Enabled = true;
                    return;
                }
            }

        }

        /// <summary>
        /// 按键精灵传来的字符串接收处
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void keyBoradSelect_TextChanged1(object sender, EventArgs e)
        {
            // The sender carries the text from the keyboard helper rather than a control: null
            // clears the code box, and a string replaces its text and runs the code-entry handler.
            if (sender == null)
            {
                tbInvestorBuyCode.Text = "";
            }
            else if (sender is string)
            {
                String str = (string)sender; //接收按键精灵传来的值 

                tbInvestorBuyCode.Text = str;
            }
        }
        #endregion

        #region 初始化时候，按键精灵使用 等 辅助方法

        /// <summary>
        /// Unchecks every fraction button and then checks the one given; passing null leaves them
        /// all unchecked.
        /// </summary>
        private void setBuyInvestorRadioButton(Alnonex.Framework.HSControls.hsRadioButton button)
        {
            hsRadioButton9.Checked = false;
            hsRadioButton10.Checked = false;
            hsRadioButton11.Checked = false;
            hsRadioButton12.Checked = false;
            if (button != null)
            {
                button.Checked = true;
            }
        }
        #endregion

    }
}
