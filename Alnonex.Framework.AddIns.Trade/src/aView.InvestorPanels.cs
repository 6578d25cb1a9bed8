/*
 * Computes fractional order amounts for the institutional buy and sell panels, and handles all
 * input on the institutional sell panel. Each ratio control first marks itself through
 * setBuyInvestorRadioButton or setSellInvestorRadioButton. It then sets the amount from the max
 * field divided by 5, 4, 3, 2 or 1, rounded down to the trading unit in GlobalData.buyUnit or
 * sellUnit. Entering a sell code stores the code's unit and price step in GlobalData and on the
 * numeric controls, and the Up/Down and leave handlers step and check by those values. The sell
 * button checks code, price, amount and sellable maximum before handing the order to
 * doInvestorSell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 机构买入面板（hsPanelInvestorBuy）的数量比例按钮，与机构卖出面板（hsPanelInvestorSell）的全部输入处理。
    /// 做法与 UCInvestorBuy / UCInverstorSell 里同名的处理相同，这里作用于 aView 自己的控件。
    /// </summary>
    public partial class aView : AddInPartBase
    {
        #region 数量比例
        /// <summary>
        /// 数量取最大可交易量的 1/divisor（divisor 为 1 即全部），向下取整到交易单位 unit；最大量为空时只清空数量。
        /// </summary>
        private static void setInvestorAmountPart(hsNumericUpDown amount, hsTextBox max, decimal divisor, decimal unit)
        {
            // Clearing first means an empty max field leaves the amount blank instead of keeping
            // the previous fraction.
            amount.Clear();
            if (max.Text != "")
            {
                // Convert.ToDecimal throws FormatException if the max text is not numeric.
                decimal temp = Convert.ToDecimal(max.Text) / divisor;
                // A unit of 0 skips rounding, because decimal % 0 throws. Example: max 1000,
                // divisor 3, unit 100 gives temp 333.33…, temp % 100 = 33.33…, so the amount is
                // 300.
                amount.Value = unit == 0 ? temp : temp - temp % unit;
            }
        }

        /// <summary>
        /// Buy ratio buttons 9 to 12 take a fifth, a quarter, a third and a half of
        /// tbInvestorBuyMax. The mark is set before the amount is written.
        /// </summary>
        private void hsRadioButton9_Click(object sender, EventArgs e)
        {
            setBuyInvestorRadioButton(hsRadioButton9);
            setInvestorAmountPart(nudInvestorBuyAmount, tbInvestorBuyMax, 5, GlobalData.buyUnit);
        }

        private void hsRadioButton10_Click(object sender, EventArgs e)
        {
            setBuyInvestorRadioButton(hsRadioButton10);
            setInvestorAmountPart(nudInvestorBuyAmount, tbInvestorBuyMax, 4, GlobalData.buyUnit);
        }

        private void hsRadioButton11_Click(object sender, EventArgs e)
        {
            setBuyInvestorRadioButton(hsRadioButton11);
            setInvestorAmountPart(nudInvestorBuyAmount, tbInvestorBuyMax, 3, GlobalData.buyUnit);
        }

        private void hsRadioButton12_Click(object sender, EventArgs e)
        {
            setBuyInvestorRadioButton(hsRadioButton12);
            setInvestorAmountPart(nudInvestorBuyAmount, tbInvestorBuyMax, 2, GlobalData.buyUnit);
        }

        /// <summary>买入“全部”</summary>
        private void hsButton6_Click(object sender, EventArgs e)
        {
            // "All" is a plain button rather than one of the radio group, so null is passed to the
            // mark setter.
            setBuyInvestorRadioButton(null);
            setInvestorAmountPart(nudInvestorBuyAmount, tbInvestorBuyMax, 1, GlobalData.buyUnit);
        }

        /// <summary>
        /// Sell ratio buttons 13 to 16 mirror the buy side, using tbInvestorSellMax and
        /// GlobalData.sellUnit.
        /// </summary>
        private void hsRadioButton13_Click(object sender, EventArgs e)
        {
            setSellInvestorRadioButton(hsRadioButton13);
            setInvestorAmountPart(nudInvestorSellAmount, tbInvestorSellMax, 5, GlobalData.sellUnit);
        }

        private void hsRadioButton14_Click(object sender, EventArgs e)
        {
            setSellInvestorRadioButton(hsRadioButton14);
            setInvestorAmountPart(nudInvestorSellAmount, tbInvestorSellMax, 4, GlobalData.sellUnit);
        }

        private void hsRadioButton15_Click(object sender, EventArgs e)
        {
            setSellInvestorRadioButton(hsRadioButton15);
            setInvestorAmountPart(nudInvestorSellAmount, tbInvestorSellMax, 3, GlobalData.sellUnit);
        }

        private void hsRadioButton16_Click(object sender, EventArgs e)
        {
            setSellInvestorRadioButton(hsRadioButton16);
            setInvestorAmountPart(nudInvestorSellAmount, tbInvestorSellMax, 2, GlobalData.sellUnit);
        }

        /// <summary>卖出“全部”</summary>
        private void hsButton7_Click(object sender, EventArgs e)
        {
            setSellInvestorRadioButton(null);
            setInvestorAmountPart(nudInvestorSellAmount, tbInvestorSellMax, 1, GlobalData.sellUnit);
        }
        #endregion

        #region 机构卖出
        /// <summary>
        /// 输入卖出代码：代码不存在时（以字母数字开头）打开键盘精灵，否则取名称、交易单位、价格档位并查询可卖数量。
        /// </summary>
        private void tbInvestorSellCode_TextChanged(object sender, EventArgs e)
        {
            if (tbInvestorSellCode.Text == "") return;
            if (!GlobalData.isExitStockFunc(tbInvestorSellCode.Text))
            {
                // A code not found is handled by its first character. An ASCII letter or digit
                // opens the keyboard helper seeded with the typed text; anything else blanks the
                // box.
                char first = tbInvestorSellCode.Text[0];
                if ((first >= '0' && first <= '9') || (first >= 'A' && first <= 'Z') || (first >= 'a' && first <= 'z'))
                {
                    KeyBoardForm keyBoardForm = new KeyBoardForm(tbInvestorSellCode.Text);
                    // Removing the handler before adding it guarantees this form carries exactly
                    // one subscription.
                    keyBoardForm.keyBoardSendCode -= new EventHandler(this.keyBoradSelect_InvestorSell);
                    keyBoardForm.keyBoardSendCode += new EventHandler(this.keyBoradSelect_InvestorSell);
                    keyBoardForm.StartPosition = FormStartPosition.Manual;
                    keyBoardForm.Size = new Size(140, 197);
                    // Example: a view of 1031×649 gives x = (1031−231)/2+73 = 473 and y =
                    // (649−249)/2+30 = 230.
                    keyBoardForm.Location = new Point((this.Width - 231) / 2 + 73, (this.Height - 249) / 2 + 30);
                    keyBoardForm.Show();
                }
                else
                {
                    tbInvestorSellCode.Text = "";
                }
                return;
            }
            // 换代码后先清掉上一个代码的可卖数量
            tbInvestorSellMax.Text = "";
            initSCOtherInfoBuy(getStockText(), "investorSell");
            getCCAmount(getStockText());
            reInitCodeInfo();
            lbInvestorSellName.Text = this.nameMostLeng(tradeBizUnity.getOtcName(getStockText()));
            // sellFloatnum 是价格档位
            GlobalData.sellUnit = tradeBizUnity.getBuyUnit(getStockText());
            this.nudInvestorSellAmount.Increment = GlobalData.sellUnit;
            GlobalData.sellFloatnum = tradeBizUnity.getFloatnum(getStockText());
            this.nudInvestorSellPrice.Increment = GlobalData.sellFloatnum;
        }

        /// <summary>键盘精灵选中代码：填入卖出代码框（null 清空）</summary>
        private void keyBoradSelect_InvestorSell(object obj, EventArgs e)
        {
            if (obj == null)
            {
                tbInvestorSellCode.Text = "";
            }
            else if (obj is string)
            {
                // Assigning the text raises TextChanged, so a picked code goes through the same
                // lookup as a typed one.
                tbInvestorSellCode.Text = (string)obj;
            }
        }

        private void tbInvestorSellCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to the next control by sending a Tab keystroke.
                SendKeys.Send("{Tab}");
            }
        }

        private void nudInvestorSellPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
            else if (e.KeyCode == Keys.Up)
            {
                nudInvestorSellPrice.Value += GlobalData.sellFloatnum;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Down is skipped once the price reaches zero. Up has no upper guard here.
                if (nudInvestorSellPrice.Value > 0)
                {
                    nudInvestorSellPrice.Value -= GlobalData.sellFloatnum;
                }
            }
        }

        private void nudInvestorSellPrice_Enter(object sender, EventArgs e)
        {
            // Selecting the first ten characters lets typing replace the current price.
            nudInvestorSellPrice.Select(0, 10);
        }

        private void nudInvestorSellAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (btnInvestorSell.Enabled)
                {
                    // Enter submits straight from the amount box, but only while the sell button
                    // is enabled.
                    btnInvestorSell_Click(null, null);
                }
            }
            else if (e.KeyValue >= 48 && e.KeyValue <= 57)
            {
                setSellInvestorRadioButton(null);
            }
            else if (e.KeyCode == Keys.Up)
            {
                nudInvestorSellAmount.Value += GlobalData.sellUnit;
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (nudInvestorSellAmount.Value > 0)
                {
                    // Clamping to Minimum keeps a partial step from going below it. Example:
                    // amount 50, unit 100, minimum 0 gives 0, not −50.
                    nudInvestorSellAmount.Value = Math.Max(nudInvestorSellAmount.Minimum, nudInvestorSellAmount.Value - GlobalData.sellUnit);
                }
            }
        }

        private void nudInvestorSellAmount_Enter(object sender, EventArgs e)
        {
            nudInvestorSellAmount.Focus();
            nudInvestorSellAmount.Select(0, 10);
        }

        /// <summary>离开数量框：须为交易单位的整数倍且不超过可卖数量（只提示，不改数量）</summary>
        private void nudInvestorSellAmount_Leave(object sender, EventArgs e)
        {
            // A zero unit returns before the modulo, which would throw on a decimal divide by
            // zero.
            if (GlobalData.sellUnit == 0)
            {
                return;
            }
            // Example: unit 100 and amount 250 leave a remainder of 50, so the tip is shown and
            // the max check is skipped.
            if (nudInvestorSellAmount.Value % GlobalData.sellUnit != 0)
            {
                showTip(GlobalData.sellAmountText + "必须是" + GlobalData.sellUnit + "的整数倍，请重新输入！");
                return;
            }
            // An empty max counts as 0, so any positive amount triggers the second tip.
            decimal maxValue = tbInvestorSellMax.Text != "" ? Convert.ToDecimal(tbInvestorSellMax.Text) : 0;
            if (nudInvestorSellAmount.Value > maxValue)
            {
                showTip(GlobalData.sellAmountText + "必须小于等于" + GlobalData.maxSellAmountText + "，请重新输入！");
            }
        }

        /// <summary>机构卖出：校验代码、价格、数量与可卖数量后下单（doInvestorSell 内确认并发送）</summary>
        private void btnInvestorSell_Click(object sender, EventArgs e)
        {
            // The button is disabled first so a second click or Enter cannot submit while
            // validating. Every early return below re-enables it.
            btnInvestorSell.Enabled = false;
            if (getStockText() == "")
            {
                showTip(string.Format("请输入要卖出的{0}代码！", GlobalData.productName));
                btnInvestorSell.Enabled = true;
                return;
            }
            if (nudInvestorSellPrice.Value == 0)
            {
                showTip(GlobalData.sellPriceText + "不能为0，请重新输入！");
                btnInvestorSell.Enabled = true;
                return;
            }
            if (nudInvestorSellAmount.Value == 0)
            {
                showTip(GlobalData.sellAmountText + "不能为0，请重新输入！");
                btnInvestorSell.Enabled = true;
                return;
            }
            // Only an empty max or the literal text "0" is caught here. Other zero spellings reach
            // the comparison below.
            if (tbInvestorSellMax.Text == "" || tbInvestorSellMax.Text == "0")
            {
                showTip(GlobalData.maxSellAmountText + "数量为0，不能下单！");
                btnInvestorSell.Enabled = true;
                return;
            }
            if (nudInvestorSellAmount.Value > Convert.ToDecimal(tbInvestorSellMax.Text))
            {
                showTip(GlobalData.sellAmountText + "不能大于" + GlobalData.maxSellAmountText + "，请重新输入！");
                btnInvestorSell.Enabled = true;
                return;
            }
            // The finally block re-enables the button even if doInvestorSell throws.
            try
            {
                doInvestorSell(getStockText(), lbInvestorSellName.Text, nudInvestorSellAmount.Value, nudInvestorSellPrice.Value);
            }
            finally
            {
                btnInvestorSell.Enabled = true;
            }
        }
        #endregion
    }
}
