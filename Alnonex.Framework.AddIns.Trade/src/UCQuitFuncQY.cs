/*
 * Shows rows in a DevExpress grid and passes user actions back to the host through two delegate
 * fields. The host assigns those delegates and reaches the grid, its view and the button editor
 * through public properties. A click on a grid row is turned into a row handle and passed to
 * quitInfo. Coded and date columns are rewritten for display only.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class UCQuitFuncQY : UserControl
    {
        /// <summary>
        /// Called with a grid row handle on a row double-click, or on a single click on column
        /// handle -1. It must be assigned before such clicks, because the mouse handler invokes it
        /// without a null check.
        /// </summary>
        public quitFuncDelegate quitInfo;

        /// <summary>
        /// Invoked by the query button handler, so it must be assigned before that handler runs.
        /// </summary>
        public QuitInfoQueryDelegate quitInfoQuery;

        public UCQuitFuncQY()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets code outside the control reach the button editor registered in the grid's
        /// repository items.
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

        /// <summary>
        /// 清空退市信息界面
        /// </summary>
        public void clearQuitInfoPanel()
        {
            // Sets the combo box text back to "2" and re-enables the query button so another query
            // can be issued.
            comboBox1.Text = "2";
            btnQuitInfoQuery.Enabled = true;
        }

        private void dgvQuitInfoView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the display text changes; the row still holds the raw code or date.
            // Convert.ToString turns a null cell value into an empty string before the lookup.
            if (e.Column.FieldName == "quit_type")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getQuitType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "interest_type")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getInterestType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "crdtrade_kind")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getCrdtradeKind(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "begin_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "end_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "interest_begin_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
        }

        private void dgvQuitInfoView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = dgvQuitInfoView.CalcHitInfo(new Point(e.X, e.Y));
            // The hit info is computed once from the click point and used by both branches.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                if (info.InRow)
                {
                    quitInfo(info.RowHandle);
                }
            }
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                if (info.Column != null)
                {
                    if (info.Column.ColumnHandle == -1)
                    {
                        // Negative handles are skipped; DevExpress uses them for group rows and
                        // special rows.
                        if (!(info.RowHandle < 0))
                        {
                            quitInfo(info.RowHandle);
                        }
                    }
                }
            }
        }

        public void btnQuitInfoQuery_Click(object sender, System.EventArgs e)
        {
            string selectType = comboBox1.Text;
            if (selectType == "2")
            {
                selectType = "";
            }
            quitInfoQuery("1");
        }
    }
}
