/*
 * A Windows Forms user control that shows a read-only DevExpress grid inside two fill-docked
 * panels and rewrites the shown text of chosen columns. The host reaches the grid and its view
 * through public properties to bind rows and set up columns. InitializeComponent builds the
 * nesting and hooks the display-text handler, which the grid then calls per cell as it draws. Code
 * columns are mapped to text by TradeDataDic and tradeBizUnity, and three money columns show two
 * decimals.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public class UCTransaction : UserControl
    {
        /// <summary>
        /// Outer panel; it holds hsPanel17Second, which in turn holds the grid, all docked to fill
        /// at 1325 by 227.
        /// </summary>
        private Alnonex.Framework.HSControls.hsPanel hsPanelNowDayDeal;
        private Alnonex.Framework.HSControls.hsPanel hsPanel17Second;
        private DevExpress.XtraGrid.GridControl dgvNowDayDeal;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvNowDayDealView;

        #region 信息公告
        /// <summary>
        /// Exposed so the hosting code can bind data and set up columns on the grid and view.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView DgvNowDayDealView
        {
            get { return dgvNowDayDealView; }
            set { dgvNowDayDealView = value; }
        }
        /// <summary>
        /// The setter only swaps the field; the grid already added to hsPanel17Second and the
        /// handler hooked to the old view stay with the instances made in InitializeComponent.
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvNowDayDeal
        {
            get { return dgvNowDayDeal; }
            set { dgvNowDayDeal = value; }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        public UCTransaction()
        {
            // Everything is built here, so both grid properties are non-null right after
            // construction.
            InitializeComponent();
        }

        /// <summary>
        /// Changes only the shown text. The bound value stays as it is, so sorting and footers
        /// still use the raw data.
        /// </summary>
        private void dgvNowDayDealView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {

            // The column checks are independent ifs, so every column not named here keeps its
            // default text.
            if (e.Column.FieldName == "real_status")
            {
                // Convert.ToString turns null or DBNull into "", so the lookup receives a string
                // even for empty cells.
                e.DisplayText = TradeDataDic.getRealStatus(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "business_time")
            {
                e.DisplayText = tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "otc_prop")
            {
                e.DisplayText = TradeDataDic.getOtcProp(Convert.ToString(e.Value));
            }
            // Value text "" (null or empty) returns before parsing, so the cell keeps the grid's
            // default display text instead of throwing in Convert.ToDecimal.
            if (e.Column.FieldName == "business_price")
            {
                if (Convert.ToString(e.Value) == "")
                {
                    // Each call handles one cell of one column, so returning here ends only this
                    // cell and skips no other column branch.
                    return;
                }
                // A value holding "¥" has its first character dropped before parsing, e.g. "¥12.5"
                // shows as "12.50". This assumes the sign is the leading character.
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1)));
                }
                else
                {
                    // The format "0.00" always shows two decimals with rounding, e.g. 3.456 shows
                    // as "3.46". Text that does not parse as a decimal makes Convert.ToDecimal
                    // throw.
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
                }
            }
            // Same empty check, yen stripping and two-decimal rule as business_price.
            if (e.Column.FieldName == "business_balance_fare")
            {
                if (Convert.ToString(e.Value) == "")
                {
                    return;
                }
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1)));
                }
                else
                {
                    // Numeric values convert directly, and strings parse with the current culture.
                    // The format has no grouping separator, so 1000 shows as "1000.00".
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
                }
            }
            // Same empty check, yen stripping and two-decimal rule as business_price.
            if (e.Column.FieldName == "business_balance")
            {
                if (Convert.ToString(e.Value) == "")
                {
                    return;
                }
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

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and BeginInit is called on the grid and view before any property is
        /// set. ResumeLayout and EndInit at the end let them apply the settings once. MainView plus
        /// ViewCollection tie the view to the grid. Editing, column moving and the column menu are
        /// turned off, and a footer is always shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelNowDayDeal = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel17Second = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvNowDayDeal = new DevExpress.XtraGrid.GridControl();
            this.dgvNowDayDealView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanelNowDayDeal.SuspendLayout();
            this.hsPanel17Second.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNowDayDeal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNowDayDealView)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelNowDayDeal
            // 
            this.hsPanelNowDayDeal.Controls.Add(this.hsPanel17Second);
            this.hsPanelNowDayDeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelNowDayDeal.Location = new System.Drawing.Point(0, 0);
            this.hsPanelNowDayDeal.Name = "hsPanelNowDayDeal";
            this.hsPanelNowDayDeal.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelNowDayDeal.TabIndex = 2;
            // 
            // hsPanel17Second
            // 
            this.hsPanel17Second.Controls.Add(this.dgvNowDayDeal);
            this.hsPanel17Second.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel17Second.Location = new System.Drawing.Point(0, 0);
            this.hsPanel17Second.Name = "hsPanel17Second";
            this.hsPanel17Second.Size = new System.Drawing.Size(1325, 227);
            this.hsPanel17Second.TabIndex = 2;
            // 
            // dgvNowDayDeal
            // 
            this.dgvNowDayDeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNowDayDeal.Location = new System.Drawing.Point(0, 0);
            this.dgvNowDayDeal.MainView = this.dgvNowDayDealView;
            this.dgvNowDayDeal.Name = "dgvNowDayDeal";
            this.dgvNowDayDeal.Size = new System.Drawing.Size(1325, 227);
            this.dgvNowDayDeal.TabIndex = 12;
            this.dgvNowDayDeal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvNowDayDealView});
            // 
            // dgvNowDayDealView
            // 
            this.dgvNowDayDealView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.dgvNowDayDealView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvNowDayDealView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvNowDayDealView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvNowDayDealView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.dgvNowDayDealView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvNowDayDealView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvNowDayDealView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvNowDayDealView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvNowDayDealView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvNowDayDealView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvNowDayDealView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvNowDayDealView.ColumnPanelRowHeight = 26;
            this.dgvNowDayDealView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvNowDayDealView.GridControl = this.dgvNowDayDeal;
            this.dgvNowDayDealView.GroupRowHeight = 23;
            this.dgvNowDayDealView.Name = "dgvNowDayDealView";
            this.dgvNowDayDealView.OptionsBehavior.Editable = false;
            this.dgvNowDayDealView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvNowDayDealView.OptionsMenu.EnableColumnMenu = false;
            this.dgvNowDayDealView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvNowDayDealView.OptionsView.ColumnAutoWidth = false;
            this.dgvNowDayDealView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvNowDayDealView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvNowDayDealView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvNowDayDealView.OptionsView.ShowFooter = true;
            this.dgvNowDayDealView.OptionsView.ShowGroupPanel = false;
            this.dgvNowDayDealView.OptionsView.ShowIndicator = false;
            this.dgvNowDayDealView.RowHeight = 23;
            this.dgvNowDayDealView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvNowDayDealView_CustomColumnDisplayText);
            // 
            // UCTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelNowDayDeal);
            this.Name = "UCTransaction";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelNowDayDeal.ResumeLayout(false);
            this.hsPanel17Second.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNowDayDeal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNowDayDealView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
