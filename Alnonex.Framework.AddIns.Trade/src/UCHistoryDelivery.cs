/*
 * Provides a query panel for history delivery records. The constructor builds the designer layout
 * and then sets label and button texts from tradeBizUnity.manyLangDic. Clicking the query button
 * turns both date pickers into yyyyMMdd numbers, stops with a tip if the start is later than the
 * end, and otherwise hands both dates plus the search text to the HistoryDeliveryQuery delegate.
 * clearHistoryDeliveryPanel resets the inputs, and the grid handler turns raw codes and dates in
 * four columns into readable text.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 历史交收指令
    /// </summary>
    public partial class UCHistoryDelivery : System.Windows.Forms.UserControl
    {
        public UCHistoryDelivery()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the labelled controls it writes to are
            // created there.
            InitLableText();
        }

        private void InitLableText()
        {
            hsLabelTextBox4.LabelText = string.Format(tradeBizUnity.manyLangDic[LangeChange.AppointmentHostingForm_Form_dm_h], GlobalData.productName);
            dtpHistoryDeliveryStartDate.LabelText = tradeBizUnity.manyLangDic[LangeChange.Trade_Panel_Label_OriginDate_h];//begin_date 起始日期
            dtpHistoryDeliveryDate.LabelText = tradeBizUnity.manyLangDic[LangeChange.Trade_Panel_Label_StopDate_h];//end_date 终止日期
            btnHistoryDeliveryQuery.Text = tradeBizUnity.manyLangDic[LangeChange.Trade_Panel_Button_Query_h];//查询
        }

        #region 交收指令查询

        /// <summary>
        /// Public field set by the host; while it is null, clicking query does nothing.
        /// </summary>
        public HistoryDeliveryDelegate HistoryDeliveryQuery;

        public void btnHistoryDeliveryQuery_Click(object sender, EventArgs e)
        {
            // Dates become fixed-width yyyyMMdd decimals, so numeric comparison matches date
            // order: 15 June 2015 becomes 20150615m, which is less than 20170513m.
            decimal ibegindate = 19000101m, ienddate = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));
            if (!dtpHistoryDeliveryStartDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                ibegindate = Convert.ToDecimal(dtpHistoryDeliveryStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!dtpHistoryDeliveryDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                ienddate = Convert.ToDecimal(dtpHistoryDeliveryDate.Value.ToString("yyyyMMdd"));
            }
            if (ibegindate > ienddate)
            {
                GlobalData.showTip(tradeBizUnity.manyLangDic[LangeChange.Trade_Panel_TipText_Date_h]);//开始日期不能大于终止日期
                return;
            }

            string strFindKey = hsLabelTextBox4.Value;

            if (HistoryDeliveryQuery != null)
            {
                HistoryDeliveryQuery(ibegindate, ienddate, strFindKey);
            }
        }

        /// <summary>
        /// 重置界面.
        /// </summary>
        public void clearHistoryDeliveryPanel()
        {
            // Sets the end date to yesterday and the start date to eight days ago, a seven-day
            // window.
            dtpHistoryDeliveryDate.Value = DateTime.Now.AddDays(-1);
            dtpHistoryDeliveryStartDate.Value = DateTime.Now.AddDays(-8);
            hsLabelTextBox4.Value = "";
            // Re-enables the query button in case it was disabled.
            btnHistoryDeliveryQuery.Enabled = true;

        }

        #endregion

        /// <summary>
        /// Columns not named here keep the grid's default text.
        /// </summary>
        private void dgvHistoryDeliveryView_CustomColumnDisplayText(object sender,
             DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "picking_type")
            {
                e.DisplayText = TradeDataDic.getPickingType(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "picking_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "sdcpropapply_status")
            {
                e.DisplayText = TradeDataDic.getSdcpropapplyStatus(Convert.ToString(e.Value));
            }
        }
    }
}
