/*
 * Shows past trades in a detail grid and, on request, a summary grid built from that grid's data.
 * The query button checks the date order and passes the range to the owner through
 * doDealQueryHistory. The owner fills the detail grid through DgvHistoryDeal. The summary button
 * either goes back to the detail grid or asks the owner, through showMenuStrip3, to show a menu.
 * The two public set methods switch to a summary mode and record it in GlobalData.gatherFlagDeal,
 * a shared flag that the button handler reads. Two display-text handlers format money columns to
 * two decimals and pass dates through tradeBizUnity.
 */
namespace Alnonex.Framework.AddIns
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Collections.Generic;
    using System.Drawing;
    using AddIns_Global_View;
    using DevExpress.Utils;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Alnonex.Framework.HSControls;
    using System.Windows.Forms;


    public class UCTransactionHistory : UserControl
    {
        /// <summary>
        /// Owner-supplied query callback. It gets the start and end as yyyyMMdd decimals and the
        /// picker span by ref. It is called only after the start date passes the order check.
        /// </summary>
        public doDealQueryHistoryDelegate doDealQueryHistory;
        /// <summary>
        /// Owner-supplied callback that shows a menu at a point relative to a control. It is called
        /// only by a left click on the summary button while no summary is shown.
        /// </summary>
        public showMenuStrip3Delegate showMenuStrip3;
        /// <summary>
        /// Outer panel that fills this control and holds the button strip and the grid panel.
        /// PanelHistoryDeal exposes it.
        /// </summary>
        private hsPanel hsPanelHistoryDeal;
        /// <summary>
        /// Holds both grids, each docked to fill. Only the Visible flags set by the click handler
        /// and the set methods decide which one shows.
        /// </summary>
        private hsPanel hsPanel39;
        /// <summary>
        /// Summary grid. It starts hidden, and each set method replaces its DataSource with a new
        /// table from getGatherDealDT.
        /// </summary>
        private GridControl dgvHistoryDealHZ;
        private GridView dgvHistoryDealHZView;
        /// <summary>
        /// Summary columns, bound by FieldName to the columns getGatherDealDT creates. AddRange
        /// puts gridColumn1 (business_date) at index 0, so Columns[0], [1] and [2] in the set
        /// methods mean date, code and name.
        /// </summary>
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        /// <summary>
        /// Detail grid, filled from outside. Both set methods cast its DataSource to DataTable.
        /// </summary>
        private GridControl dgvHistoryDeal;
        /// <summary>
        /// InitializeComponent adds no columns to this view; only its look and its display-text
        /// handler are set here.
        /// </summary>
        private GridView dgvHistoryDealView;
        /// <summary>
        /// Top strip that holds the two date pickers and both buttons.
        /// </summary>
        private hsPanel hsPanel40;
        private hsButton btnGatherDeal;
        private hsButton btnHistoryDealQuery;
        private hsLabelDateTimePicker dtpHistoryDealEnd;
        private hsLabelDateTimePicker dtpHistoryDealStart;
        private IContainer components = null;

        /// <summary>
        /// Each of these properties returns or replaces the field only. A replaced value is not
        /// added to the panel, and it gets none of the event wiring that InitializeComponent gave
        /// the first control.
        /// </summary>
        public hsLabelDateTimePicker DtpHistoryDealStart
        {
            get
            {
                return this.dtpHistoryDealStart;
            }
            set
            {
                this.dtpHistoryDealStart = value;
            }
        }

        public hsPanel PanelHistoryDeal
        {
            get
            {
                return this.hsPanelHistoryDeal;
            }
            set
            {
                this.hsPanelHistoryDeal = value;
            }
        }

        public GridControl DgvHistoryDeal
        {
            get
            {
                return this.dgvHistoryDeal;
            }
            set
            {
                this.dgvHistoryDeal = value;
            }
        }

        public GridView DgvViewHistoryDeal
        {
            get
            {
                return this.dgvHistoryDealView;
            }
            set
            {
                this.dgvHistoryDealView = value;
            }
        }

        /// <summary>
        /// After this call the detail grid is visible and the summary grid hidden.
        /// GlobalData.gatherFlagDeal is not reset here.
        /// </summary>
        public UCTransactionHistory()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs for each summary-grid cell as it is drawn. Average and balance show two decimals,
        /// and the date goes through tradeBizUnity.dealDate. Example: a balance of 3250 shows as
        /// 3250.00.
        /// </summary>
        private void dgvHistoryDealHZView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "business_avg")
            {
                // This grid checks the display text for emptiness, while the detail grid checks
                // the raw value. An empty value is left as shown instead of being passed to
                // ToDecimal, which would throw.
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                // A value holding "¥" has the first character cut off for display. The text is
                // then formatted again from the raw value, so the cut text is replaced.
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "business_balance")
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
            // The date is passed on even when empty, because this branch has no empty check.
            if (e.Column.FieldName == "business_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
        }

        private void dgvHistoryDealView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Prices and amounts show two decimal places. Example: 12.5 shows as 12.50.
            if (e.Column.FieldName == "fare0")
            {
                if (Convert.ToString(e.Value) == "")
                {
                    return;
                }
                // Example: a raw value of "¥12.5" loses its first character, leaving "12.5", which
                // shows as 12.50. This branch returns at once, so later branches are skipped.
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1)));
                    return;
                }
                // A raw value that is not a number makes Convert.ToDecimal throw, and no handler
                // here catches it.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
            }
            // Time text is formatted only by tradeBizUnity.dealDealTime; this handler adds no
            // check of its own.
            if (e.Column.FieldName == "business_time")
            {
                e.DisplayText = tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "business_price")
            {
                if (Convert.ToString(e.Value) == "")
                {
                    return;
                }
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1)));
                    return;
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
            }
            if (e.Column.FieldName == "business_balance")
            {
                if (Convert.ToString(e.Value) == "")
                {
                    return;
                }
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1)));
                    return;
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
            }
            // An empty account is left as is. This return is the last step, so it changes nothing
            // else.
            if (e.Column.FieldName == "match_stock_account" && Convert.ToString(e.Value) == "")
            {
                return;
            }
        }

        /// <summary>
        /// With any summary showing (gatherFlagDeal not 0), a click of either mouse button returns
        /// to the detail grid. With no summary showing, only a left click opens the summary menu,
        /// placed just under the button.
        /// </summary>
        private void btnGatherDeal_MouseClick(object sender, MouseEventArgs e)
        {
            // A non-zero flag means summary mode 1 or 2 is showing. The flag is global, so another
            // instance of this control that shares it sees the same mode.
            if (GlobalData.gatherFlagDeal != 0)
            {
                // Resets the flag, sets the caption back to the one set in InitializeComponent and
                // swaps the grids. The summary grid keeps its data until the next summary.
                GlobalData.gatherFlagDeal = 0;
                this.btnGatherDeal.Text = "汇总";
                this.dgvHistoryDealHZ.Visible = false;
                this.dgvHistoryDeal.Visible = true;
            }
            else if (e.Button == MouseButtons.Left)
            {
                // The menu's top sits 2 pixels above the button's bottom edge.
                Point p = new Point(0, this.btnGatherDeal.Size.Height - 2);
                this.showMenuStrip3.Invoke(this.btnGatherDeal, p);
            }
        }

        /// <summary>
        /// Dates are compared as yyyyMMdd numbers, so the time of day plays no part. Example: a
        /// start of 20240105 and an end of 20240104 are refused.
        /// </summary>
        public void btnHistoryDealQuery_Click(object sender, EventArgs e)
        {
            // ts is set only in the branch that runs the query. It is passed by ref, so the callee
            // may change it, but nothing here reads it afterwards.
            TimeSpan ts;
            // These defaults are used only when the formatted text is empty. A DateTime's yyyyMMdd
            // text is never empty, so both values always come from the pickers.
            decimal dtStart = 19000101M;
            decimal dtEnd = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));
            if (!this.dtpHistoryDealStart.Value.ToString("yyyyMMdd").Equals(""))
            {
                dtStart = Convert.ToDecimal(this.dtpHistoryDealStart.Value.ToString("yyyyMMdd"));
            }
            if (!this.dtpHistoryDealEnd.Value.ToString("yyyyMMdd").Equals(""))
            {
                dtEnd = Convert.ToDecimal(this.dtpHistoryDealEnd.Value.ToString("yyyyMMdd"));
            }
            if (dtStart > dtEnd)
            {
                // An invalid range only shows a tip. The delegate is not called, so the owner gets
                // no query.
                GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
            }
            else
            {
                // ts is the absolute span between the two pickers, with time of day included, so
                // it may differ by a part day from the yyyyMMdd range.
                ts = this.dtpHistoryDealEnd.Value.Subtract(this.dtpHistoryDealStart.Value).Duration();
                // doDealQueryHistory must be set by the owner before a query; Invoke on a null
                // delegate throws.
                this.doDealQueryHistory.Invoke(dtStart, dtEnd, ref ts);
            }
        }

        /// <summary>
        /// Clears both date pickers and enables the query button again. The grids and summary mode
        /// are left as they are.
        /// </summary>
        public void clearHistoryDealPanel()
        {
            this.dtpHistoryDealStart.Clear();
            this.dtpHistoryDealEnd.Clear();
            this.btnHistoryDealQuery.Enabled = true;
        }

        /// <summary>
        /// Builds the control tree. hsPanelHistoryDeal fills the control and holds hsPanel40,
        /// docked at the top with the pickers and buttons, and hsPanel39, which fills the rest and
        /// holds both grids. Layout and grid initialisation are suspended until every property is
        /// set, then resumed at the end. Four handlers are wired here: a display-text handler on
        /// each grid view, MouseClick on the summary button and Click on the query button. Both
        /// grid views are read-only and have no column menu or column moving, so the Columns
        /// indices used by the set methods keep their order.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelHistoryDeal = new hsPanel();
            this.hsPanel39 = new hsPanel();
            this.dgvHistoryDealHZ = new GridControl();
            this.dgvHistoryDealHZView = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.dgvHistoryDeal = new GridControl();
            this.dgvHistoryDealView = new GridView();
            this.hsPanel40 = new hsPanel();
            this.btnGatherDeal = new hsButton();
            this.btnHistoryDealQuery = new hsButton();
            this.dtpHistoryDealEnd = new hsLabelDateTimePicker();
            this.dtpHistoryDealStart = new hsLabelDateTimePicker();
            this.hsPanelHistoryDeal.SuspendLayout();
            this.hsPanel39.SuspendLayout();
            this.dgvHistoryDealHZ.BeginInit();
            this.dgvHistoryDealHZView.BeginInit();
            this.dgvHistoryDeal.BeginInit();
            this.dgvHistoryDealView.BeginInit();
            this.hsPanel40.SuspendLayout();
            base.SuspendLayout();
            this.hsPanelHistoryDeal.Controls.Add(this.hsPanel39);
            this.hsPanelHistoryDeal.Controls.Add(this.hsPanel40);
            this.hsPanelHistoryDeal.Dock = DockStyle.Fill;
            this.hsPanelHistoryDeal.Location = new Point(0, 0);
            this.hsPanelHistoryDeal.Name = "hsPanelHistoryDeal";
            this.hsPanelHistoryDeal.Size = new Size(0x535, 0xe3);
            this.hsPanelHistoryDeal.TabIndex = 0x11;
            this.hsPanel39.Controls.Add(this.dgvHistoryDealHZ);
            this.hsPanel39.Controls.Add(this.dgvHistoryDeal);
            this.hsPanel39.Dock = DockStyle.Fill;
            this.hsPanel39.Location = new Point(0, 0x2a);
            this.hsPanel39.Name = "hsPanel39";
            this.hsPanel39.Size = new Size(0x535, 0xb9);
            this.hsPanel39.TabIndex = 3;
            this.dgvHistoryDealHZ.Dock = DockStyle.Fill;
            this.dgvHistoryDealHZ.Location = new Point(0, 0);
            this.dgvHistoryDealHZ.MainView = this.dgvHistoryDealHZView;
            this.dgvHistoryDealHZ.Name = "dgvHistoryDealHZ";
            this.dgvHistoryDealHZ.Size = new Size(0x535, 0xb9);
            this.dgvHistoryDealHZ.TabIndex = 14;
            this.dgvHistoryDealHZ.ViewCollection.AddRange(new BaseView[] { this.dgvHistoryDealHZView });
            this.dgvHistoryDealHZ.Visible = false;
            this.dgvHistoryDealHZView.Appearance.EvenRow.BackColor = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.dgvHistoryDealHZView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvHistoryDealHZView.Appearance.FocusedRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvHistoryDealHZView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvHistoryDealHZView.Appearance.HeaderPanel.BackColor = Color.FromArgb(0xe1, 0xe1, 0xe1);
            this.dgvHistoryDealHZView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvHistoryDealHZView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvHistoryDealHZView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvHistoryDealHZView.Appearance.OddRow.BackColor = Color.White;
            this.dgvHistoryDealHZView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvHistoryDealHZView.Appearance.SelectedRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvHistoryDealHZView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvHistoryDealHZView.ColumnPanelRowHeight = 0x1a;
            this.dgvHistoryDealHZView.Columns.AddRange(new GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn6, this.gridColumn7, this.gridColumn8 });
            this.dgvHistoryDealHZView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.dgvHistoryDealHZView.GridControl = this.dgvHistoryDealHZ;
            this.dgvHistoryDealHZView.GroupRowHeight = 0x17;
            this.dgvHistoryDealHZView.Name = "dgvHistoryDealHZView";
            this.dgvHistoryDealHZView.OptionsBehavior.Editable = false;
            this.dgvHistoryDealHZView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvHistoryDealHZView.OptionsMenu.EnableColumnMenu = false;
            this.dgvHistoryDealHZView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvHistoryDealHZView.OptionsView.ColumnAutoWidth = false;
            this.dgvHistoryDealHZView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvHistoryDealHZView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvHistoryDealHZView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            this.dgvHistoryDealHZView.OptionsView.ShowGroupPanel = false;
            this.dgvHistoryDealHZView.OptionsView.ShowIndicator = false;
            this.dgvHistoryDealHZView.RowHeight = 0x17;
            this.dgvHistoryDealHZView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.dgvHistoryDealHZView_CustomColumnDisplayText);
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn1.Caption = "成交日期";
            this.gridColumn1.FieldName = "business_date";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 0x69;
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn2.Caption = "商品代码";
            this.gridColumn2.FieldName = "pro_code";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 0x4d;
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn3.Caption = "商品名称";
            this.gridColumn3.FieldName = "pro_name";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 100;
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn4.Caption = "操作";
            this.gridColumn4.FieldName = "operate";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn6.Caption = "成交数量";
            this.gridColumn6.FieldName = "business_amount";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 4;
            this.gridColumn6.Width = 0x4d;
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn7.Caption = "成交均价";
            this.gridColumn7.FieldName = "business_avg";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 5;
            this.gridColumn7.Width = 100;
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn8.Caption = "成交金额";
            this.gridColumn8.FieldName = "business_balance";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 6;
            this.gridColumn8.Width = 0x69;
            this.dgvHistoryDeal.Dock = DockStyle.Fill;
            this.dgvHistoryDeal.Location = new Point(0, 0);
            this.dgvHistoryDeal.MainView = this.dgvHistoryDealView;
            this.dgvHistoryDeal.Name = "dgvHistoryDeal";
            this.dgvHistoryDeal.Size = new Size(0x535, 0xb9);
            this.dgvHistoryDeal.TabIndex = 13;
            this.dgvHistoryDeal.ViewCollection.AddRange(new BaseView[] { this.dgvHistoryDealView });
            this.dgvHistoryDealView.Appearance.EvenRow.BackColor = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.dgvHistoryDealView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvHistoryDealView.Appearance.FocusedRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvHistoryDealView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvHistoryDealView.Appearance.HeaderPanel.BackColor = Color.FromArgb(0xe1, 0xe1, 0xe1);
            this.dgvHistoryDealView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvHistoryDealView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvHistoryDealView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvHistoryDealView.Appearance.OddRow.BackColor = Color.White;
            this.dgvHistoryDealView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvHistoryDealView.Appearance.SelectedRow.BackColor = Color.FromArgb(0x99, 0xcf, 0xe8);
            this.dgvHistoryDealView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvHistoryDealView.ColumnPanelRowHeight = 0x1a;
            this.dgvHistoryDealView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.dgvHistoryDealView.GridControl = this.dgvHistoryDeal;
            this.dgvHistoryDealView.GroupRowHeight = 0x17;
            this.dgvHistoryDealView.Name = "dgvHistoryDealView";
            this.dgvHistoryDealView.OptionsBehavior.Editable = false;
            this.dgvHistoryDealView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvHistoryDealView.OptionsMenu.EnableColumnMenu = false;
            this.dgvHistoryDealView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvHistoryDealView.OptionsView.ColumnAutoWidth = false;
            this.dgvHistoryDealView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvHistoryDealView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvHistoryDealView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            this.dgvHistoryDealView.OptionsView.ShowGroupPanel = false;
            this.dgvHistoryDealView.OptionsView.ShowIndicator = false;
            this.dgvHistoryDealView.RowHeight = 0x17;
            this.dgvHistoryDealView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.dgvHistoryDealView_CustomColumnDisplayText);
            this.hsPanel40.Controls.Add(this.btnGatherDeal);
            this.hsPanel40.Controls.Add(this.btnHistoryDealQuery);
            this.hsPanel40.Controls.Add(this.dtpHistoryDealEnd);
            this.hsPanel40.Controls.Add(this.dtpHistoryDealStart);
            this.hsPanel40.Dock = DockStyle.Top;
            this.hsPanel40.Location = new Point(0, 0);
            this.hsPanel40.Name = "hsPanel40";
            this.hsPanel40.Size = new Size(0x535, 0x2a);
            this.hsPanel40.TabIndex = 4;
            this.btnGatherDeal.BackColor = Color.Transparent;
            this.btnGatherDeal.CustomTheme = false;
            this.btnGatherDeal.Location = new Point(0x217, 10);
            this.btnGatherDeal.Name = "btnGatherDeal";
            this.btnGatherDeal.Size = new Size(0x51, 0x17);
            this.btnGatherDeal.TabIndex = 5;
            this.btnGatherDeal.Text = "汇总";
            this.btnGatherDeal.UseVisualStyleBackColor = false;
            this.btnGatherDeal.MouseClick += new MouseEventHandler(this.btnGatherDeal_MouseClick);
            this.btnHistoryDealQuery.BackColor = Color.Transparent;
            this.btnHistoryDealQuery.CustomTheme = false;
            this.btnHistoryDealQuery.Location = new Point(0x1d2, 10);
            this.btnHistoryDealQuery.Name = "btnHistoryDealQuery";
            this.btnHistoryDealQuery.Size = new Size(0x39, 0x17);
            this.btnHistoryDealQuery.TabIndex = 3;
            this.btnHistoryDealQuery.Text = "查询";
            this.btnHistoryDealQuery.UseVisualStyleBackColor = false;
            this.btnHistoryDealQuery.Click += new EventHandler(this.btnHistoryDealQuery_Click);
            this.dtpHistoryDealEnd.LabelText = "终止日期";
            this.dtpHistoryDealEnd.Location = new Point(0xe7, 11);
            this.dtpHistoryDealEnd.Name = "dtpHistoryDealEnd";
            this.dtpHistoryDealEnd.Size = new Size(220, 0x15);
            this.dtpHistoryDealEnd.TabIndex = 1;
            this.dtpHistoryDealEnd.Value = new DateTime(0x7e0, 10, 0x1a, 14, 0x38, 0x1b, 930);
            this.dtpHistoryDealStart.LabelText = "起始日期";
            this.dtpHistoryDealStart.LoadTodayEachTime = false;
            this.dtpHistoryDealStart.Location = new Point(7, 11);
            this.dtpHistoryDealStart.Name = "dtpHistoryDealStart";
            this.dtpHistoryDealStart.Size = new Size(220, 0x15);
            this.dtpHistoryDealStart.TabIndex = 0;
            this.dtpHistoryDealStart.Value = new DateTime(0x7df, 6, 15, 0x10, 0x3a, 9, 0x35);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.hsPanelHistoryDeal);
            base.Name = "UCTransactionHistory";
            base.Size = new Size(0x535, 0xe3);
            this.hsPanelHistoryDeal.ResumeLayout(false);
            this.hsPanel39.ResumeLayout(false);
            this.dgvHistoryDealHZ.EndInit();
            this.dgvHistoryDealHZView.EndInit();
            this.dgvHistoryDeal.EndInit();
            this.dgvHistoryDealView.EndInit();
            this.hsPanel40.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Summary mode 2, by product and day. The date column is shown because each row belongs to
        /// one day.
        /// </summary>
        public void setCancelHistoryDealView()
        {
            // Mode 2 is stored before the data is built, so a failing cast below still leaves the
            // flag and caption in summary state.
            GlobalData.gatherFlagDeal = 2;
            this.btnGatherDeal.Text = "取消汇总";
            this.dgvHistoryDealHZView.Columns[0].Visible = true;
            // Replaces the code and name captions set in InitializeComponent with text built from
            // GlobalData.productName. Both modes set them the same way.
            this.dgvHistoryDealHZView.Columns[1].Caption = GlobalData.productName + "代码";
            this.dgvHistoryDealHZView.Columns[2].Caption = GlobalData.productName + "名称";
            this.dgvHistoryDealHZ.Visible = true;
            this.dgvHistoryDeal.Visible = false;
            // The detail grid's DataSource must already be a DataTable, or null, before
            // summarising; any other type makes this cast throw.
            DataTable dt = (DataTable)this.dgvHistoryDeal.DataSource;
            // "date" takes the per-day branch of getGatherDealDT, since any value other than
            // "code" adds init_date to the key.
            DataTable dtHZ = this.getGatherDealDT(dt, "date");
            this.dgvHistoryDealHZ.DataSource = dtHZ;
        }

        /// <summary>
        /// Summary mode 1, by product only. The date column is hidden because one row can span many
        /// days, and the date it holds comes only from the first trade merged in.
        /// </summary>
        public void setHistoryDealView()
        {
            GlobalData.gatherFlagDeal = 1;
            this.btnGatherDeal.Text = "取消汇总";
            // Index 0 is gridColumn1, bound to business_date.
            this.dgvHistoryDealHZView.Columns[0].Visible = false;
            this.dgvHistoryDealHZView.Columns[1].Caption = GlobalData.productName + "代码";
            this.dgvHistoryDealHZView.Columns[2].Caption = GlobalData.productName + "名称";
            this.dgvHistoryDealHZ.Visible = true;
            this.dgvHistoryDeal.Visible = false;
            DataTable dt = (DataTable)this.dgvHistoryDeal.DataSource;
            // "code" keys rows on product and operation only, so trades from all days merge.
            DataTable dtHZ = this.getGatherDealDT(dt, "code");
            this.dgvHistoryDealHZ.DataSource = dtHZ;
        }

        /// <summary>
        /// Builds the summary table from the detail grid's data. flage "code" totals by product and
        /// operation. Any other value, as passed with "date", also splits the totals by trade day.
        /// </summary>
        private DataTable getGatherDealDT(DataTable dt, string flage)
        {
            // The result columns match the FieldNames of the summary grid columns. They are filled
            // from the source columns otc_code, otc_name, business_name and init_date, which are
            // renamed here.
            DataTable resultDt = new DataTable();
            DataColumn businessDate = new DataColumn();
            businessDate.DataType = Type.GetType("System.String");
            businessDate.ColumnName = "business_date";
            resultDt.Columns.Add(businessDate);
            DataColumn proCodeColumn = new DataColumn();
            proCodeColumn.DataType = Type.GetType("System.String");
            proCodeColumn.ColumnName = "pro_code";
            resultDt.Columns.Add(proCodeColumn);
            DataColumn proNameColumn = new DataColumn();
            proNameColumn.DataType = Type.GetType("System.String");
            proNameColumn.ColumnName = "pro_name";
            resultDt.Columns.Add(proNameColumn);
            DataColumn operateColumn = new DataColumn();
            operateColumn.DataType = Type.GetType("System.String");
            operateColumn.ColumnName = "operate";
            resultDt.Columns.Add(operateColumn);
            DataColumn businessAmountColumn = new DataColumn();
            // The summed amount is a decimal. Storing it in this Int32 column converts it when the
            // row is set, so a fractional or very large total changes or fails here.
            businessAmountColumn.DataType = Type.GetType("System.Int32");
            businessAmountColumn.ColumnName = "business_amount";
            resultDt.Columns.Add(businessAmountColumn);
            DataColumn businessAvgColumn = new DataColumn();
            // Average and balance are kept as decimal while summing and converted to Double only
            // when stored in the row.
            businessAvgColumn.DataType = Type.GetType("System.Double");
            businessAvgColumn.ColumnName = "business_avg";
            resultDt.Columns.Add(businessAvgColumn);
            DataColumn businessBalanceColumn = new DataColumn();
            businessBalanceColumn.DataType = Type.GetType("System.Double");
            businessBalanceColumn.ColumnName = "business_balance";
            resultDt.Columns.Add(businessBalanceColumn);
            // The result columns are built before this check, so a null or empty source still
            // gives a table with the full schema. The summary grid's columns then stay bound.
            if ((dt == null) || (dt.Rows.Count == 0))
            {
                return resultDt;
            }
            gatherInfo dtInfo = null;
            // Maps each key to its running totals for one output row.
            Dictionary<string, gatherInfo> dicGather = new Dictionary<string, gatherInfo>();
            int rowCount = dt.Rows.Count;
            string keyValue = "";
            decimal business_amount = 0M;
            decimal business_balance = 0M;
            DataRow newDataRow = null;
            // Rows are merged by key: product code plus operation name, with init_date appended in
            // "date" mode. Example: two rows with the same key, amounts 100 and 200 and balances
            // 1050 and 2200, give amount 300, balance 3250 and average 3250 / 300 = 10.8333, shown
            // as 10.83.
            for (int i = 0; i < rowCount; i++)
            {
                if (flage.Equals("code"))
                {
                    // The two parts are joined with no separator, so different code and name pairs
                    // that join to the same text merge into one key.
                    keyValue = dt.Rows[i]["otc_code"].ToString() + dt.Rows[i]["business_name"].ToString();
                }
                else
                {
                    keyValue = dt.Rows[i]["otc_code"].ToString() + dt.Rows[i]["business_name"].ToString() + dt.Rows[i]["init_date"].ToString();
                }
                // Every source row needs business_amount and business_balance values that
                // Convert.ToDecimal accepts. DBNull or text that is not a number throws and stops
                // the whole summary.
                business_amount = Convert.ToDecimal(dt.Rows[i]["business_amount"]);
                business_balance = Convert.ToDecimal(dt.Rows[i]["business_balance"]);
                if (dicGather.ContainsKey(keyValue))
                {
                    dtInfo = dicGather[keyValue];
                    dtInfo.business_amount += business_amount;
                    dtInfo.business_balance += business_balance;
                    // A zero total amount gives an average of 0 instead of dividing by zero.
                    // Opposite trades under one key could sum to zero, as could a single
                    // zero-amount row.
                    if (dtInfo.business_amount == 0M)
                    {
                        dtInfo.business_avg = 0M;
                    }
                    else
                    {
                        // The average is worked out again from the running totals on each merge,
                        // not averaged from earlier averages. Example: amounts 100 and 300 at
                        // prices 10 and 12 give balances 1000 and 3600, so 4600 / 400 = 11.5, not
                        // 11.
                        dtInfo.business_avg = Convert.ToDecimal((decimal)(dtInfo.business_balance / dtInfo.business_amount));
                    }
                    dicGather[keyValue] = dtInfo;
                    dtInfo = null;
                }
                else
                {
                    dtInfo = new gatherInfo();
                    dtInfo.pro_code = dt.Rows[i]["otc_code"].ToString();
                    // pro_name and business_date come from the first row seen for each key; later
                    // rows with the same key only add to the amount and balance.
                    dtInfo.pro_name = dt.Rows[i]["otc_name"].ToString();
                    dtInfo.business_date = dt.Rows[i]["init_date"].ToString();
                    dtInfo.operate = dt.Rows[i]["business_name"].ToString();
                    dtInfo.business_amount = business_amount;
                    dtInfo.business_balance = business_balance;
                    if (dtInfo.business_amount == 0M)
                    {
                        dtInfo.business_avg = 0M;
                    }
                    else
                    {
                        // For the first row of a key, the average is that row's balance divided by
                        // its amount.
                        dtInfo.business_avg = Convert.ToDecimal((decimal)(dtInfo.business_balance / dtInfo.business_amount));
                    }
                    dicGather.Add(keyValue, dtInfo);
                    dtInfo = null;
                }
            }
            newDataRow = null;
            // Output rows follow the order the dictionary enumerates, which is not a guaranteed
            // sort by date or code.
            foreach (KeyValuePair<string, gatherInfo> keyVa in dicGather)
            {
                // Each dictionary entry becomes one row, so the output has one row per distinct
                // key.
                newDataRow = resultDt.NewRow();
                dtInfo = keyVa.Value;
                newDataRow["business_date"] = dtInfo.business_date;
                newDataRow["pro_code"] = dtInfo.pro_code;
                newDataRow["pro_name"] = dtInfo.pro_name;
                newDataRow["operate"] = dtInfo.operate;
                newDataRow["business_amount"] = dtInfo.business_amount;
                newDataRow["business_balance"] = dtInfo.business_balance;
                newDataRow["business_avg"] = dtInfo.business_avg;
                resultDt.Rows.Add(newDataRow);
                dtInfo = null;
                newDataRow = null;
            }
            return resultDt;
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and only if it exists.
        /// The base call then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // This runs on both paths, with or without disposing, so the base class always
            // finishes its own cleanup.
            base.Dispose(disposing);
        }
    }
}
