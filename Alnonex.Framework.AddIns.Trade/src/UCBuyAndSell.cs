/*
 * Lays out a quick-trade strip: a buy panel, a quotation panel and a sell control docked left in
 * that order, 231 pixels wide each, with a read-only holdings grid filling the rest of the width.
 * The properties hand these parts to outside code, which fills the panels and works with the grid.
 * A left double-click on a grid row is turned into the public event. When the global row-style
 * flag is on, the cell-draw handler colors holding rows by the sign of their income balance. The
 * display-text handler strips a leading ¥ and fixes decimal places for six numeric fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIn;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 快速交易列表
    /// </summary>
    public partial class UCBuyAndSell : UserControl
    {
        /// <summary>
        /// Raised only for a left double-click on a data row of the holdings view, and handlers
        /// receive null for both sender and arguments.
        /// </summary>
        public event EventHandler dgvHoldAmountView9_DoubleClick;

        /// <summary>
        /// 行情数据
        /// </summary>
        public HSControls.hsPanel BuyAndSellQuotationPanel
        {
            get { return hsPanelSecond; }
            // Assigning only replaces the field reference; the panel that InitializeComponent
            // already added to the layout stays in place, and the same holds for the setters
            // below.
            set { hsPanelSecond = value; }
        }
        /// <summary>
        /// 买入
        /// </summary>
        public HSControls.hsPanel BuyAndSellPanelBuy
        {
            get { return hsPanelFirst; }
            set { hsPanelFirst = value; }
        }
        /// <summary>
        ///卖出
        /// </summary>
        public UCSell UcBothSell
        {
            get { return ucSell1; }
            set { ucSell1 = value; }
        }

        /// <summary>
        /// Exposes the holdings grid and its main view, the view whose draw and mouse events this
        /// control handles.
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvHoldAmount9
        {
            get { return dgvHoldAmount9; }
            set { dgvHoldAmount9 = value; } 
        }

        public DevExpress.XtraGrid.Views.Grid.GridView DgvHoldAmountView9 
        {
            get { return dgvHoldAmountView9; }
            set { dgvHoldAmountView9 = value; } 
        }

        public UCBuyAndSell()
        {
            InitializeComponent();
        }

        //双击行时触发事件
        private void dgvHoldAmountView9_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-testing uses the mouse position inside the grid, so a double-click on the
            // header, footer or empty area gives InRow false and raises nothing.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitinfo = dgvHoldAmountView9.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {

                if (hitinfo.InRow && dgvHoldAmountView9_DoubleClick != null)
                {                    
                    dgvHoldAmountView9_DoubleClick.Invoke(null, null);
                }
            }
        }

        private void dgvHoldAmountView9_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // A shared flag in AddIns_Global_View.GlobalData switches row coloring; when it is
            // off, cells keep the view's default appearance.
            if (AddIns_Global_View.GlobalData.holdRowStyle)
            {
                // Negative handles belong to group rows and other non-data rows, which have no
                // income_balance to read.
                if (e.RowHandle >= 0)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;                 
                    // Every cell of a row reads the same income_balance column, so the color
                    // covers the whole row rather than only that column.
                    string vIncomeBalanceStr = view.GetRowCellValue(e.RowHandle, view.Columns["income_balance"]).ToString();

                    decimal vIncomeBalance = new decimal();
                    // An empty value leaves the balance at zero, which matches neither branch
                    // below, so the row keeps its default color.
                    if (vIncomeBalanceStr != "")
                    {
                        vIncomeBalance = Convert.ToDecimal(vIncomeBalanceStr);
                    }

                    // Example: 150.5 gives red text, -20 gives blue, and 0 keeps the default.
                    if (vIncomeBalance > 0)
                    {
                        //============幅度字体修改成红色 232 54 51
                        e.Appearance.ForeColor = Color.FromArgb(232, 54, 51);
                        e.Appearance.Options.UseForeColor = true;
                    }
                    else if (vIncomeBalance < 0)
                    {
                        //============幅度字体修改成蓝色
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Options.UseForeColor = true;
                    }
                }
            }
        }

        private void dgvHoldAmountView9_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Each block below handles one field: an empty display text returns at once, and
            // otherwise the raw value has a leading ¥ trimmed and is reformatted.
            if (e.Column.FieldName == "cost_price")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1,Convert.ToString(e.Value).Length - 1);
                }
                // cost_price keeps three decimals, so a value of ¥12.3456 shows as 12.346, while
                // the other five fields round to two places and show 12.35.
                e.DisplayText = string.Format("{0:0.000}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "income_balance_ratio")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "last_price")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "market_value")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "income_balance")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            // YKBI is formatted like the other two-decimal fields; a value that is not numeric
            // after trimming makes Convert.ToDecimal throw.
            if (e.Column.FieldName == "YKBI")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
        }
    }
}
