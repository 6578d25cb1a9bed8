/*
 * Drives a deposit form whose outside work runs through public delegates: the host assigns them,
 * calls clearInPanel to reset the form and choose between the input group and the payee-details
 * panel, and may call changeInPanel to show the bank and password fields. Choosing a bank fills
 * the payee labels, decides whether submission is allowed or an outside page or tip appears
 * instead, and sets isNeedCheckNo, which also toggles the check-code row. The typed apply amount
 * is converted through the global exchange rate into the disabled tbInAmount, whose text is what
 * validation, submission and the code request use. Submitting either shows a payment URL in the
 * system browser or the embedded WebBrowser, or confirms and passes the fields to
 * PaymentInOperateBF.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    public partial class UCBankToEx : UserControl
    {
        /// <summary>
        /// Host-supplied callbacks; PaymentQuery, IsOKInMoney, showExWeb, bankTip and
        /// PaymentInOperateBF are invoked without a null check, while sendMobileCode is checked
        /// before use.
        /// </summary>
        public PaymentInOperateBFDelegate PaymentInOperateBF;
        public PaymentQueryDelegate PaymentQuery;
        public IsOKInMoneyDelegate IsOKInMoney;
        public ShowExWebDelegate showExWeb;
        public MobileCodeDelegate sendMobileCode;
        public BankTip bankTip;

        /// <summary>
        /// Set by cmbInBankName_ValueChanged when the chosen bank's trade_bank_no is in
        /// GlobalData.chenkCodeBankNo; read by btnInOpr_Click to require a check code.
        /// </summary>
        private bool isNeedCheckNo = false;
        public UCBankToEx()
        {
            InitializeComponent();
        }
        #region 基本操作
        /// <summary>
        /// 表格列格式化显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPaymentQueryView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Each branch swaps the raw cell value for text built by a global helper; columns not
            // listed keep the grid's default text.
            if (e.Column.FieldName == "remark")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealRemark(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "entrust_time")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "money_type")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getEnMoneyType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "bktrans_status")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getInOrOutbktransStatus(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "occur_balance")
            {
                // An empty balance keeps the default text and avoids Convert.ToDecimal failing on
                // "".
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    // This stripped text is overwritten by the next line, which formats the value
                    // with its "¥" trimmed and two decimals, e.g. "¥12.5" shows as "12.50".
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText  =   string.Format(@"{0:0.00}",Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥'))).ToString();
            }
        }
        private void btnInQuery_Click(object sender, EventArgs e)
        {
            decimal startDate = 0;
            decimal endDate = 0;
            // Dates become yyyyMMdd numbers so a numeric comparison follows calendar order, e.g.
            // 20190710 > 20190709 blocks a start of July 10 with an end of July 9.
            if (!dtpInStartDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                startDate = Convert.ToDecimal(dtpInStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!dtpInEndDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                endDate = Convert.ToDecimal(dtpInEndDate.Value.ToString("yyyyMMdd"));
            }
            if (startDate > endDate)
            {
                AddIns_Global_View.GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
            }
            else PaymentQuery();
        }
        #endregion

        #region 银行转账外部网页
        /// <summary>
        /// Returns the form to its starting state: the input panel is shown, the web panel hidden,
        /// and every entry field, payee label and button state reset.
        /// </summary>
        public void clearInPanel()
        {

            if (cmbInBankName.Items.Count > 0) cmbInBankName.Clear();
            if (cmbInMoneyType.Items.Count > 0) cmbInMoneyType.Clear();
            tbInApplyAmount.Text = "";
            tbInAmount.Text = "";
            tbInFundPassword.Text = "";
            lbInAssetext.Text = "";
            hsButton1.Enabled = true;
            hsTextBox1.Text = "";
            dtpInStartDate.Clear();
            dtpInEndDate.Clear();
            btnInOpr.Enabled = true;
            btnInQuery.Enabled = true;

            hsLabel54.Visible = false;
            hsLabel53.Visible = false;
            PanelBankToExWeb.Visible = false;
            PanelBankToEx.Visible = true;
            lbBankName.Text = "";
            lbBankAccount.Text = "";
            lbAccountName.Text = "";
            hsLabel5.Text = "";

            // isQDpay chooses which left-hand panel shows: the payee-account details (panel1) or
            // the input group with the submit button (hsPanel22).
            if (AddIns_Global_View.GlobalData.isQDpay)
            {
                hsPanel22.Visible = false;
                panel1.Visible = true;
            }
            else
            {
                hsPanel22.Visible = true;
                panel1.Visible = false;
            }
        }

        private void cmbInBankName_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            string bankNo = cmbInBankName.GetValueToString("bank_no");
            string bankName = "";
            string accountNo = "";
            string realName = "";
            // The cast assumes the combo is bound to a DataTable; each payee column is read only
            // if that table has it, so a missing column leaves its label empty.
            DataTable dt = (DataTable)cmbInBankName.DataSource;
            if (dt.Columns.Contains("payee_bank_name"))
            {
                bankName = cmbInBankName.GetValueToString("payee_bank_name");
            }
            if (dt.Columns.Contains("remark"))
            {
                 accountNo = cmbInBankName.GetValueToString("remark");
            }
            if (dt.Columns.Contains("real_name"))
            {
                 realName = cmbInBankName.GetValueToString("real_name");
            }
            lbBankName.Text = bankName;
            lbBankAccount.Text = accountNo;
            lbAccountName.Text = realName;
            // hsLabel5 sits below the hint that names the payee, so it repeats the account
            // holder's name.
            hsLabel5.Text = realName;

            // When the chosen bank equals GlobalData.BankNo, deposits through this form are
            // disabled and either the static tip panel or an outside route is offered; any other
            // bank re-enables submit.
            if (AddIns_Global_View.GlobalData.BankNo != "" && bankNo.Equals(AddIns_Global_View.GlobalData.BankNo))
            {
                if (AddIns_Global_View.GlobalData.isBYTipPanel)
                {
                    hsPanel34.Visible = false;
                    hsPanel84.Visible = true;
                    btnInOpr.Enabled = false;
                    hsLabel54.Visible = false;
                    hsLabel53.Visible = false;
                }
                else
                {
                    hsPanel34.Visible = true;
                    hsPanel84.Visible = false;
                    btnInOpr.Enabled = false;
                    if (AddIns_Global_View.GlobalData.OutSideBankToEx != "")
                    {
                        if (!AddIns_Global_View.GlobalData.BankToExURLTipWay)
                        {
                            hsLabel54.Visible = true;
                            hsLabel53.Visible = true;
                            hsLabel54.Text = AddIns_Global_View.GlobalData.BankToExURLTipLocal;
                            // Opens the configured outside page through the shell's default
                            // handler; the other branch leaves that to the host's bankTip callback
                            // instead.
                            System.Diagnostics.Process.Start(AddIns_Global_View.GlobalData.OutSideBankToEx);
                        }
                        else
                        {
                            hsLabel54.Visible = true;
                            hsLabel53.Visible = true;
                            hsLabel54.Text = AddIns_Global_View.GlobalData.BankToExURLTipLocal;
                            bankTip();
                        }
                    }
                }
            }
            else
            {
                hsPanel34.Visible = true;
                hsPanel84.Visible = false;

                btnInOpr.Enabled = true;
            }
            //验证码
            try
            {
                string tradeBankNo = cmbInBankName.GetValueToString("trade_bank_no");
                if(AddIns_Global_View.GlobalData.chenkCodeBankNo!=null &&
                    AddIns_Global_View.GlobalData.chenkCodeBankNo.Count > 0 &&
                    AddIns_Global_View.GlobalData.chenkCodeBankNo.Contains(tradeBankNo))
                {
                    // changeCheckCode(true) runs after the branch above, so it hides hsLabel53 and
                    // hsLabel54 again even if that branch just showed them.
                    isNeedCheckNo = true;
                    hsButton1.Enabled = true;
                    changeCheckCode(true);
                }
                else
                {
                    isNeedCheckNo = false;
                    changeCheckCode(false);
                }
            }
            catch
            {
            }
        }

        private void cmbInBankName_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                // Enter acts like Tab, moving focus to the next field; the money-type and password
                // handlers below do the same.
                SendKeys.Send("{Tab}");
            }
        }

        private void cmbInMoneyType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void btnInOpr_Click(object sender, EventArgs e)
        {
            // Disabled first so a second click cannot start another submission; every early return
            // below re-enables it.
            btnInOpr.Enabled = false;
            if (cmbInBankName.GetValueToString("bank_no_name").Equals(""))
            {
                AddIns_Global_View.GlobalData.showTip("银行名称不能为空，请重新输入！");
                btnInOpr.Enabled = true;
                return;
            }
            if (cmbInMoneyType.GetValueToString("money_type").Equals(""))
            {
                AddIns_Global_View.GlobalData.showTip("交易币种不能为空，请重新输入！");
                btnInOpr.Enabled = true;
                return;
            }
            // A fund password is required only for the direct path; when ThreePayInURL is set,
            // payment goes through a web page instead.
            if (AddIns_Global_View.GlobalData.ThreePayInURL == "")
            {
                if (tbInFundPassword.Text.Equals(""))
                {
                    AddIns_Global_View.GlobalData.showTip("支付密码不能为空，请重新输入！");
                    btnInOpr.Enabled = true;
                    return;
                }
            }
            if (tbInAmount.Text.Equals(""))
            {
                AddIns_Global_View.GlobalData.showTip("入金金额不能为空，请重新输入！");
                btnInOpr.Enabled = true;
                return;
            }
            // tbInAmount holds the amount derived from the apply amount, so this is the converted
            // figure, not what the user typed.
            decimal dInAmount = Convert.ToDecimal(tbInAmount.Text);
            if (dInAmount <= 0)
            {
                AddIns_Global_View.GlobalData.showTip("入金金额不能为0，请重新输入！");
                btnInOpr.Enabled = true;
                return;
            }
            //验证码
            if (isNeedCheckNo) 
            {
                if (hsTextBox1.Text == "")
                {
                    AddIns_Global_View.GlobalData.showTip("校验码不能为空，请重新输入！");
                    btnInOpr.Enabled = true;
                    return;
                }
            }
                       

            try
            {
                if (AddIns_Global_View.GlobalData.ThreePayInURL != "")
                {
                    string payType = cmbInBankName.GetValueToString("bank_no");
                    // IsOKInMoney must be assigned by the host; a null delegate throws here and
                    // the catch block re-enables the button and shows the error.
                    bool oGInMoney= IsOKInMoney(payType);
                    if (!oGInMoney)
                    {
                        btnInOpr.Enabled = true;
                        // The time-window tip is shown only when GlobalData.isTip is false.
                        if (!AddIns_Global_View.GlobalData.isTip)
                        {
                            AddIns_Global_View.GlobalData.showTip("该时间不允许入金操作！");
                        }
                        return;
                    }
                    // URLShowWay picks the system browser (showExWebLLQ) over the embedded
                    // WebBrowser panel.
                    if (AddIns_Global_View.GlobalData.URLShowWay)
                    {
                        string urlLLQ = AddIns_Global_View.tradeBizUnity.getOutOrInMoneyURLLLQ(Convert.ToDecimal(tbInAmount.Text), cmbInBankName.GetValueToString("bank_account"));
                        showExWebLLQ(urlLLQ);
                    }
                    else
                    {
                        string url = AddIns_Global_View.tradeBizUnity.getOutOrInMoneyURL(Convert.ToDecimal(tbInAmount.Text), cmbInBankName.GetValueToString("bank_account"),
                        AddIns_Global_View.GlobalData.accountID, AddIns_Global_View.GlobalData.accountPhone);
                        // A 19-digit stamp such as 2019071013435041300 makes each generated URL
                        // different.
                        string strTime = string.Format("{0:yyyyMMddHHmmssfffff}", System.DateTime.Now);
                        url += "&time=" + strTime;
                        PanelBankToExWeb.Visible = true;
                        PanelBankToEx.Visible = false;
                        showExWeb(url);
                    }
                    btnInOpr.Enabled = true;
                    return;
                }
                string cfmMsg = "银行名称：" + cmbInBankName.GetValueToString("bank_name") + "\n";
                cfmMsg += "交易币种：" + cmbInMoneyType.GetValueToString("money_name") + "\n";
                cfmMsg += "入金金额：" + tbInAmount.Text + "(元)\n";
                cfmMsg += "\n\n确定要入金吗？";
                if (MessageUtility.ShowTipsYesNo(cfmMsg) == DialogResult.Yes)
                {
                    // Marks the pending operation as a deposit before the host callback runs; "1"
                    // is the direction code passed for deposits.
                    AddIns_Global_View.GlobalData.payMentTrade = "in";
                    PaymentInOperateBF(cmbInBankName.GetValueToString("bank_no"),
                        cmbInMoneyType.GetValueToString("money_type"),
                        Convert.ToDecimal(tbInAmount.Text),
                        "1",  //入金
                        tbInFundPassword.Text);
                }
                //清空入金输入项
                tbInAmount.Text = "";
                // The inputs are cleared whether or not the user confirmed in the dialog.
                tbInApplyAmount.Text = "";
                hsTextBox1.Text = "";
                tbInFundPassword.Text = "";
                btnInOpr.Enabled = true;
            }
            catch (System.Exception ex)
            {
                btnInOpr.Enabled = true;
                AddIns_Global_View.GlobalData.showTip("入金操作失败：" + ex.Message);
                return;
            }
        }

        private void tbInFundPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void tbInApplyAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the apply-amount box submits directly, calling the click handler with
                // null arguments, which it does not read.
                this.btnInOpr_Click(null, null);
            }
        }

        private void tbInApplyAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            int sI = e.KeyChar;
            // Enter submits from KeyDown only; here it is swallowed by the filter below.
            // Allows only digits 0-9 (48-57), backspace (8) and the dot (46); every other key is
            // swallowed here.
            if (((sI < 48) || (sI > 57)) && (sI != 8) && (sI != 46))
            {
                e.Handled = true;
                return;
            }
            // A dot is refused as the first character or when one is already present, so "" + "."
            // and "1.5" + "." are both blocked.
            if (((tbInApplyAmount.Text == "") || (tbInApplyAmount.Text.Contains("."))) && (sI == 46))
            {
                e.Handled = true;
            }
            if (tbInApplyAmount.Text != "" && !tbInApplyAmount.Text.StartsWith(".")) 
            {
                // The limit equals decimal.MaxValue / 1000, so further digits are refused before
                // the text could overflow decimal; backspace still works.
                if (Convert.ToDecimal(tbInApplyAmount.Text) > 79228162514264337593543950.335m && sI!=8)
                {
                    e.Handled = true;
                }
            }
            if (tbInApplyAmount.Text.Contains(".") && sI >= 48 && sI <= 57)
            {
                // Counts characters from the dot to the end of the text, so "12.34" gives 5 - 2 =
                // 3 and another digit is refused, capping input at two decimals.
                if ((tbInApplyAmount.Text.Length - tbInApplyAmount.Text.IndexOf(".")) > 2)
                    e.Handled = true;
            }
        }

        private void tbInApplyAmount_TextChanged(object sender, EventArgs e)
        {
            decimal dAmount = 0;
            if (tbInApplyAmount.Text != "" && !tbInApplyAmount.Text.StartsWith("."))
            {
               
                // Text that still fails to parse clears the derived amount instead of keeping a
                // stale value.
                if (!decimal.TryParse(tbInApplyAmount.Text, out dAmount)) { tbInAmount.Text = ""; return; }
                // For any money type other than "0" the amount is divided by
                // GlobalData.exchangeRate, e.g. 82 at rate 0.82 becomes 100; a zero rate leaves it
                // unchanged.
                if (!cmbInMoneyType.GetValueToString("money_type").Equals("0"))
                {
                    if (AddIns_Global_View.GlobalData.exchangeRate != 0)
                    {
                        dAmount = dAmount / AddIns_Global_View.GlobalData.exchangeRate;
                    }
                }
                // Writing tbInAmount here is the only way it gets a value, since the designer
                // disables that box.
                tbInAmount.Text = Convert.ToString(dAmount);
            }
            else
            {
                tbInAmount.Text = "";
            }
        }

        /// <summary>
        /// Opens the URL through the shell, clears both amount boxes and logs the URL with a
        /// timestamp; an empty URL does nothing and any launch failure shows a tip.
        /// </summary>
        private void showExWebLLQ(string url)
        {
            try
            {
                if (url != "")
                {
                    System.Diagnostics.Process.Start(url);
                    tbInApplyAmount.Text = "";
                    tbInAmount.Text = "";
                    AddIns_Global_View.GlobalData.writePayLog(DateTime.Now.ToString() + "  " + url);
                }
            }
            catch
            {
                AddIns_Global_View.GlobalData.showTip("出入金操作链接地址不正确！");
            }
        }

        /// <summary>
        /// Shows the bank combo and password field and moves the rows down to fit them;
        /// changeCheckCode resizes the same group box and submit button, so whichever runs last
        /// sets their final layout.
        /// </summary>
        public void changeInPanel()
        {
            cmbInBankName.Visible = true;
            hsLabel44.Visible = true;
            tbInFundPassword.Visible = true;
            hsGroupBox5.Size = new Size(258, 141);
            hsLabel44.Location = new Point(15, 60);
            tbInFundPassword.Location = new Point(78, 61);
            cmbInMoneyType.Location = new Point(7, 37);
            hsLabel43.Location = new Point(15, 86);
            tbInApplyAmount.Location = new Point(78, 87);
            hsLabel42.Location = new Point(15, 110);
            tbInAmount.Location = new Point(78, 111);
            hsLabel44.Location = new Point(15, 60);
            btnInOpr.Location = new Point(196, 155);
        }


        /// <summary>
        /// 验证码
        /// </summary>
        /// <param name="isShowCode"></param>
        private void changeCheckCode(bool isShowCode)
        {
            if (isShowCode)
            {
                // The group box grows to 171 so the check-code row at y 136 to 159 fits, and the
                // submit button moves below it.
                hsGroupBox5.Size = new Size(258, 171);
                btnInOpr.Location = new Point(196, 185);
                hsLabel1.Visible = true;
                hsTextBox1.Visible = true;
                hsButton1.Visible = true;
                hsTextBox1.Text = "";
                hsButton1.Enabled = true;
                hsLabel1.Location = new Point(15, 136);
                hsTextBox1.Location = new Point(78, 138);
                hsButton1.Location = new Point(184, 136);
                hsLabel53.Visible = false;
                hsLabel54.Visible = false;
            }
            else
            {
                // Shrinks the box back to 141 and moves the tip labels into the space the code row
                // used.
                hsGroupBox5.Size = new Size(258, 141);
                btnInOpr.Location = new Point(196, 155);
                hsLabel53.Location = new Point(14, 159);
                hsLabel54.Location = new Point(13, 182);
                hsLabel1.Visible = false;
                hsTextBox1.Visible = false;
                hsButton1.Visible = false;
                hsTextBox1.Text = "";
            }
        }

        private void tbInAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void hsButton1_Click(object sender, EventArgs e)
        {
            // The button stays disabled after a request is sent; clearInPanel, a new bank choice
            // needing a code, or an empty amount enable it again.
            hsButton1.Enabled = false;
            string inAmount = tbInAmount.Text;
            if (inAmount == "")
            {
                AddIns_Global_View.GlobalData.showTip("入金金额不能为空，请重新输入！");
                hsButton1.Enabled = true;
            }
            else
            {
                if (sendMobileCode != null)
                {
                    // The converted amount text, not the typed apply amount, is sent with the code
                    // request.
                    sendMobileCode(inAmount);
                }
            }
            
        }

        private void hsTextBox1_TextChanged(object sender, EventArgs e)
        {
            // The typed code is copied into GlobalData.bankCheckCode on every edit; this form does
            // not pass it to PaymentInOperateBF.
            AddIns_Global_View.GlobalData.bankCheckCode = hsTextBox1.Text;
        }
        #endregion
    }
}
