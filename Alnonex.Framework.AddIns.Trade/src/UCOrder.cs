/*
 * A WinForms user control that shows one read-only DevExpress grid inside two nested docked
 * panels. As the grid draws each cell, it rewrites the text of time, status, property and price
 * columns, and it turns a left double-click on a data row into a public event. The panels, grid
 * and view are built in InitializeComponent, which also attaches both view handlers. Settable
 * properties expose all three controls; assigning a new view changes only the field, so the new
 * view carries none of those handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Alnonex.Framework.Entity;
using Alnonex.Framework.IoC;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    public partial class UCOrder : UserControl
    {

        private Alnonex.Framework.HSControls.hsPanel hsPanelNowDayOrder;
        /// <summary>
        /// The setter only swaps the field; it does not add the new panel to Controls or remove the
        /// old one.
        /// </summary>
        public Alnonex.Framework.HSControls.hsPanel PanelNowDayOrder
        {
            set
            {
                this.hsPanelNowDayOrder = value;
            }
            get
            {
                return this.hsPanelNowDayOrder;
            }
        }

        private Alnonex.Framework.HSControls.hsPanel hsPanel16Second;

        private DevExpress.XtraGrid.GridControl dgvRevokeDeal1;
        public DevExpress.XtraGrid.GridControl DgvRevokeDealOrder
        {
            set
            {
                this.dgvRevokeDeal1 = value;
            }
            get
            {
                return this.dgvRevokeDeal1;
            }
        }
        
        private DevExpress.XtraGrid.Views.Grid.GridView dgvRevokeDealView1;
        public DevExpress.XtraGrid.Views.Grid.GridView DgvRevokeDealViewOrder
        {
            set
            {
                this.dgvRevokeDealView1 = value;
            }
            get
            {
                return this.dgvRevokeDealView1;
            }
        }

        /// <summary>
        /// Raised only from the MouseDown handler, on a left double-click that lands inside a grid
        /// row.
        /// </summary>
        public event EventHandler dgvRevokeDealView1_DoubleClickEventHandler;

        public UCOrder()
        {

            // Must run first, since every property returns null until this creates the controls
            // and attaches the two view handlers.
            InitializeComponent();

        }

        /// <summary>
        /// Called for each cell the view draws. The column checks are independent, and columns not
        /// named here keep the grid's default text.
        /// </summary>
        private void dgvRevokeDealView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "entrust_time")
            {
                e.DisplayText = tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "entrust_status")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getEntrustStatus(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "otc_prop")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getOtcProp(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "entrust_price")
            {
                // Empty or "-" is left as the grid's default text, as for the deal price.
                if (Convert.ToString(e.Value) == "" || Convert.ToString(e.Value) == "-")
                    return;
                // The first character is dropped before parsing, e.g. "¥12.3" becomes "12.3" and
                // shows as "12.30". Text that still is not a decimal makes Convert.ToDecimal throw
                // FormatException.
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1)));
                }
                else
                {
                    // Rounds to two places, e.g. 3.456 shows as "3.46" and 5 as "5.00".
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
                }
            }
            // Formatted by the same rules as entrust_price.
            if (e.Column.FieldName == "business_price")
            {
                if (Convert.ToString(e.Value) == "" || Convert.ToString(e.Value) == "-")
                    return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1)));
                }
                else
                {
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
                }
            }
        }

        private void dgvRevokeDealView1_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo gridinfo = dgvRevokeDealView1.CalcHitInfo(new Point(e.X, e.Y));
            // Clicks equals 2 only on the second press of a double-click, so single clicks do
            // nothing here.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                if (gridinfo.InRow)
                {
                    // The event is raised with null sender and args, so handlers must not rely on
                    // either; with no subscriber nothing is raised.
                    if (this.dgvRevokeDealView1_DoubleClickEventHandler != null)
                        this.dgvRevokeDealView1_DoubleClickEventHandler(null, null);
                }
            }
        }
        
    }

}
