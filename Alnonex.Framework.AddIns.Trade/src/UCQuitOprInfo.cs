/*
 * A query-and-cancel panel whose own code does no data access: the query button turns the two
 * picked dates into eight-digit yyyyMMdd numbers and hands them to the host's QuitOprQuery
 * delegate, while the cancel button reads the focused grid row and hands its keys to
 * CancleQuitInfo. The grid's contents come from outside through the exposed grid and view
 * properties. Hosts must assign both delegates before either button can fire, since they are
 * invoked without a null check. Double-clicking a data row is a shortcut for cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class UCQuitOprInfo : UserControl
    {
        public QuitOprQueryDelegate QuitOprQuery;
        public CancleQuitInfoDelegate CancleQuitInfo;
        public UCQuitOprInfo()
        {
            InitializeComponent();

        }

        public DevExpress.XtraGrid.Views.Grid.GridView DgvQuitOprInfoView { get { return dgvQuitOprInfoView; } set { dgvQuitOprInfoView = value; } }
        public DevExpress.XtraGrid.GridControl DgvQuitOprInfo { get { return dgvQuitOprInfo; } set { dgvQuitOprInfo = value; } }

        /// <summary>
        /// 查询退出信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void hsButton21_Click(object sender, EventArgs e)
        {
            decimal startDate = 19000101;
            // Dates become numbers like 20240305, so comparing them as decimals matches calendar
            // order.
            decimal endDate = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));
            if (!dtpQUStartTime.Value.ToString("yyyyMMdd").Equals(""))
            {
                startDate = Convert.ToDecimal(dtpQUStartTime.Value.ToString("yyyyMMdd"));
            }
            if (!dtpQUEndTime.Value.ToString("yyyyMMdd").Equals(""))
            {
                endDate = Convert.ToDecimal(dtpQUEndTime.Value.ToString("yyyyMMdd"));
            }

            if (startDate > endDate)
            {
                GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
            }
            else
            {
                // The third argument is fixed at "0"; the hidden type combo box is never read
                // here.
                QuitOprQuery(startDate,endDate,"0");
            }
        }

        /// <summary>
        /// 重置页面内容
        /// </summary>
        public void clearQuitOprInfoPanel()
        {
            dtpQUStartTime.Clear();
            dtpQUEndTime.Clear();
            // Resets the range to the seven days ending now.
            dtpQUStartTime.Value = DateTime.Now.AddDays(-7);
            dtpQUEndTime.Value = DateTime.Now;
            comboBox1.Text = "2";
            this.hsButton21.Enabled = true;
        }

        /// <summary>
        /// 撤销退出信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnQUCancle_Click(object sender, EventArgs e)
        {

            // An empty grid has no focused row, so nothing is cancelled.
            if (this.dgvQuitOprInfoView.RowCount <= 0)
            {
                return;
            }
            // GetFocusedDataRow yields a row only when the grid is bound to DataTable-backed data;
            // otherwise it is null and the click does nothing.
            DataRow dr = this.dgvQuitOprInfoView.GetFocusedDataRow();
            if (dr != null)
            {
                string tradinAccount = dr["otc_code"].ToString();
                string applyNO = dr["apply_no"].ToString();

                CancleQuitInfo(tradinAccount, applyNO);
            }
        }
        /// <summary>
        /// 退出状态格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvQuitOprInfoView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the shown text changes; sorting and the underlying values keep the raw field
            // data. Both date columns share one formatter.
            if (e.Column.FieldName == "sdcpropapply_status")
            {
                e.DisplayText = TradeDataDic.getSdcpropapplyStatusQu(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "curr_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "curr_time")
            {
                e.DisplayText = tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "interest_begin_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
        }

        private void dgvQuitOprInfoView_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit test tells a click on a data row apart from one on headers or empty space.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.dgvQuitOprInfoView.CalcHitInfo(new Point(e.X, e.Y));

            //双击数据行撤销退出信息
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 2)
            {
                if (hitInfo.InRow)
                {
                    // Null arguments are fine because the cancel handler ignores them and acts on
                    // the focused row.
                    this.btnQUCancle_Click(null,null);
                }
            }
        }

    }
}
