/*
 * Shows past fund subscription rows for a date range chosen in two pickers and hands that range to
 * the ShenGouFundHistoryQuery delegate, which outside code must assign before any query runs. Cell
 * display formatting follows the same per-column rules as UCPurchaseFund. On entry,
 * purcharseHistoryFundEnter moves the start picker seven days back, applies a stored column layout
 * to the grid view, raises a global flag and then runs the same query path as the Query button, so
 * the layout is applied before the query is issued.
 */
using System;
using System.Linq;
using Alnonex.Framework.HSControls;
using System.Windows.Forms;
using Alnonex.Framework.IoC;
using DevExpress.XtraEditors.Controls;
using AddIns_Global_View;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Entity;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Alnonex.Framework.Communication;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 申购基金历史
    /// </summary>
    public partial class UCPurchaseFundHistory : UserControl
    {
        /// <summary>
        /// Takes start and end dates as yyyyMMdd numbers; called only from btnSGQuery_Click.
        /// </summary>
        public ShenGouFundHistoryQueryDelegate ShenGouFundHistoryQuery;
        /// <summary>
        /// Holds the layout groups searched by purcharseHistoryFundEnter; one instance per control.
        /// </summary>
        private MyColumnLayout xmlLayoutInfo = new MyColumnLayout();

        public DevExpress.XtraGrid.Views.Grid.GridView DgvShenGouFundViewHistory
        {
            get { return dgvShenGouFundViewHistory; }
            set { dgvShenGouFundViewHistory = value; }
        }


        public DevExpress.XtraGrid.GridControl DgvShenGouFundHistory
        {
            get { return dgvShenGouFundHistory; }
            set { dgvShenGouFundHistory = value; }
        }


        public UCPurchaseFundHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An empty money value keeps the default text; otherwise any ¥ is dropped and two decimals
        /// are shown, e.g. "¥0.5" becomes "0.50". Non-numeric text makes Convert.ToDecimal throw.
        /// </summary>
        private void dgvShenGouFundViewHistory_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)//发生时间
        {
            if (e.Column.FieldName == "curr_time")
            {
                e.DisplayText = tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }
            #region 格式化时间和CAE状态
            if (e.Column.FieldName == "init_date")//初始日期
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "cae_apply_status")//CAE申请状态
            {
                e.DisplayText = TradeDataDic.getCaeApplyStatus(Convert.ToString(e.Value));
            }
            #endregion
            #region 格式化返回委托价格，小数点保留两位
            if (e.Column.FieldName == "entrust_price")//委托价格
            {
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Replace("¥", "")));

            }
            if (e.Column.FieldName == "lucky_balance") //盈亏金额
            {
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Replace("¥", "")));

            }

            if (e.Column.FieldName == "farex") //费用
            {
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Replace("¥", "")));

            }
            #endregion
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        public void initDateTimePicker()
        {
            // Each picker resets through its own Clear; the next query reads whatever Value they
            // then hold.
            dtpSGStartDate.Clear();
            dtpSGEndDate.Clear();
        }

        /// <summary>
        /// Public so purcharseHistoryFundEnter can run the same path with null arguments, which the
        /// body never reads.
        /// </summary>
        public void btnSGQuery_Click(object sender, EventArgs e)
        {

            // Dates become eight-digit yyyyMMdd numbers, so numeric order matches calendar order
            // and 19000101 acts as an open start; the end defaults to today in local time.
            Decimal init_date1 = 19000101;//起始日期
            Decimal init_date2 = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));//终止日期
            if (!(dtpSGStartDate.Value.ToString("yyyyMMdd").Equals("")))
            {
                init_date1 = Convert.ToDecimal(dtpSGStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!(dtpSGEndDate.Value.ToString("yyyyMMdd").Equals("")))
            {
                init_date2 = Convert.ToDecimal(dtpSGEndDate.Value.ToString("yyyyMMdd"));
            }
            // An inverted range shows a tip and returns before the delegate is called, so no query
            // is sent.
            if (init_date1 > init_date2)
            {
                AddIns_Global_View.GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
                return;
            }
            // Throws NullReferenceException if no handler was assigned.
            ShenGouFundHistoryQuery.Invoke(init_date1, init_date2);
        }

        /// <summary>
        /// 申购历史查询页面设置最近7天，进入界面时查询
        /// </summary>
        public void purcharseHistoryFundEnter()
        {
            // Only the start picker moves; the end picker keeps its Value. The time of day carried
            // here is dropped by the yyyyMMdd format in the query.
            dtpSGStartDate.Value = DateTime.Now.AddDays(-7);
            string name = "619031";
            string name2 = "dgvShenGouFundHistory";
            // If findGroupByName returns null, the next line throws NullReferenceException, so the
            // named group must exist in the layout.
            MyGroup layout = xmlLayoutInfo.findGroupByName(name);
            MyGrid info = layout.findGridByName(name2);
            CommonFunction.addLayoutToView(dgvShenGouFundViewHistory, info);

            GlobalData.shenGouHistoryQueryPanelGrid = true;
            // Runs the query at once with the new start date, through the same range check as a
            // button click.
            btnSGQuery_Click(null, null);
        }

    }
}
