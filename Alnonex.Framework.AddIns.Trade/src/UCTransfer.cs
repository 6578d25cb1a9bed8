/*
 * Shows either a bank-transfer history query or a notice panel with an external link. InitView
 * picks the notice panel only when GlobalData.OutSideZhuanZhangLiuShui is non-empty and the
 * current account's bank number equals GlobalData.BankNo. Otherwise it resets the filters and runs
 * btnTransQuery_Click. That handler turns the chosen dates and type into arguments for the
 * host-supplied PaymentHistoryQuery delegate, which must be assigned before either method runs.
 * Enter moves from each date picker to the next control and runs the query from the type combo,
 * while CustomColumnDisplayText reformats the raw values the grid shows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class UCTransfer : UserControl
    {
        /// <summary>
        /// Holds the stored column layouts; InitView reads group "332250", grid
        /// "dgvPaymentHisToryQuery" from it.
        /// </summary>
        MyColumnLayout xmlLayoutInfo = new MyColumnLayout();
        /// <summary>
        /// Receives begin date, end date (both yyyyMMdd numbers) and transaction type, where an
        /// empty type means all types.
        /// </summary>
        public PaymentHistoryQueryDelegate PaymentHistoryQuery;
        public UCTransfer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 流水查询中字典值转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPaymentHisToryQueryView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Each branch matches a FieldName and replaces only the displayed text, never the
            // underlying cell value; other columns show their raw values.
            if (e.Column.FieldName == "remark")
            {                
                e.DisplayText = tradeBizUnity.dealRemark(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "entrust_time")
            {
                e.DisplayText = tradeBizUnity.dealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "money_type")
            {
                e.DisplayText = TradeDataDic.getEnMoneyType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "bktrans_status")
            {
                e.DisplayText = TradeDataDic.getInOrOutbktransStatus(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "occur_balance")
            {
                // An empty value is left as is, since converting it to a decimal would not yield a
                // number.
                if (Convert.ToString(e.Value) == "")
                    return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // A leading currency sign is dropped before parsing. For example, "¥1234.5"
                // becomes DisplayText "1234.5", then decimal 1234.5, then "1234.50"; a plain
                // 1234.5 takes the same result through Convert.ToDecimal directly.
                decimal dec = Convert.ToString(e.Value).Contains("¥") ? Convert.ToDecimal(e.DisplayText) : Convert.ToDecimal(e.Value);
                e.DisplayText = string.Format("{0:0.00}", dec);
            }
        }
        private void cmbTransType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The handler ignores its arguments, so null is passed.
                btnTransQuery_Click(null, null);
            }
        }
        public void btnTransQuery_Click(object sender, EventArgs e)
        {
            // Dates are sent as yyyyMMdd digits read as a number, so numeric order matches
            // calendar order and the check below can compare them directly.
            Decimal BeginDate = 0;
            Decimal EndDate = 0;
            string transType = "";
            if (!dtpTransStartDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                BeginDate = Convert.ToDecimal(dtpTransStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!dtpTransEndDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                EndDate = Convert.ToDecimal(dtpTransEndDate.Value.ToString("yyyyMMdd"));
            }
            if (!cmbTransType.GetValueToString(0).Equals(""))
            {
                transType = cmbTransType.GetValueToString(0);
                // "00" is the all-types item of the combo; it is sent as an empty string.
                if (transType.Equals("00"))
                {
                    transType = "";
                }
            }
            if (BeginDate > EndDate)
            {
                GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
                return;
            }
            else
            {

                PaymentHistoryQuery(BeginDate, EndDate,transType);
            }
        }

        private void dtpTransEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Tab order is start date, end date, then type combo, so Enter walks through the
                // filters to the combo, where Enter runs the query.
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }

        private void dtpTransStartDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }
        public void clearTransPanel()
        {
            this.cmbTransType.Clear();
            this.dtpTransStartDate.Clear();
            this.dtpTransEndDate.Clear();
            // Only clears inputs; InitView sets the default start date and type after calling
            // this, so reversing that order would wipe the defaults.
            btnTransQuery.Enabled = true;
        }
        public void InitView()
        {
            bool bDyhy=false;
            if (GlobalData.OutSideZhuanZhangLiuShui != "")
            {
                string bankno = GlobalData.accountBankNoDic[GlobalData.account];
                if (bankno.Equals(GlobalData.BankNo))
                {
                    bDyhy = true;
                }             
                
            }
            if (!bDyhy)
            {
                this.hsPanelURLBank.Visible = false;
                this.hsPanelTransfer.Visible = true;
                clearTransPanel();
                dtpTransStartDate.Value = DateTime.Now.AddDays(-7);
                cmbTransType.Value = "00";
                // The stored layout is applied once per process; the global flag stops later
                // InitView calls from reapplying it.
                if (!AddIns_Global_View.GlobalData.InAndOutQueryPanelGrid)
                {
                    string qsID = "332250";
                    string gridName = "dgvPaymentHisToryQuery";
                    MyGrid tempMg = xmlLayoutInfo.findGroupByName(qsID).findGridByName(gridName);
                    Alnonex.Framework.AddIns.CommonFunction.addLayoutToView(this.dgvPaymentHisToryQueryView, tempMg);
                    AddIns_Global_View.GlobalData.InAndOutQueryPanelGrid = true;
                }
                btnTransQuery_Click(null, null);
            }
            else
            {
                this.hsLabel198.Text = "(" + GlobalData.OutSideZhuanZhangLiuShui + ")";
                // hsLabel198 auto-sizes to its new text, so hsLabel199 is moved to start where
                // that label now ends, on the same row.
                this.hsLabel199.Location = new Point(this.hsLabel198.Location.X +this.hsLabel198.Size.Width,this.hsLabel198.Location.Y);
                this.hsPanelURLBank.Visible = true;
                this.hsPanelTransfer.Visible = false;
            }
        }

        /// <summary>
        /// Exposes the grid and its view so host code can bind data and read rows.
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvPaymentHisToryQuery
        {
            get { return dgvPaymentHisToryQuery; }
            set { dgvPaymentHisToryQuery = value; }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView DgvPaymentHisToryQueryView
        {
            get { return dgvPaymentHisToryQueryView; }
            set { dgvPaymentHisToryQueryView = value; }
        }

    }
}
