/*
 * A date-range query panel over a read-only grid. Clicking the query button turns both pickers
 * into yyyyMMdd numbers, stops with a tip if the start is later than the end, and otherwise passes
 * the range to the ZhongQianQuery delegate. The host fills the grid through the exposed grid, view
 * and start-picker properties, and the display handler reformats the init_date column.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    public partial class UCLottery : UserControl
    {
        /// <summary>
        /// 中签查询按钮代理
        /// </summary>
        public ZhongQianQueryDelegate ZhongQianQuery;

        /// <summary>
        /// dgvZhongQian
        /// </summary>
        public GridControl DgvZhongQian
        {
            get { return dgvZhongQian; }
            set { dgvZhongQian = value; }
        }

        /// <summary>
        /// dgvZhongQianView
        /// </summary>
        public GridView DgvZhongQianView
        {
            get { return dgvZhongQianView; }
            set { dgvZhongQianView = value; }
        }

        /// <summary>
        /// 起始日期
        /// </summary>
        public hsLabelDateTimePicker DtpZhongQianStartDate 
        {
            get { return dtpZhongQianStartDate; }
            set { dtpZhongQianStartDate = value; }
        }

        /// <summary>
        /// 日期字典显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvZhongQianView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the init_date column is reformatted. Convert.ToString turns a null cell value
            // into an empty string before it reaches dealDate.
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(System.Convert.ToString(e.Value));
            }
        }

        #region 中签查询

        public UCLottery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 中签查询按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnZhongQianQuery_Click(object sender, System.EventArgs e)
        {
            // The fallbacks are 19000101 and today, each replaced by the matching picker's value.
            decimal startDate = 19000101;
            decimal endDate = System.Convert.ToDecimal(System.DateTime.Now.ToString("yyyyMMdd"));
            if (!dtpZhongQianStartDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                startDate = System.Convert.ToDecimal(dtpZhongQianStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!dtpZhongQianEndDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                endDate = System.Convert.ToDecimal(dtpZhongQianEndDate.Value.ToString("yyyyMMdd"));
            }
            // Because yyyyMMdd has a fixed width, numeric order equals date order. For example, a
            // start of 20161025 and an end of 20150615 gives 20161025 > 20150615, so the query is
            // refused.
            if (startDate > endDate)
            {
                AddIns_Global_View.GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
                return;
            }
            // ZhongQianQuery must be assigned before any click, or this call throws.
            ZhongQianQuery(startDate, endDate);
        }

        /// <summary>
        /// 清除中签面板信息
        /// </summary>
        public void clearZhongQianPanel()
        {
            // Resets both pickers and re-enables the button so another query can be run.
            dtpZhongQianEndDate.Clear();
            dtpZhongQianStartDate.Clear();
            btnZhongQianQuery.Enabled = true;
        }

        #endregion

    }
}
