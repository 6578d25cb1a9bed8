/*
 * A user control that lists quit records in a read-only DevExpress grid and passes user actions
 * back to its host through two delegate fields. The host must assign quitInfo and quitInfoQuery
 * before use. The grid's mouse handler passes a row handle to quitInfo, and the query button calls
 * quitInfoQuery. Code and date cells are turned into display text as the grid draws them, and
 * clearQuitInfoPanel resets the filter box and the query button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    public partial class UCQuitFunc : UserControl
    {
        /// <summary>
        /// Receives the handle of the row the user picked. It must be assigned before the grid is
        /// clicked, because the mouse handler invokes it without a null check.
        /// </summary>
        public quitFuncDelegate quitInfo;
        public QuitInfoQueryDelegate quitInfoQuery;

        /// <summary>
        /// These setters only replace the field; the grid built in InitializeComponent keeps the
        /// view and repository item it was given.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdtQuit
        {
            get { return repositoryItemButtonEditQuit; }
            set { repositoryItemButtonEditQuit = value; }
        }
        public DevExpress.XtraGrid.Views.Grid.GridView DgvQuitInfoView
        {
            get { return dgvQuitInfoView; }
            set { dgvQuitInfoView = value; }
        }
        public DevExpress.XtraGrid.GridControl DgvQuitInfo
        {
            get { return dgvQuitInfo; }
            set { dgvQuitInfo = value; }
        }
        public UCQuitFunc()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 退市Panel
        /// </summary>
        public void clearQuitInfoPanel()
        {
            // Puts "2" into the type box text and enables the query button again.
            comboBox1.Text = "2";
            this.btnQuitInfoQuery.Enabled = true;
        }
        private void dgvQuitInfoView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            //退市类型
            if (e.Column.FieldName == "quit_type")
            {
                // For a null cell value, Convert.ToString yields an empty string, which is what
                // the lookup then receives.
                e.DisplayText = TradeDataDic.getQuitType(Convert.ToString(e.Value));
            }
            //补息费类型
            if (e.Column.FieldName == "interest_price_type")
            {
                e.DisplayText = TradeDataDic.getInterestType(Convert.ToString(e.Value));
            }

            //信用业务分类
            if (e.Column.FieldName == "crdtrade_kind")
            {
                e.DisplayText = TradeDataDic.getCrdtradeKind(Convert.ToString(e.Value));
            }
            //开始日期
            if (e.Column.FieldName == "begin_date")
            {
                // Only the shown text changes; the cell value stays as stored.
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            //结束日期
            if (e.Column.FieldName == "end_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            //补息开始日期
            if (e.Column.FieldName == "interest_begin_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
        }
        /// <summary>
        /// 退市表格鼠标单击按钮退市,单击行转入退市窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvQuitInfoView_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hInfo = dgvQuitInfoView.CalcHitInfo(new Point(e.X, e.Y));
            // A left double click anywhere in a row opens that row through quitInfo.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                if (hInfo.InRow)
                {
                    quitInfo(hInfo.RowHandle);
                }
            }
            // A left single click acts only when it lands in a column whose handle is -1 and on a
            // row handle of 0 or more, so header clicks are ignored.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                if (hInfo.Column != null)
                {
                    if (hInfo.Column.ColumnHandle == -1)
                    {
                        if (hInfo.RowHandle >= 0)
                        {
                            quitInfo(hInfo.RowHandle);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 退市查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnQuitInfoQuery_Click(object sender, EventArgs e)
        {
            string strQuitType = this.comboBox1.Text;
            if (strQuitType == "2")
            {
                strQuitType = "";
            }
            // Invokes the delegate with the argument "0"; a null quitInfoQuery makes this throw a
            // NullReferenceException.
            quitInfoQuery("0");


        }
    }
}
