/*
 * Shows product rows in a read-only grid and turns clicks on it into callbacks for the host. A
 * double-click on a row, or a press on the repository editor's button while rows exist, raises
 * dgvProductInfoView_DoubleClickEventHandler. A single left click over a data row in a column
 * whose handle is -1 passes that row handle to productInfo. Coded, date and fee columns have their
 * display text rewritten through global helpers as cells are drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 产品信息
    /// </summary>
    public partial class UCProductInfo : UserControl
    {
        /// <summary>
        /// Receives the clicked row handle; it is invoked without a null check, so the host assigns
        /// it before the grid takes clicks.
        /// </summary>
        public productInfoDelegate productInfo;// 委托变量

        /// <summary>
        /// Raised with null sender and null args, so subscribers must read the focused row from
        /// DgvProductInfoView.
        /// </summary>
        public event EventHandler dgvProductInfoView_DoubleClickEventHandler; //双击事件处理器


        public RepositoryItemButtonEdit RepositoryItemButtonEdt1
        {
            get
            {
                return this.repositoryItemButtonEdit1;
            }
            set
            {
                this.repositoryItemButtonEdit1 = value;

            }
        }

        /// <summary>
        /// The setter only swaps the field; MainView and the handlers wired in InitializeComponent
        /// stay on the original view, while the handlers below use whatever the field holds.
        /// </summary>
        public GridView DgvProductInfoView
        {
            get { return dgvProductInfoView; }
            set { dgvProductInfoView = value; }
        }

        public GridControl DgvProductInfo
        {
            get { return dgvProductInfo; }
            set { dgvProductInfo = value; }
        }

        public UCProductInfo()
        {
            InitializeComponent();
        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (dgvProductInfoView.RowCount > 0)
            {
                this.dgvProductInfoView_DoubleClickEventHandler(null, null);
            }
        }

        private void dgvProductInfoView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Each check is separate, and columns not listed keep the grid's default text.
            if (e.Column.FieldName == "trustee_mode")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getTrusteeMode(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "trustee_unit")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getExchangeUnit(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "begin_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "end_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "appraisal_fare")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealAppraisalFare(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "yuyue")
            {
                // Sets the colour on the column's AppearanceCell, so it covers every cell of that
                // column.
                e.Column.AppearanceCell.ForeColor = Color.Blue;
            }
        }

        private void dgvProductInfoView_MouseDown(object sender, MouseEventArgs e)
        {
            // Computed once from the click point and shared by the double-click and single-click
            // branches.
            GridHitInfo _hitInfo = dgvProductInfoView.CalcHitInfo(new Point(e.X, e.Y));

            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                if (_hitInfo.InRow)
                {
                    this.dgvProductInfoView_DoubleClickEventHandler(null, null);
                }
            }


            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {

                if (_hitInfo.Column != null)
                {
                    if (_hitInfo.Column.ColumnHandle == -1)
                    {

                        // Negative row handles, such as group rows, are skipped, so the delegate
                        // only sees data row handles.
                        if (_hitInfo.RowHandle >= 0)
                        {
                            this.productInfo.Invoke(_hitInfo.RowHandle);

                        }

                    }

                }

            }
        }
    

    }
}
