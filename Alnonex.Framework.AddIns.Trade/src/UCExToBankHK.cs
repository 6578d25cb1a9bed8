/*
 * A user control for submitting, querying and cancelling bank transfer requests. Its form collects
 * a bank, an account and an amount, asks the user to confirm, then hands the values to the
 * PaymentInOperateHK1 delegate. The query row sends a date range to PaymentQueryHK, and the cancel
 * button sends the focused grid row's serial number and date to PaymentInCancle. Choosing a bank
 * reloads the account list, and Enter either moves focus or submits. The host must assign all
 * three delegates before the buttons are used.
 */
using AddIns_Global_View;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using System;
using System.Data;
using System.Windows.Forms;
namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 出入金处理界面
    /// </summary>
    public partial class UCExToBankHK : UserControl
    {
        /// <summary>
        /// Called by the submit handler with the bank number, the account, the amount as a decimal
        /// and the fixed code "02"; the handlers invoke it without a null check, so it must be
        /// assigned.
        /// </summary>
        public PaymentInOperateDelegateHK PaymentInOperateHK1;                 //出入金处理
        /// <summary>
        /// Receives the start and end dates as yyyyMMdd numbers plus "02"; this control itself
        /// never binds rows to the grid.
        /// </summary>
        public PaymentQueryHKDelegate PaymentQueryHK;                          //查询
        /// <summary>
        /// Receives the focused row's serial_no and its init_date as a number, or 0 when that cell
        /// is empty.
        /// </summary>
        public PaymentInCancleDelegate PaymentInCancle;                        //入金撤销
        public UCExToBankHK()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each setter here only replaces the field. The designer-created control stays on the form
        /// with its events wired, while this class's handlers then act on the assigned object.
        /// </summary>
        public hsButton BtnOutOprHK
        {
            get
            {
                return btnOutOprHK;
            }
            set
            {
                btnOutOprHK = value;
            }
        }
        public hsLabelDateTimePicker DtpOutStartDateHK
        {
            get
            {
                return dtpOutStartDateHK;
            }
            set
            {
                dtpOutStartDateHK = value;
            }
        }
        public hsLabelDateTimePicker DtpOutEndDateHK
        {
            get
            {
                return dtpOutEndDateHK;
            }
            set
            {
                dtpOutEndDateHK = value;
            }
        }
        public hsLabelComboBox CmbOutBnakAccountHK
        {
            get
            {
                return cmbOutBnakAccountHK;
            }
            set
            {
                cmbOutBnakAccountHK = value;
            }
        }
        public hsLabelComboBox CmbOutBankNameHK
        {
            get
            {
                return cmbOutBnakNameHK;
            }
            set
            {
                cmbOutBnakNameHK = value;
            }
        }
        public hsPanel PanelExToBankHK
        {
            get
            {
                return hsPanelExToBankHK;
            }
            set
            {
                hsPanelExToBankHK = value;
            }
        }
        public GridControl DgvPaymentQueryHK2
        {
            get
            {
                return dgvPaymentQueryHK2;
            }
            set
            {
                dgvPaymentQueryHK2 = value;
            }
        }
        public GridView DgvPaymentQueryHK2View
        {
            get
            {
                return dgvPaymentQueryHK2View;
            }
            set
            {
                dgvPaymentQueryHK2View = value;
            }
        }
        /// <summary>
        /// Resets every input so the panel can be reused, and re-enables the submit and query
        /// buttons whatever their current state.
        /// </summary>
        public void clearOutHKPanel()
        {
            cmbOutBnakNameHK.Clear();
            cmbOutBnakAccountHK.Clear();
            tbOutAmountHK.Text = "";
            dtpOutStartDateHK.Clear();
            dtpOutEndDateHK.Clear();
            btnOutOprHK.Enabled = true;
            btnOutQueryHK.Enabled = true;
        }
        //自定义字段的值
        private void dgvPaymentQueryHK2View_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // These branches change only the displayed text; the DataRow values stay raw, and
            // those raw values are what the cancel handler reads.
            if (e.Column.FieldName == "inbktrans_status")
            {
                //入金转换状态
                e.DisplayText = AddIns_Global_View.TradeDataDic.getInbktransStatus(Convert.ToString(e.Value));
            }
            //发生日期处理
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "occur_balance")
            {
                // Shows the amount with two decimals, e.g. 1234.5 is displayed as 1234.50.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
            }
        }
        private void btnOutCancleHK_Click(object sender, EventArgs e)
        {
            // The button needs at least one selected row, but the row acted on is the focused one,
            // so with several rows selected only the focused row is cancelled.
            if (dgvPaymentQueryHK2View.SelectedRowsCount > 0)
            {
                DataRow currRow = dgvPaymentQueryHK2View.GetFocusedDataRow();
                if (currRow == null) return;
                string serial_no = Convert.ToString(currRow["serial_no"]);
                Decimal init_date = 0;
                // Convert.ToString gives "" for an empty or DBNull cell, so such a row is sent
                // with init_date 0 instead of failing conversion.
                if ((!Convert.ToString(currRow["init_date"]).Equals("")))
                {
                    init_date = Convert.ToDecimal(currRow["init_date"]);
                }
                PaymentInCancle(serial_no, init_date);
            }
        }
        public void btnOutQueryHK_Click(object sender, EventArgs e)
        {
            Decimal startDate = 0;
            Decimal endDate = 0;
            // 开始、结束日期处理
            if ((!dtpOutStartDateHK.Value.ToString("yyyyMMdd").Equals("")))
            {
                // The yyyyMMdd digits run from year to day, so a later day always yields a larger
                // number and the two dates can be compared as decimals.
                startDate = Convert.ToDecimal(dtpOutStartDateHK.Value.ToString("yyyyMMdd"));
            }
            if ((!dtpOutEndDateHK.Value.ToString("yyyyMMdd").Equals("")))
            {
                endDate = Convert.ToDecimal(dtpOutEndDateHK.Value.ToString("yyyyMMdd"));
            }
            // 日期判断
            if (startDate > endDate)
            {
                GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
            }
            else
            {
                PaymentQueryHK(startDate, endDate, "02");
            }
        }

        private void dtpOutEndDateHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The end date is the last field of the query row, so Enter here runs the query
                // directly; the null sender and args are never read by that handler.
                btnOutQueryHK_Click(null, null);
            }
        }

        private void dtpOutStartDateHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Moves focus to the next tab stop, which is the end-date picker (TabIndex 1 in
                // the same panel).
                SendKeys.Send("{Tab}");
            }
        }
        //出入金操作
        private void btnOutOprHK_Click(object sender, EventArgs e)
        {
            // Every branch below, the catch included, turns the button back on, so it stays
            // disabled only while this call runs.
            this.btnOutOprHK.Enabled = false;
            // Checks run in field order (bank, account, amount) and stop at the first missing
            // value, so only one tip is shown.
            if (cmbOutBnakNameHK.GetValueToString("bank_no").Equals(""))
            {
                GlobalData.showTip("银行名称不能为空，请重新输入！");
                this.btnOutOprHK.Enabled = true;
            }
            else if (cmbOutBnakAccountHK.GetValueToString("bank_account").Equals(""))
            {
                GlobalData.showTip("银行账号不能为空，请重新输入！");
                this.btnOutOprHK.Enabled = true;
            }
            else if (tbOutAmountHK.Text.Equals(""))
            {
                GlobalData.showTip("转账金额不能为空，请重新输入！");
                this.btnOutOprHK.Enabled = true;
            }
            else
            {
                try
                {
                    // The confirmation shows bank_name, while the delegate receives bank_no; both
                    // come from the same selected bank row.
                    string opttext = "银行名称：" + cmbOutBnakNameHK.GetValueToString("bank_name") + "\n";
                    opttext += "银行账号：" + cmbOutBnakAccountHK.GetValueToString("bank_account") + "\n";
                    opttext += "转账金额：" + this.tbOutAmountHK.Text + "(元)\n";
                    opttext = opttext + "\n\n确定要出金吗？";
                    if (MessageUtility.ShowTipsYesNo(opttext) == DialogResult.Yes)
                    {
                        // Convert.ToDecimal can still throw here (for example on "." alone or an
                        // overflowing value); the catch below restores the button and shows
                        // a tip to the user.
                        PaymentInOperateHK1(cmbOutBnakNameHK.GetValueToString("bank_no"), cmbOutBnakAccountHK.GetValueToString("bank_account"), System.Convert.ToDecimal(this.tbOutAmountHK.Text), "02");
					}
                    // Reached whether the user confirms or declines.
                    this.btnOutOprHK.Enabled = true;
                }
                catch (System.Exception ex)
                {
                    this.btnOutOprHK.Enabled = true;
                    GlobalData.showTip("出金失败：" + ex.Message);
                    return;
                }
            }
        }

        private void btnOutOprHK_Enter(object sender, EventArgs e)
        {
            // Enter here is the focus event, not the key: tabbing or clicking onto the button
            // raises it, so reaching the button runs the full validate, confirm and submit
            // sequence.
            btnOutOprHK_Click(null, null);
        }

        private void tbOutAmountHK_Enter(object sender, EventArgs e)
        {
            // With all text selected, the first typed digit replaces the previous amount instead
            // of being appended to it.
            tbOutAmountHK.SelectAll();
        }

        private void tbOutAmountHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the amount field submits exactly as pressing the button does.
                btnOutOprHK_Click(null, null);
            }
        }

        private void tbOutAmountHK_KeyPress(object sender, KeyPressEventArgs e)
        {
            int keyChar = e.KeyChar;
            // Enter submits from KeyDown only; here it is swallowed by the filter below.
            // Only digits (48-57), backspace (8) and '.' (46) are accepted. Pasted text bypasses
            // this filter.
            if (((keyChar < 48) || (keyChar > 57)) && (keyChar != 8) && (keyChar != 46))
            {
                e.Handled = true;
            }
            else
            {
                // A '.' is refused as the first character or when one is already present: "12"
                // accepts '.' and becomes "12.", but "12.5" refuses another.
                if ((((this.tbOutAmountHK.Text == "") || (this.tbOutAmountHK.Text.Contains("."))) && (keyChar == 46)))
                {
                    e.Handled = true;
                }
            }
        }

        private void cmbOutBnakNameHK_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // Reloads the account list for the newly chosen bank_no. When the lookup returns null
            // or no rows, the account combo keeps its previous list, which may belong to another
            // bank.
            DataTable dt = tradeBizUnity.getBankNoToDt(cmbOutBnakNameHK.GetValueToString("bank_no"));
            if (dt != null && dt.Rows.Count > 0)
            {
                cmbOutBnakAccountHK.DataSource = dt;
            }
        }

        private void cmbOutBnakNameHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Moves focus on to the account combo, the next tab stop in the group box.
                SendKeys.Send("{Tab}");
            }
        }

        private void cmbOutBnakAccountHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Moves focus on to the amount box, the next tab stop.
                SendKeys.Send("{Tab}");
            }
        }
    }
}
