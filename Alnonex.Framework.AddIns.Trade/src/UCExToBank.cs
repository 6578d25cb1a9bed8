/*
 * Runs the withdrawal screen: a form collects bank, currency, payment password and amount and,
 * after a yes/no confirmation, passes them to the host-assigned PaymentInOperateBF delegate, while
 * a date-range query checks only that the range is in order before calling the PaymentQuery
 * delegate. The public properties expose the inner controls so the host can read or fill the
 * combos, grid and available-amount label. Enter moves focus from field to field, and Enter in the
 * amount box submits. clearOutPanel resets the inputs, and changeOutPanel reveals the bank combo
 * and shifts the other rows down to make room for it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Entity;
namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 出金界面
    /// </summary>
    public partial class UCExToBank : UserControl
    {
        /// <summary>
        /// Called with no arguments once the date range passes its check; the host must assign it
        /// before the query button is used, because invoking an unassigned delegate throws, and
        /// that call sits outside any try.
        /// </summary>
        public PaymentQueryDelegate PaymentQuery;
        /// <summary>
        /// Receives bank_no, money_type, the parsed amount, the fixed "2" and the password text
        /// from btnOutOpr_Click; an exception it throws is caught there and shown as a 出金失败 tip.
        /// </summary>
        public PaymentInOperateBFDelegate PaymentInOperateBF;
        /// <summary>
        /// 起始日期
        /// </summary>
        public HSControls.hsLabelDateTimePicker DtpOutStartDate
        {
            // Setters rebind the field only; the control that InitializeComponent placed stays in
            // the layout, and the handlers here then act on the new reference.
            get { return dtpOutStartDate; }
            set { dtpOutStartDate = value; }
        }

        /// <summary>
        /// 转账币种
        /// </summary>
        public HSControls.hsLabelComboBox CmbOutMoneyType
        {
            get { return cmbOutMoneyType; }
            set { cmbOutMoneyType = value; }
        }

        /// <summary>
        /// 出金银行账号下拉框
        /// </summary>
        public HSControls.hsLabelComboBox CmbOutBankName
        {
            get { return cmbOutBnakName; }
            set { cmbOutBnakName = value; }
        }

        /// <summary>
        /// 出入金整体控件
        /// </summary>
        public HSControls.hsPanel PanelExToBank
        {
            get { return hsPanelExToBank; }
            set { hsPanelExToBank = value; }
        }

        /// <summary>
        /// 该银行可转金额
        /// </summary>
        public HSControls.hsLabel HsLabel52
        {
            // Shows the value next to 可转金额; clearOutPanel empties it, and nothing in this class
            // sets it.
            get { return hsLabel52; }
            set { hsLabel52 = value; }
        }
        /// <summary>
        /// 交易委托记录查询
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvPaymentQuery2
        {
            get { return dgvPaymentQuery2; }
            set { dgvPaymentQuery2 = value; }
        }
        /// <summary>
        /// 出入金委托详情
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView DgvPaymentQueryView2
        {
            get { return dgvPaymentQueryView2; }
            set { dgvPaymentQueryView2 = value; }
        }

        public UCExToBank()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 表格自定义样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPaymentQueryView2_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Each branch replaces only the shown text for one field name, so the bound value in
            // the row stays as it was.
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
                // An empty value keeps the grid's default display text.
                if (Convert.ToString(e.Value) == "")
                    return;
                // The first character, taken to be the ¥, is cut off before parsing: "¥12.5"
                // becomes "12.5" and displays as "12.50".
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1)));
                    return;
                }
                // Other values are parsed as decimals and shown with two places, e.g. 100 becomes
                // "100.00"; a value that is not numeric throws from this event.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
            }
        }

        /// <summary>
        /// 出账查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutQuery_Click(object sender, EventArgs e)
        {
            // Dates are turned into yyyyMMdd numbers so numeric comparison follows calendar order,
            // e.g. 20161213 > 20161130; the time part is dropped and equal dates pass.
            decimal dOutStartDate = 0;
            decimal dOutEndDate = 0;

            if (!dtpOutStartDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                dOutStartDate = Convert.ToDecimal(dtpOutStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!dtpOutEndDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                dOutEndDate = Convert.ToDecimal(dtpOutEndDate.Value.ToString("yyyyMMdd"));
            }
            if (dOutStartDate > dOutEndDate)
            {
                GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
                return;
            }
            else
                PaymentQuery();
        }
        /// <summary>
        /// 提交出金请求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutOpr_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the checks and the call run; each exit path below
            // turns it back on.
            btnOutOpr.Enabled = false;
            // Checks run in this order and stop at the first empty field: bank, currency,
            // password, amount. The bank is read from bank_no_name, the column the combo displays.
            if (cmbOutBnakName.GetValueToString("bank_no_name").Equals(""))
            {
                GlobalData.showTip("银行名称不能为空，请重新输入！");
                btnOutOpr.Enabled = true;
                return;
            }
            if (cmbOutMoneyType.GetValueToString("money_type").Equals(""))
            {
                GlobalData.showTip("交易币种不能为空，请重新输入！");
                btnOutOpr.Enabled = true;
                return;
            }

            if (tbOutFundPassword.Text.Equals(""))
            {
                GlobalData.showTip("支付密码不能为空，请重新输入！");
                btnOutOpr.Enabled = true;
                return;
            }

            if (tbOutAmount.Text.Equals(""))
            {
                GlobalData.showTip("转账金额不能为空，请重新输入！");
                btnOutOpr.Enabled = true;
                return;
            }

            try
            {
                // The confirmation shows display names (bank_name, money_name) while the call
                // below passes the codes (bank_no, money_type).
                string str = "银行名称：" + cmbOutBnakName.GetValueToString("bank_name") + "\n";
                str = str + "交易币种：" + cmbOutMoneyType.GetValueToString("money_name") + "\n";
                str = str + "转账金额：" + tbOutAmount.Text + "(元)" + "\n";
                str += "\n\n确定要出金吗？";
                if (MessageUtility.ShowTipsYesNo(str) == DialogResult.Yes)
                {
                    // The global flag is set to "out" before the delegate runs.
                    GlobalData.payMentTrade = "out";
                    // The amount passes the digit filter but can still fail to parse, as "." alone
                    // does. The exception goes to the catch, which re-enables the button, keeps
                    // the entered text and shows a tip.
                    PaymentInOperateBF(cmbOutBnakName.GetValueToString("bank_no"), cmbOutMoneyType.GetValueToString("money_type"), Convert.ToDecimal(tbOutAmount.Text), "2", tbOutFundPassword.Text);
                }
                // Reached after both Yes and No, so declining also clears the amount and password.
                btnOutOpr.Enabled = true;
                tbOutAmount.Text = "";
                tbOutFundPassword.Text = "";
            }
            catch (Exception ex)
            {
                btnOutOpr.Enabled = true;
                GlobalData.showTip("出金失败：" + ex.Message);
                return;
            }

        }
        /// <summary>
        /// 支付密码按下回车键，转到下一个控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbOutFundPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SendKeys queues a Tab, which moves focus to the next control in tab order.
                SendKeys.Send("{Tab}");
            }
        }
        /// <summary>
        /// 转账币种按下回车键，转到下一个控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOutMoneyType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }
        /// <summary>
        /// 转账金额按下回车键，提交出金申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbOutAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The click handler ignores sender and e, so passing nulls is harmless; Enter here
                // runs the same checks and confirmation as the button.
                btnOutOpr_Click(null, null);
            }
        }

        /// <summary>
        /// 转账金额只允许输入数字和两位小数，按下回车键提交出金申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbOutAmount_KeyPress(object sender, KeyPressEventArgs e)
        {

            int ikey = (int)e.KeyChar;
            // Enter submits from KeyDown only; here it is swallowed by the filter below.
            // Only digits (48 to 57), backspace (8) and the decimal point (46) get through; every
            // other character is swallowed by setting Handled.
            if ((ikey < 48 || ikey > 57) && ikey != 8 && ikey != 46)
            {
                e.Handled = true;
            }
            else
            {
                // A point is refused as the first character and when one is already present, so ""
                // or "3.5" followed by "." stays unchanged.
                if ((tbOutAmount.Text == "" || tbOutAmount.Text.Contains(".")) && ikey == 46)
                {
                    e.Handled = true;
                }
                // Decimals are counted over the whole text: for "12.3", length 4 minus index 2
                // gives 2, so a digit is allowed and yields "12.34"; then 5 − 2 = 3 > 2 blocks a
                // third decimal. Backspace always passes.
                if (tbOutAmount.Text.Contains(".") && ikey >= 48 && ikey <= 57)
                {
                    if (tbOutAmount.Text.Length - tbOutAmount.Text.IndexOf(".") > 2)
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// 点击到此文本框，其内容全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbOutAmount_Enter(object sender, EventArgs e)
        {
            // Selecting the text on entry lets typing replace the previous amount.
            tbOutAmount.SelectAll();
        }
        /// <summary>
        /// 银行名称改变触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOutBnakName_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // Picking the bank equal to GlobalData.BankNo, when GlobalData.OutSideExToBank is set,
            // swaps in the 此业务需到网上营业厅办理 panel, disables submit and opens that target with
            // Process.Start; any other bank restores the form and re-enables submit. If the bank
            // matches but no target is set, the panels stay as they were.
            string bankNo = cmbOutBnakName.GetValueToString("bank_no");
            if (GlobalData.BankNo != "" && bankNo.Equals(GlobalData.BankNo))
            {
                if (GlobalData.OutSideExToBank != "")
                {
                    hsPanel53.Visible = false;
                    hsPanel86.Visible = true;
                    btnOutOpr.Enabled = false;
                    System.Diagnostics.Process.Start(GlobalData.OutSideExToBank);
                }
            }
            else
            {
                hsPanel53.Visible = true;
                hsPanel86.Visible = false;
                btnOutOpr.Enabled = true;
            }
        }
        /// <summary>
        /// 银行名称按下回车键，转到下一个控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOutBnakName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }
        /// <summary>
        /// 清空出金界面数据
        /// </summary>
        public void clearOutPanel()
        {
            // The combos are cleared only when they hold items; both buttons are re-enabled and
            // the available-amount text is emptied.
            if (cmbOutBnakName.Items.Count > 0)
                cmbOutBnakName.Clear();
            tbOutAmount.Text = "";
            tbOutFundPassword.Text = "";
            dtpOutStartDate.Clear();
            dtpOutEndDate.Clear();
            if (cmbOutMoneyType.Items.Count > 0)
                cmbOutMoneyType.Clear();
            btnOutOpr.Enabled = true;
            btnOutQuery.Enabled = true;
            hsLabel52.Text = "";
        }
        /// <summary>
        /// Shows the bank combo that the designer hides at y 14; the group box grows from 88 to 120
        /// pixels tall, and the currency, password and amount rows move down by about 25 pixels
        /// (currency from 13 to 38, password from 37 to 62, amount from 62 to 89).
        /// </summary>
        public void changeOutPanel()
        {
            cmbOutBnakName.Visible = true;
            hsGroupBox6.Size = new Size(258, 120);
            cmbOutMoneyType.Location = new Point(8, 38);
            hsLabel45.Location = new Point(15, 61);
            tbOutFundPassword.Location = new Point(78, 62);
            hsLabel41.Location = new Point(15, 87);
            tbOutAmount.Location = new Point(79, 89);
            // just below the 可转金额 labels (at 154 in the designer): they are scaled with the font, these pixels are not
            btnOutOpr.Location = new Point(195, hsLabel50.Bottom + 3);
        }

        private void tbOutAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }
}
