/*
 * A foreign-currency deposit panel: the user picks a bank, an account and a currency, types an
 * applied amount, sees it converted into the deposit amount, confirms and submits. A date-range
 * query fills the grid, and the focused row can be cancelled. The control does no server work
 * itself: submit, query, cancel and currency change each call one of the public delegate fields,
 * so the host must assign those before the user acts. The host also fills the combo boxes through
 * the exposed properties, while conversion reads the shared GlobalData.exchangeRate on every edit
 * of the applied amount.
 */
using DevExpress.Data;
using Alnonex.Framework.HSControls;
using System;
using System.Data;
using System.Windows.Forms;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class UCBankToExHK : UserControl
    {
        public UCBankToExHK()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by the cancel button with the focused row's serial_no and its init_date as a
        /// decimal.
        /// </summary>
        public PaymentInCancleDelegate PaymentInCancle;

        /// <summary>
        /// Called by the query with the start and end dates as yyyyMMdd decimals, e.g. 20161024,
        /// and "01".
        /// </summary>
        public PaymentQueryHKDelegate PaymentQueryHK;

        public PaymentInOperateDelegate PaymentInOperateHK;

        /// <summary>
        /// Called when the currency changes, with the new money_type and "0".
        /// </summary>
        public ExchangeRateQueryDelegate ExchangeRateQuery;

        /// <summary>
        /// The submit button calls this delegate, not PaymentInOperateHK, passing bank_no,
        /// bank_account, the converted amount and "01".
        /// </summary>
        public PaymentInOperateDelegateHK PaymentInOperateHK1;

        /// <summary>
        /// These setters only swap the field reference; a replacement control is not added to the
        /// layout.
        /// </summary>
        public hsButton BtnInOprHK
        {
            get { return btnInOprHK; }
            set { btnInOprHK = value; }
        }

        public hsLabelDateTimePicker DtpInStartDateHK
        {
            get { return dtpInStartDateHK; }
            set { dtpInStartDateHK = value; }
        }

        public hsLabelDateTimePicker DtpInEndDateHK
        {
            get { return dtpInEndDateHK; }
            set { dtpInEndDateHK = value; }
        }

        public hsLabelComboBox CmbInMoneyTypeHK
        {
            get { return cmbInMoneyTypeHK; }
            set { cmbInMoneyTypeHK = value; }
        }

        public hsLabelComboBox CmbInBankNameHk
        {
            get { return cmbInBankNameHK; }
            set { cmbInBankNameHK = value; }
        }

        public hsLabel LBInAssetextHK
        {
            get { return lbInAssetextHK; }
            set { lbInAssetextHK = value; }
        }

        public hsPanel PanelBankToExHK
        {
            get { return hsPanelBankToExHK; }
            set { hsPanelBankToExHK = value; }
        }

        public DevExpress.XtraGrid.GridControl DgvPaymentQueryHK1
        {
            get { return dgvPaymentQueryHK1; }
            set { dgvPaymentQueryHK1 = value; }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView DgvPaymentQueryHK1View
        {
            get { return dgvPaymentQueryHK1View; }
            set { dgvPaymentQueryHK1View = value; }
        }

        /// <summary>
        /// Changes only the shown text, not the row values: status codes are mapped to text,
        /// init_date is reformatted, and occur_balance gets two decimals, e.g. 1234.5 shows as
        /// "1234.50".
        /// </summary>
        private void dgvPaymentQueryHK1View_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "inbktrans_status")
            {
                e.DisplayText = TradeDataDic.getInbktransStatus(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "occur_balance")
            {
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
            }
        }

        /// <summary>
        /// A selection and a focused data row are both required; an empty init_date is sent as 0.
        /// </summary>
        private void btnInCancleHK_Click(object sender, EventArgs e)
        {
            if (dgvPaymentQueryHK1View.SelectedRowsCount <= 0) return;
            System.Data.DataRow drParent = dgvPaymentQueryHK1View.GetFocusedDataRow();
            if (drParent == null) return;

            string serialNoHK = Convert.ToString(drParent["serial_no"]);
            decimal initDateHK = 0;
            if (!Convert.ToString(drParent["init_date"]).Equals(""))
            {
                initDateHK = Convert.ToDecimal(drParent["init_date"]);
            }
            this.PaymentInCancle.Invoke(serialNoHK, initDateHK);
        }


        /// <summary>
        /// Public so the host can rerun the query. A yyyyMMdd string is never empty, so both dates
        /// are always converted, and comparing them as numbers keeps calendar order, e.g. 20160930
        /// &lt; 20161024.
        /// </summary>
        public void btnInQueryHK_Click(object sender, EventArgs e)
        {
            decimal StartDateHK = 0;
            decimal EndDateHK = 0;
            if (!dtpInStartDateHK.Value.ToString("yyyyMMdd").Equals(""))
            {
                StartDateHK = Convert.ToDecimal(dtpInStartDateHK.Value.ToString("yyyyMMdd"));
            }
            if (!dtpInEndDateHK.Value.ToString("yyyyMMdd").Equals(""))
            {
                EndDateHK = Convert.ToDecimal(dtpInEndDateHK.Value.ToString("yyyyMMdd"));
            }
            if (StartDateHK > EndDateHK)
            {
                GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
                return;
            }
            this.PaymentQueryHK.Invoke(StartDateHK, EndDateHK, "01");

        }

        /// <summary>
        /// Enter on the end date runs the query at once, while Enter on the start date only moves
        /// focus on.
        /// </summary>
        private void dtpInEndDateHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnInQueryHK_Click(null, null);
            }
        }

        private void dtpInStartDateHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }


        /// <summary>
        /// Reaching the button by focus, e.g. tabbing from an earlier field, submits without a
        /// click.
        /// </summary>
        private void btnInOprHK_Enter(object sender, EventArgs e)
        {
            btnInOprHK_Click(null, null);
        }

        /// <summary>
        /// Empty text, or text starting with ".", counts as 0. For any money_type other than "0"
        /// the amount is divided by the rate, e.g. 82 at rate 0.82 gives 100. With a rate of 0 the
        /// amount is copied unchanged.
        /// </summary>
        private void tbInApplyAmountHK_TextChanged(object sender, EventArgs e)
        {
            decimal decApplyAmount = 0;
            if (this.tbInApplyAmountHK.Text != "" && !this.tbInApplyAmountHK.Text.StartsWith("."))
            {
                decApplyAmount = Convert.ToDecimal(this.tbInApplyAmountHK.Text);
            }

            if (!cmbInMoneyTypeHK.GetValueToString("money_type").Equals("0"))
            {
                if (GlobalData.exchangeRate != 0)
                {
                    decApplyAmount = decApplyAmount / GlobalData.exchangeRate;
                }
            }
            this.tbInAmountHK.Text = Convert.ToString(decApplyAmount);
        }

        private void tbInApplyAmountHK_Enter(object sender, EventArgs e)
        {
            // Selecting all lets a new number replace the old one instead of being appended.
            this.tbInApplyAmountHK.SelectAll();
        }

        private void tbInApplyAmountHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnInOprHK_Click(null, null);
            }
        }

        private void tbInApplyAmountHK_KeyPress(object sender, KeyPressEventArgs e)
        {
            int code = e.KeyChar;

            // Only digits (48-57), backspace (8) and "." (46) get through; every other key is
            // swallowed, including Enter, which submits from KeyDown.
            if ((code < 48 || code > 57) && code != 8 && !(code == 46))
            {
                e.Handled = true;
            }
            else
            {
                // A point is refused in an empty box or a second time, so at most one point is
                // typed and never first.
                if ((this.tbInApplyAmountHK.Text == "" || this.tbInApplyAmountHK.Text.Contains(".")) && code == 46 )
                {
                    e.Handled = true;
                }
                else
                {
                    if (this.tbInApplyAmountHK.Text != "" && !this.tbInApplyAmountHK.Text.StartsWith("."))
                    {
                        // The limit is decimal.MaxValue divided by 1000, so the next digit still
                        // fits in a decimal. Above it only backspace is accepted.
                        if (Convert.ToDecimal(this.tbInApplyAmountHK.Text) > 79228162514264337593543950.335M && code != 8)
                            e.Handled = true;
                    }
                }
            }
        }

        private void cmbInMoneyTypeHK_ValueChanged(object sender, ComboBoxValueChangedEventArgs cbvce)
        {
            string strMoneyType = this.cmbInMoneyTypeHK.GetValueToString("money_type");
            // An empty money_type skips the rate query.
            if (strMoneyType != "")
            {
                this.ExchangeRateQuery.Invoke(strMoneyType, "0");
            }
        }

        private void cmbInMoneyTypeHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void cmbInBankAccountHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }


        private void cmbInBankNameHK_ValueChanged(object sender, ComboBoxValueChangedEventArgs cbvce)
        {
            // Reloads the accounts for the chosen bank_no; a null or empty result leaves the
            // previous account list in place.
            System.Data.DataTable bankAccountDt = tradeBizUnity.getBankNoToDt(this.cmbInBankNameHK.GetValueToString("bank_no"));
            if (bankAccountDt != null && bankAccountDt.Rows.Count > 0)
            {
                this.cmbInBankAccountHK.DataSource = bankAccountDt;
            }
        }

        private void cmbInBankNameHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }


        private void btnInOprHK_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the checks and the confirmation run. Each early
            // return re-enables it, and so do the Yes and No outcomes and the catch block.
            btnInOprHK.Enabled = false;
            if (cmbInBankAccountHK.GetValueToString("bank_account").Equals(""))
            {
                GlobalData.showTip("银行账号不能为空，请重新输入！");
                btnInOprHK.Enabled = true;
                return;
            }
            if (cmbInBankNameHK.GetValueToString("bank_no").Equals(""))
            {
                GlobalData.showTip("银行名称不能为空，请重新输入！");
                btnInOprHK.Enabled = true;
                return;
            }
            if (cmbInMoneyTypeHK.GetValueToString("money_type").Equals(""))
            {
                GlobalData.showTip("交易币种不能为空，请重新输入！");
                btnInOprHK.Enabled = true;
                return;
            }            
            // Only the converted amount is checked, since that box is read-only and is filled from
            // the applied amount.
            if (this.tbInAmountHK.Text.Equals("") )
            {
                GlobalData.showTip("入金金额不能为空，请重新输入！");
                btnInOprHK.Enabled = true;
                return;
            }

            try
            {
                String strConform = "银行名称：" + this.cmbInBankNameHK.GetValueToString("bank_name") + "\n";
                strConform += "银行账号：" + this.cmbInBankAccountHK.GetValueToString("bank_account") + "\n";
                strConform += "交易币种：" + this.cmbInMoneyTypeHK.GetValueToString("money_name") + "\n";
                strConform += "入金金额：" + this.tbInAmountHK.Text + "(元)\n";
                strConform += "\n\n确定要入金吗？";
                if (MessageUtility.ShowTipsYesNo(strConform) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.PaymentInOperateHK1.Invoke(this.cmbInBankNameHK.GetValueToString("bank_no"), this.cmbInBankAccountHK.GetValueToString("bank_account"), Convert.ToDecimal(this.tbInAmountHK.Text), "01");
                }
                btnInOprHK.Enabled = true;
            }
            catch (Exception ex)
            {
                btnInOprHK.Enabled = true;
                GlobalData.showTip("入金失败：" + ex.Message);
            }
        }

        public void clearInHKPanel()
        {
            cmbInBankNameHK.Clear();
            cmbInBankAccountHK.Clear();
            cmbInMoneyTypeHK.Clear();
            // Setting the applied amount to "" fires TextChanged, which writes "0" into the
            // deposit amount; clearing that box afterwards leaves it empty.
            this.tbInApplyAmountHK.Text = "";
            this.tbInAmountHK.Text = "";
            this.lbInAssetextHK.Text = "";
            this.dtpInStartDateHK.Clear();
            this.dtpInEndDateHK.Clear();
            this.btnInOprHK.Enabled = true;
            this.btnInQueryHK.Enabled = true;
        }
    }
}
