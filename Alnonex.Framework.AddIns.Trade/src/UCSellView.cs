/*
 * Builds a sell screen from a sell-order panel, a quote container, a split-transaction container
 * and a DevExpress holdings grid, and hands each of them to callers through properties. The
 * constructor lays out the controls, then shows or hides the split-transaction panel from the
 * trade settings. Three grid handlers run on the view's events. One colours each data row by the
 * sign of income_balance, one reformats six numeric columns and strips a leading "¥", and one
 * turns a left double-click on a data row into the public double-click event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Entity;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using Alnonex.Framework.Quote;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.AddIn.WinForms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Sell screen: sell order panel, quote panel, optional split-transaction panel and the
    /// holdings grid, docked left to right in that order.
    /// </summary>
    public class UCSellView : UserControl
    {
        private UCSell ucSell1;
        private HSControls.hsPanel hsPanel13Third;
        private DevExpress.XtraGrid.GridControl dgvHoldAmount1;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvHoldAmountView1;
        /// <summary>
        /// Container for all four parts. WinForms docks children in reverse order of adding, so
        /// ucSell1, added last, sits at the far left and the Fill-docked grid panel takes whatever
        /// width is left.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Nothing in this class adds controls to this container; callers reach it through
        /// PnlQutation.
        /// </summary>
        private Panel pnlQutation;
        private Panel pnlSplitTransaction;

        /// <summary>
        /// Raised only from the MouseDown handler below, never from the grid's own DoubleClick
        /// event.
        /// </summary>
        public event EventHandler dgvHoldAmountView1_DoubleClick;
        public UCQuotationPanel PanelSellQuotationPanel
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }
        public System.Windows.Forms.Panel PnlSplitTransaction
        {
            get { return pnlSplitTransaction; }
            // Assigning replaces only the field. The panel already docked inside panel1 stays
            // there, and the new panel is not added to the layout.
            set { pnlSplitTransaction = value; }
        }
        public System.Windows.Forms.Panel PnlQutation
        {
            get { return pnlQutation; }
            set { pnlQutation = value; }
        }

        /// <summary>
        /// 持仓表格视图对象
        /// </summary>
        public GridView dgvHoldView
        {
            // Exposes the view so the host can read the focused holding and bind columns.
            get { return dgvHoldAmountView1; }
        }

        /// <summary>
        /// 持仓表格对象
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvHoldAmount
        {
            get { return dgvHoldAmount1; }
            // Assigning a new grid does not put it into hsPanel13Third, and dgvHoldView still
            // returns the original view.
            set { dgvHoldAmount1 = value; }
        }

        /// <summary>
        /// 交易面板
        /// </summary>
        public UCSell PanelSell
        {
            // Read-only, so the sell panel created by InitializeComponent is the only one this
            // view ever shows.
            get { return ucSell1; }
        }

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UCSellView()
        {
            // Must run first, because pnlSplitTransaction is null until the designer code creates
            // it.
            InitializeComponent();

            // The split-transaction panel's visibility is read from the trade configuration only
            // once, at construction. Later changes to the setting need a new view.
            if (!AddIns_Global_View.tradeSystemPara.isShowTradeDetail)
            {
                // A hidden Left-docked panel takes no space, so the Fill-docked holdings grid
                // widens by its 220 pixels.
                pnlSplitTransaction.Visible = false;
            }
            else
            {
                pnlSplitTransaction.Visible = true;
            }
        }

        #region DGV绑定事件
        private void dgvHoldAmountView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // A global switch turns profit/loss colouring off for the whole grid.
            if (!AddIns_Global_View.GlobalData.holdRowStyle) return;
            // Only data rows are coloured. Negative handles, such as group rows, are skipped.
            if (e.RowHandle >= 0)
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // The colour comes from income_balance for every cell in the row, so the whole row
                // shares one colour.
                string stryksy = view.GetRowCellValue(e.RowHandle, view.Columns["income_balance"]).ToString();
                // Stays 0 for an empty cell, so neither colour branch runs.
                decimal ksy = 0;
                // An empty income_balance counts as zero, and the row keeps its default colour.
                if (stryksy != "")
                {
                    // Parses with the current culture, so text that is not a number throws a
                    // FormatException during painting.
                    ksy = Convert.ToDecimal(stryksy);
                }
                // Profit draws red and loss draws blue. Exactly zero leaves the foreground colour
                // unchanged.
                if (ksy > 0)
                {
                    e.Appearance.ForeColor = Color.FromArgb(0xE8, 0x36, 0x33);
                    e.Appearance.Options.UseForeColor = true;
                }
                else if (ksy < 0)
                {
                    e.Appearance.ForeColor = Color.Blue;
                    e.Appearance.Options.UseForeColor = true;
                }

            }
        }

        private void dgvHoldAmountView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // The field names differ, so at most one of these six blocks acts on a given call.
            if (e.Column.FieldName == "cost_price")
            {
                // An empty display text leaves the cell blank and skips the decimal conversion.
                // Returning here is safe because each call handles only one column.
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // Cost price shows three decimals, for example 12.3456 becomes "12.346".
                // Formatting uses e.Value, not the current display text.
                e.DisplayText = string.Format("{0:0.000}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "income_balance_ratio")
            {
                // A blank cell keeps its blank text instead of being parsed.
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // The ratio, last price, market value, income and YKBI columns use two decimals,
                // for example 3.14159 becomes "3.14".
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "last_price")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // Same two-decimal rule as the ratio column, for example 10.005 with banker's
                // rounding under decimal formatting gives "10.00" or "10.01" depending on the
                // midpoint rule of string.Format.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "market_value")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // Market value shows two decimals, for example 123456.789 becomes "123456.79".
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "income_balance")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // This changes only the displayed text. CustomDrawCell reads the raw
                // income_balance value, so the row colour does not depend on this formatting.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "YKBI")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // YKBI is formatted the same way as the other two-decimal columns.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
        }

        private void dgvHoldAmountView1_MouseDown(object sender, MouseEventArgs e)
        {
            // The mouse coordinates are relative to the grid control, which is what CalcHitInfo
            // expects.
            GridHitInfo gridHitInfo = dgvHoldAmountView1.CalcHitInfo(new Point(e.X, e.Y));
            // Double-clicks are detected here in MouseDown by checking Clicks == 2. The hit test
            // limits the notification to data rows, so double-clicking a header, the footer or
            // empty space does nothing.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                // InRow is false for headers, the footer and the empty area below the last row.
                if (gridHitInfo.InRow)
                {
                    // The event is raised with null sender and null args, so handlers must not
                    // read either. The host identifies the holding from the grid's focused row.
                    if (dgvHoldAmountView1_DoubleClick != null) dgvHoldAmountView1_DoubleClick(null, null);
                }
            }
        }        
        #endregion

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here. Child controls are disposed by the base
            // class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control always releases its own
            // resources and child controls.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSell1 = new AddIns.UCSell();
            this.hsPanel13Third = new Framework.HSControls.hsPanel();
            this.dgvHoldAmount1 = new DevExpress.XtraGrid.GridControl();
            this.dgvHoldAmountView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlQutation = new System.Windows.Forms.Panel();
            this.pnlSplitTransaction = new System.Windows.Forms.Panel();
            this.hsPanel13Third.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmountView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucSell1
            // 
            this.ucSell1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSell1.Location = new System.Drawing.Point(0, 0);
            this.ucSell1.Name = "ucSell1";
            this.ucSell1.Size = new System.Drawing.Size(231, 227);
            this.ucSell1.TabIndex = 0;
            // 
            // hsPanel13Third
            // 
            this.hsPanel13Third.Controls.Add(this.dgvHoldAmount1);
            this.hsPanel13Third.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel13Third.Location = new System.Drawing.Point(682, 0);
            this.hsPanel13Third.Name = "hsPanel13Third";
            this.hsPanel13Third.Size = new System.Drawing.Size(643, 227);
            this.hsPanel13Third.TabIndex = 3;
            // 
            // dgvHoldAmount1
            // 
            this.dgvHoldAmount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldAmount1.Location = new System.Drawing.Point(0, 0);
            this.dgvHoldAmount1.MainView = this.dgvHoldAmountView1;
            this.dgvHoldAmount1.Name = "dgvHoldAmount1";
            this.dgvHoldAmount1.Size = new System.Drawing.Size(643, 227);
            this.dgvHoldAmount1.TabIndex = 1;
            this.dgvHoldAmount1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvHoldAmountView1});
            // 
            // dgvHoldAmountView1
            // 
            this.dgvHoldAmountView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvHoldAmountView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvHoldAmountView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHoldAmountView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvHoldAmountView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvHoldAmountView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvHoldAmountView1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHoldAmountView1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvHoldAmountView1.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvHoldAmountView1.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvHoldAmountView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHoldAmountView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvHoldAmountView1.ColumnPanelRowHeight = 26;
            this.dgvHoldAmountView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvHoldAmountView1.GridControl = this.dgvHoldAmount1;
            this.dgvHoldAmountView1.GroupRowHeight = 23;
            this.dgvHoldAmountView1.Name = "dgvHoldAmountView1";
            this.dgvHoldAmountView1.OptionsBehavior.Editable = false;
            this.dgvHoldAmountView1.OptionsCustomization.AllowColumnMoving = false;
            this.dgvHoldAmountView1.OptionsMenu.EnableColumnMenu = false;
            this.dgvHoldAmountView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvHoldAmountView1.OptionsView.ColumnAutoWidth = false;
            this.dgvHoldAmountView1.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvHoldAmountView1.OptionsView.EnableAppearanceOddRow = true;
            this.dgvHoldAmountView1.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvHoldAmountView1.OptionsView.ShowFooter = true;
            this.dgvHoldAmountView1.OptionsView.ShowGroupPanel = false;
            this.dgvHoldAmountView1.OptionsView.ShowIndicator = false;
            this.dgvHoldAmountView1.RowHeight = 23;
            this.dgvHoldAmountView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.dgvHoldAmountView1_CustomDrawCell);
            this.dgvHoldAmountView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvHoldAmountView1_CustomColumnDisplayText);
            this.dgvHoldAmountView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvHoldAmountView1_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.hsPanel13Third);
            this.panel1.Controls.Add(this.pnlSplitTransaction);
            this.panel1.Controls.Add(this.pnlQutation);
            this.panel1.Controls.Add(this.ucSell1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1325, 227);
            this.panel1.TabIndex = 4;
            // 
            // pnlQutation
            // 
            this.pnlQutation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlQutation.Location = new System.Drawing.Point(231, 0);
            this.pnlQutation.Name = "pnlQutation";
            this.pnlQutation.Size = new System.Drawing.Size(231, 227);
            this.pnlQutation.TabIndex = 4;
            // 
            // pnlSplitTransaction
            // 
            this.pnlSplitTransaction.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSplitTransaction.Location = new System.Drawing.Point(462, 0);
            this.pnlSplitTransaction.Name = "pnlSplitTransaction";
            this.pnlSplitTransaction.Size = new System.Drawing.Size(220, 227);
            this.pnlSplitTransaction.TabIndex = 5;
            // 
            // UCSellView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UCSellView";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanel13Third.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmountView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
