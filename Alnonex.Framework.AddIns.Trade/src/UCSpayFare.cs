/*
 * Lets the user pick a start and end date, turns both into yyyyMMdd numbers and passes them to the
 * host-supplied SpaySkfareQuery delegate, whose results appear in the grid. The grid shows
 * readable text for two coded columns through TradeDataDic. InitView resets the dates to the last
 * seven days, loads the grid's column layout while a shared GlobalData flag is unset, and then
 * runs the query at once. SpaySkfareQuery must be assigned before InitView or a click on the query
 * button.
 */
namespace Alnonex.Framework.AddIns
{
    using System;
    using System.Windows.Forms;
    using Alnonex.Framework.HSControls;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Columns;
    using AddIns_Global_View;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;


    /// <summary>
    /// 支付股份适当性
    /// </summary>
    public partial class UCSpayFare : UserControl
    {
        #region 成员变量

        /// <summary>
        /// Called with the begin and end dates as yyyyMMdd decimals, for example 20150615.
        /// </summary>
        public SpayFareQueryDelegate SpaySkfareQuery;
        MyColumnLayout xmlLayoutInfo = new MyColumnLayout();

        #endregion

        #region 初始化
        public UCSpayFare()
        {
            InitializeComponent();
        }
        #endregion

        #region 公有属性
        /// <summary>
        /// 提供支付股份适当性查询表格
        /// </summary>
        public GridControl spaySkfareGridQuery
        {
            get { return SpaySkfareGrid; }
            set { this.SpaySkfareGrid = value; }
        }

        /// <summary>
        /// 提供支付股份适当性查询表格属性
        /// </summary>
        public GridView spaySkfareGridView
        {
            get { return SpaySkfareGridView; }
            set { this.SpaySkfareGridView = value; }
        }
        #endregion

        #region 私有方法

        private void SpaySkfareGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only these two fields get mapped text; every other column keeps its default display.
            if (e.Column.FieldName == "otcfare_type")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getOtcfareType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "deal_status")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getDealStatus(Convert.ToString(e.Value));
            }
        }

        private void btnSpaySkfare_Click(object sender, EventArgs e)
        {
            decimal beginDate = 0;
            decimal endDate = 0;
            if (!(dtpSpaySkfareStartDate.Value.ToString("yyyyMMdd").Equals("")))
            {
                // Example: 15 June 2015 becomes 20150615, so comparing the numbers follows
                // calendar order and the time of day is dropped.
                beginDate = System.Convert.ToDecimal(dtpSpaySkfareStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!(dtpSpaySkfareEndDate.Value.ToString("yyyyMMdd").Equals("")))
            {
                endDate = System.Convert.ToDecimal(dtpSpaySkfareEndDate.Value.ToString("yyyyMMdd"));
            }
            // Equal dates pass; a start of 20161108 with an end of 20161101 shows the tip and
            // skips the query.
            if (beginDate > endDate)
            {
                AddIns_Global_View.GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
                return;
            }
            else
            {
                SpaySkfareQuery(beginDate, endDate);
            }
        }

        /// <summary>
        /// 清空支付股份适当性
        /// </summary>
        private void clearSpaySkfare()
        {
            // The default range covers the past week up to today.
            this.dtpSpaySkfareStartDate.Value = DateTime.Now.AddDays(-7);
            this.dtpSpaySkfareEndDate.Value = DateTime.Now;
            this.btnSpaySkfare.Enabled = true;
        }
        #endregion

        #region 内部接口
        public void InitView()
        {
            clearSpaySkfare();
            // 支付股份适当性表格
            if (!(GlobalData.SpaySkfarePanelGrid))
            {
                // The layout applied is the grid named below in group 619910; afterwards the
                // shared flag stops it being applied again.
                string xmlGroupName = "619910";
                string gridName = "dgvSpaySkfareGrid";
                MyGrid myGrid = xmlLayoutInfo.findGroupByName(xmlGroupName).findGridByName(gridName);
                CommonFunction.addLayoutToView(SpaySkfareGridView, myGrid);
                GlobalData.SpaySkfarePanelGrid = true;
            }
           // Runs the first query right away; the handler ignores sender and event arguments, so
           // nulls are passed.
           btnSpaySkfare_Click(null,null);
        }
        #endregion

    }

}
