/*
 * Queries records by date range and cancels one, handing both actions to delegates the host
 * assigns. The query button turns the two pickers into yyyyMMdd numbers for QuitOprQuery; the
 * cancel button or a double click in a row passes the focused row's otc_code and apply_no to
 * CancleQuitInfo. Status, date and time columns get converted display text while bound values stay
 * raw.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.Communication;
using AddIns_Global_View;
namespace Alnonex.Framework.AddIns
{
    public partial class UCQuitOprInfoQY : UserControl
    {
        public QuitOprQueryDelegate QuitOprQuery;
        public CancleQuitInfoDelegate CancleQuitInfo;
        public UCQuitOprInfoQY()
        {
            InitializeComponent();

        }
        /// <summary>
        /// 交易DataGridView表
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView DgvQuitOprInfoView
        {
            set { dgvQuitOprInfoView = value; }
            get { return dgvQuitOprInfoView; }
        }
        public DevExpress.XtraGrid.GridControl DgvQuitOprInfo
        {
            set { dgvQuitOprInfo = value; }
            get { return dgvQuitOprInfo; }
        }
        #region 退出操作信息查询部分
        public void hsButton21_Click(object sender, EventArgs e)
        {
            // Dates become yyyyMMdd decimals so numeric comparison follows calendar order, e.g. 15
            // June 2015 gives 20150615, below any later day; 19000101 and today are the defaults.
            Decimal startTime = 19000101;
            Decimal endTime = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));
            if (!dtpQUStartTime.Value.ToString("yyyyMMdd").Equals(""))
            {
                startTime = Convert.ToDecimal(dtpQUStartTime.Value.ToString("yyyyMMdd"));
            }
            if (!dtpQUEndTime.Value.ToString("yyyyMMdd").Equals(""))
            {
                endTime = Convert.ToDecimal(dtpQUEndTime.Value.ToString("yyyyMMdd"));
            }
            // An inverted range only shows a tip and sends no query.
            if (startTime > endTime)
            {
                GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
            }
            else
            {
                string queryType;
                queryType = comboBox1.Text;//查询类型数值
                if (queryType == "2")
                {
                    queryType = "0";
                }
                QuitOprQuery(startTime, endTime, "1");//查询
            }
        }
        public void clearQuitOprInfoPanel()
        {
            // Clears the pickers, then sets a range from seven days ago to now and re-enables the
            // query button.
            dtpQUStartTime.Clear();
            dtpQUEndTime.Clear();
            dtpQUStartTime.Value = DateTime.Now.AddDays(-7);
            dtpQUEndTime.Value = DateTime.Now;
            comboBox1.Text = "2";
            hsButton21.Enabled = true;
        }

        public void btnQUCancle_Click(object sender, EventArgs e)//撤销
        {
            if (dgvQuitOprInfoView.RowCount > 0)
            {
                // Acts on the focused row, not necessarily the one under the cursor; nothing
                // happens on an empty grid or with no focused DataRow.
                DataRow focusedRow = dgvQuitOprInfoView.GetFocusedDataRow();

                if (focusedRow != null)
                {
                    string otcCode = focusedRow["otc_code"].ToString();
                    string entrust_no = focusedRow["apply_no"].ToString();
                    CancleQuitInfo(otcCode, entrust_no);

                }//end if(focusedRow != null)   
            }
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// Changes only the text drawn; the bound values that the cancel path reads stay raw.
        /// Convert.ToString turns a null value into an empty string before formatting.
        /// </summary>
        private void dgvQuitOprInfoView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            //状态转换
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
        #endregion

        private void dgvQuitOprInfoView_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info;
            info = this.dgvQuitOprInfoView.CalcHitInfo(new Point(e.X, e.Y));
            // A left double click inside any row runs the cancel handler with null arguments,
            // which it doesn't read.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {               
                if (info.InRow)
                {
                    btnQUCancle_Click(null,null);
                }
            }
        }
    }
}
