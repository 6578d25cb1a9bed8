/*
 * Lays out two read-only DevExpress grids in one user control: a funds grid in a strip docked to
 * the top, and a holdings grid filling the space below it. Each view's CustomColumnDisplayText
 * handler rewrites the text of its listed numeric columns by reparsing e.Value and applying a
 * fixed decimal format. When GlobalData.holdRowStyle is on, the holdings view colours each row by
 * the sign of its income. Both views write GlobalData.focusAtAssertOrHold when they gain focus,
 * and a left double-click on a holdings row raises the public event. The control assigns no data
 * source; the grids and views are exposed through read-write properties for binding.
 */
namespace Alnonex.Framework.AddIns
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using AddIns_Global_View;
    using DevExpress.XtraGrid.Views;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using Alnonex.Framework.HSControls;

    /// <summary>
    /// Hosts two read-only grids: the funds summary docked at the top and the holdings list filling
    /// the rest, with focus, formatting and double-click handling wired in the designer method.
    /// </summary>
    public class UCHold : UserControl
    {
        /// <summary>
        /// Stays null after InitializeComponent, so Dispose skips it unless something else assigns
        /// it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Root panel docked to fill the control; it holds both grid panels.
        /// </summary>
        private hsPanel hsPanelHold;
        /// <summary>
        /// Fill-docked panel that holds the holdings grid and takes whatever height the top panel
        /// leaves.
        /// </summary>
        private hsPanel hsPanel15Third;
        private DevExpress.XtraGrid.GridControl dgvHoldAmount2;
        /// <summary>
        /// The only view with handlers for drawing, mouse input and the double-click event.
        /// </summary>
        private GridView dgvHoldAmountView2;
        /// <summary>
        /// Top-docked panel that holds the funds grid.
        /// </summary>
        private hsPanel hsPanel15second;
        private DevExpress.XtraGrid.GridControl dgvAssetsInfo;
        private GridView dgvAssetsInfoView;

        public DevExpress.XtraGrid.GridControl DgvHoldAmount2
        {
            get => 
                this.dgvHoldAmount2;
            set
            {
                this.dgvHoldAmount2 = value;
            }
        }

        /// <summary>
        /// The setter only swaps the field, so a replacement view gets none of the handlers
        /// attached in InitializeComponent; MouseDown, however, hit-tests whatever view the field
        /// holds.
        /// </summary>
        public GridView DgvHoldAmountView2
        {
            get => 
                this.dgvHoldAmountView2;
            set
            {
                this.dgvHoldAmountView2 = value;
            }
        }

        public DevExpress.XtraGrid.GridControl DgvAssetsInfo
        {
            get => 
                this.dgvAssetsInfo;
            set
            {
                this.dgvAssetsInfo = value;
            }
        }

        /// <summary>
        /// As with the holdings view, assigning here leaves the formatting and focus handlers on
        /// the view built in InitializeComponent.
        /// </summary>
        public GridView DgvAssetsInfoView
        {
            get => 
                this.dgvAssetsInfoView;
            set
            {
                this.dgvAssetsInfoView = value;
            }
        }

        /// <summary>
        /// Raised on a left double-click over a holding row; see the mouse-down handler for how it
        /// is detected.
        /// </summary>
        public event EventHandler dgvHoldAmountView2_DoubleClickEventHandler;

        /// <summary>
        /// All panels, grids and event subscriptions exist once this returns, so the public grid
        /// properties are non-null.
        /// </summary>
        public UCHold()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Formats the four money columns of the funds summary to two decimals and replaces the
        /// currency code column with its translated name; other columns keep the grid's own text.
        /// </summary>
        private void dgvAssetsInfoView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Each money column follows the same steps: return on empty grid text, then parse
            // e.Value's string without a leading ¥ and format it with two decimals. For example, a
            // value of 1234.567 shows as "1234.57".
            if (e.Column.FieldName == "fetch_balance")
            {
                // This return leaves the whole handler, so the cell keeps its empty text.
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    // The stripped text is overwritten on the next line from e.Value, with the sign
                    // trimmed, so only the two-decimal format reaches the grid.
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // Formats to two decimals with truncating rounding rules of decimal formatting,
                // e.g. 1234.5 shows as "1234.50"; an empty display text returns earlier so a null
                // value is never converted here.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            // Convert.ToDecimal parses with the current culture; a value string that is not a
            // number throws FormatException out of the event.
            if (e.Column.FieldName == "enable_balance")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "asset_balance")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "current_balance")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            // Unlike the money columns, this branch has no empty-text guard and no parsing;
            // whatever getEnMoneyType returns becomes the cell text.
            if (e.Column.FieldName == "en_money_type")
            {
                // Runs even for an empty value, so the dictionary lookup must cope with an empty
                // string.
                e.DisplayText = TradeDataDic.getEnMoneyType(Convert.ToString(e.Value));
            }
        }

        /// <summary>
        /// Records that the funds grid holds focus; the holdings grid writes 1, so code reading
        /// this value tells the two grids apart by it.
        /// </summary>
        private void dgvAssetsInfoView_GotFocus(object sender, EventArgs e)
        {
            // The value stays 2 until the holdings view gains focus, because nothing here resets
            // it.
            GlobalData.focusAtAssertOrHold = 2;
        }

        /// <summary>
        /// Formats the holding columns: cost price keeps three decimals (e.g. 10.1234 shows as
        /// "10.123") while every other listed column keeps two.
        /// </summary>
        private void dgvHoldAmountView2_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Same steps as the funds handler; only the decimal count differs. For example,
            // 12.3456 shows as "12.346" here but would show as "12.35" in the two-decimal columns.
            if (e.Column.FieldName == "cost_price")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.000}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            // The ratio is shown as a plain number, with no percent sign added, so 0.1234 shows as
            // "0.12".
            if (e.Column.FieldName == "income_balance_ratio")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "last_price")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "market_value")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "income_balance")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            // The field names are distinct, so at most one branch matches a given cell.
            if (e.Column.FieldName == "YKBI")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
        }

        /// <summary>
        /// Colours a whole holding row by the sign of its income_balance, but only when the global
        /// row-style switch is on; a zero or empty income leaves the default colours.
        /// </summary>
        private void dgvHoldAmountView2_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles are group and special rows, which hold no income value to read.
            if (GlobalData.holdRowStyle && (e.RowHandle >= 0))
            {
                decimal num;
                // The handler runs once per cell but reads the row's income_balance rather than
                // e.CellValue, so every cell in a row gets the same colour.
                GridView view = sender as GridView;
                // ToString on the cell value assumes the column exists and the cell is not null; a
                // null cell would throw here rather than fall into the empty-string branch.
                string str = view.GetRowCellValue(e.RowHandle, view.Columns["income_balance"]).ToString();
                if (str == "")
                {
                    // Zero matches neither sign test, so the row keeps its even, odd or selection
                    // colours.
                    num = new decimal();
                }
                else
                {
                    // Text that does not parse as a decimal throws FormatException while the cell
                    // is being drawn.
                    num = Convert.ToDecimal(str);
                }
                // Profit draws in red and loss in blue; UseForeColor must be set or the assigned
                // colour is ignored.
                if (num > 0M)
                {
                    e.Appearance.ForeColor = Color.FromArgb(0xe8, 0x36, 0x33);
                    e.Appearance.Options.UseForeColor = true;
                }
                else if (num < 0M)
                {
                    e.Appearance.ForeColor = Color.Blue;
                    e.Appearance.Options.UseForeColor = true;
                }
            }
        }

        /// <summary>
        /// Writes 1 for the holdings view; whichever view gained focus most recently decides the
        /// shared value.
        /// </summary>
        private void dgvHoldAmountView2_GotFocus(object sender, EventArgs e)
        {
            GlobalData.focusAtAssertOrHold = 1;
        }

        /// <summary>
        /// Raises the double-click event from MouseDown with a click count of two, and only when
        /// the hit is on a data row, so double-clicks on headers, footer or empty space are
        /// ignored.
        /// </summary>
        private void dgvHoldAmountView2_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit test uses the mouse position from the view's MouseDown arguments.
            GridHitInfo info = this.dgvHoldAmountView2.CalcHitInfo(new Point(e.X, e.Y));
            // e.Clicks is 2 on the second press of a double-click, so the event fires on that
            // press rather than on release; right and middle double-clicks are ignored.
            if ((e.Button == MouseButtons.Left) && ((e.Clicks == 2) && info.InRow))
            {
                // Invoked only when a handler has subscribed; subscribers receive null sender and
                // args and must read the focused row from the view themselves.
                this.dgvHoldAmountView2_DoubleClickEventHandler?.Invoke(null, null);
            }
        }

        /// <summary>
        /// Disposes the designer container only when disposing explicitly, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The panels and grids are not in components; base.Dispose releases them through the
            // Controls collection.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: UCHold contains hsPanelHold, which contains two panels, each
        /// holding one GridControl whose MainView is its own GridView. Layout is suspended and the
        /// grids are wrapped in BeginInit/EndInit so that all settings are applied together. The
        /// fill panel is added first and the top panel second; WinForms docks the last-added
        /// control first, so the top strip is placed before the fill panel takes the rest. Both
        /// views are read-only and share row colours, only the holdings view shows a footer, and
        /// only the funds view disables filtering.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelHold = new hsPanel();
            this.hsPanel15Third = new hsPanel();
            this.dgvHoldAmount2 = new DevExpress.XtraGrid.GridControl();
            this.dgvHoldAmountView2 = new GridView();
            this.hsPanel15second = new hsPanel();
            this.dgvAssetsInfo = new DevExpress.XtraGrid.GridControl();
            this.dgvAssetsInfoView = new GridView();
            this.hsPanelHold.SuspendLayout();
            this.hsPanel15Third.SuspendLayout();
            this.dgvHoldAmount2.BeginInit();
            this.dgvHoldAmountView2.BeginInit();
            this.hsPanel15second.SuspendLayout();
            this.dgvAssetsInfo.BeginInit();
            this.dgvAssetsInfoView.BeginInit();
            base.SuspendLayout();
            this.hsPanelHold.Controls.Add(this.hsPanel15Third);
            this.hsPanelHold.Controls.Add(this.hsPanel15second);
            this.hsPanelHold.Dock = DockStyle.Fill;
            this.hsPanelHold.Location = new Point(0, 0);
            this.hsPanelHold.Name = "hsPanelHold";
            this.hsPanelHold.Size = new Size(0x535, 0xe3);
            this.hsPanelHold.TabIndex = 2;
            this.hsPanel15Third.Controls.Add(this.dgvHoldAmount2);
            this.hsPanel15Third.Dock = DockStyle.Fill;
            this.hsPanel15Third.Location = new Point(0, 0x4f);
            this.hsPanel15Third.Name = "hsPanel15Third";
            this.hsPanel15Third.Size = new Size(0x535, 0x94);
            this.hsPanel15Third.TabIndex = 2;
            this.dgvHoldAmount2.Dock = DockStyle.Fill;
            this.dgvHoldAmount2.Location = new Point(0, 0);
            this.dgvHoldAmount2.MainView = this.dgvHoldAmountView2;
            this.dgvHoldAmount2.Name = "dgvHoldAmount2";
            this.dgvHoldAmount2.Size = new Size(0x535, 0x94);
            this.dgvHoldAmount2.TabIndex = 1;
            this.dgvHoldAmount2.ViewCollection.AddRange(new BaseView[] { this.dgvHoldAmountView2 });
            this.dgvHoldAmountView2.Appearance.EvenRow.BackColor = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.dgvHoldAmountView2.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvHoldAmountView2.Appearance.FocusedRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvHoldAmountView2.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvHoldAmountView2.Appearance.HeaderPanel.BackColor = Color.FromArgb(0xe1, 0xe1, 0xe1);
            this.dgvHoldAmountView2.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvHoldAmountView2.Appearance.HideSelectionRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvHoldAmountView2.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvHoldAmountView2.Appearance.OddRow.BackColor = Color.White;
            this.dgvHoldAmountView2.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvHoldAmountView2.Appearance.SelectedRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvHoldAmountView2.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvHoldAmountView2.ColumnPanelRowHeight = 0x1a;
            this.dgvHoldAmountView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.dgvHoldAmountView2.GridControl = this.dgvHoldAmount2;
            this.dgvHoldAmountView2.GroupRowHeight = 0x17;
            this.dgvHoldAmountView2.Name = "dgvHoldAmountView2";
            this.dgvHoldAmountView2.OptionsBehavior.Editable = false;
            this.dgvHoldAmountView2.OptionsCustomization.AllowColumnMoving = false;
            this.dgvHoldAmountView2.OptionsMenu.EnableColumnMenu = false;
            this.dgvHoldAmountView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvHoldAmountView2.OptionsView.ColumnAutoWidth = false;
            this.dgvHoldAmountView2.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvHoldAmountView2.OptionsView.EnableAppearanceOddRow = true;
            this.dgvHoldAmountView2.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
            this.dgvHoldAmountView2.OptionsView.ShowFooter = true;
            this.dgvHoldAmountView2.OptionsView.ShowGroupPanel = false;
            this.dgvHoldAmountView2.OptionsView.ShowIndicator = false;
            this.dgvHoldAmountView2.RowHeight = 0x17;
            this.dgvHoldAmountView2.CustomDrawCell += new RowCellCustomDrawEventHandler(this.dgvHoldAmountView2_CustomDrawCell);
            this.dgvHoldAmountView2.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.dgvHoldAmountView2_CustomColumnDisplayText);
            this.dgvHoldAmountView2.MouseDown += new MouseEventHandler(this.dgvHoldAmountView2_MouseDown);
            this.dgvHoldAmountView2.GotFocus += new EventHandler(this.dgvHoldAmountView2_GotFocus);
            this.hsPanel15second.Controls.Add(this.dgvAssetsInfo);
            this.hsPanel15second.Dock = DockStyle.Top;
            this.hsPanel15second.Location = new Point(0, 0);
            this.hsPanel15second.Name = "hsPanel15second";
            this.hsPanel15second.Size = new Size(0x535, 0x4f);
            this.hsPanel15second.TabIndex = 1;
            this.dgvAssetsInfo.Dock = DockStyle.Fill;
            this.dgvAssetsInfo.Location = new Point(0, 0);
            this.dgvAssetsInfo.MainView = this.dgvAssetsInfoView;
            this.dgvAssetsInfo.Name = "dgvAssetsInfo";
            this.dgvAssetsInfo.Size = new Size(0x535, 0x4f);
            this.dgvAssetsInfo.TabIndex = 1;
            this.dgvAssetsInfo.ViewCollection.AddRange(new BaseView[] { this.dgvAssetsInfoView });
            this.dgvAssetsInfoView.Appearance.EvenRow.BackColor = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.dgvAssetsInfoView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvAssetsInfoView.Appearance.FocusedRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvAssetsInfoView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvAssetsInfoView.Appearance.HeaderPanel.BackColor = Color.FromArgb(0xe1, 0xe1, 0xe1);
            this.dgvAssetsInfoView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvAssetsInfoView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvAssetsInfoView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvAssetsInfoView.Appearance.OddRow.BackColor = Color.White;
            this.dgvAssetsInfoView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvAssetsInfoView.Appearance.SelectedRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvAssetsInfoView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvAssetsInfoView.ColumnPanelRowHeight = 0x1a;
            this.dgvAssetsInfoView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.dgvAssetsInfoView.GridControl = this.dgvAssetsInfo;
            this.dgvAssetsInfoView.GroupRowHeight = 0x17;
            this.dgvAssetsInfoView.Name = "dgvAssetsInfoView";
            this.dgvAssetsInfoView.OptionsBehavior.Editable = false;
            this.dgvAssetsInfoView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvAssetsInfoView.OptionsCustomization.AllowFilter = false;
            this.dgvAssetsInfoView.OptionsMenu.EnableColumnMenu = false;
            this.dgvAssetsInfoView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvAssetsInfoView.OptionsView.ColumnAutoWidth = false;
            this.dgvAssetsInfoView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvAssetsInfoView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvAssetsInfoView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
            this.dgvAssetsInfoView.OptionsView.ShowGroupPanel = false;
            this.dgvAssetsInfoView.OptionsView.ShowIndicator = false;
            this.dgvAssetsInfoView.RowHeight = 0x17;
            this.dgvAssetsInfoView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.dgvAssetsInfoView_CustomColumnDisplayText);
            this.dgvAssetsInfoView.GotFocus += new EventHandler(this.dgvAssetsInfoView_GotFocus);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.hsPanelHold);
            base.Name = "UCHold";
            base.Size = new Size(0x535, 0xe3);
            this.hsPanelHold.ResumeLayout(false);
            this.hsPanel15Third.ResumeLayout(false);
            this.dgvHoldAmount2.EndInit();
            this.dgvHoldAmountView2.EndInit();
            this.hsPanel15second.ResumeLayout(false);
            this.dgvAssetsInfo.EndInit();
            this.dgvAssetsInfoView.EndInit();
            base.ResumeLayout(false);
        }
    }
}
