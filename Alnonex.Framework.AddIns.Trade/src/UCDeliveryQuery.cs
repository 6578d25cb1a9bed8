/*
 * Shows a date-range query panel whose grid text is formatted for display and whose query work is
 * handed to an outside callback. The owner assigns JiaoGeQuery and reaches the grid and start
 * picker through the public properties. A click on the query button reads both pickers and packs
 * each date as a yyyyMMdd number. It then shows a tip for a reversed range or passes the pair to
 * the callback. While the grid paints, the display-text handler rewrites date, time and money
 * columns without changing the data.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Alnonex.Framework.Entity;
using Alnonex.Framework.IoC;
using Alnonex.Framework.Quote;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Panel for querying settlement statements over a date range, with results shown in the
    /// dgvJiaoGe grid.
    /// </summary>
    public class UCDeliveryQuery : UserControl
    {
        /// <summary>
        /// The setter only replaces the field. The grid that InitializeComponent placed in
        /// hsPanel59 stays in the panel.
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvJiaoGe
        {
            get { return dgvJiaoGe; }
            set { dgvJiaoGe = value; }
        }

        /// <summary>
        /// Only the start picker is exposed. Within this class, the end picker is used only by the
        /// click handler and clearJiaoGePanel.
        /// </summary>
        public Alnonex.Framework.HSControls.hsLabelDateTimePicker DtpJiaoGeStartDate
        {
            get { return dtpJiaoGeStartDate; }
            set { dtpJiaoGeStartDate = value; }
        }
        /// <summary>
        /// A view assigned through this setter does not get the display-text handler, because
        /// InitializeComponent subscribes that handler once, on the view it creates.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView DgvJiaoGeView
        {
            get { return dgvJiaoGeView; }
            set { dgvJiaoGeView = value; }
        }
        /// <summary>
        /// Callback that runs the actual query. It receives the start and end dates as yyyyMMdd
        /// numbers. The owner must assign it before the query button is used.
        /// </summary>
        public JiaoGeQueryDelegate JiaoGeQuery = null;
        public UCDeliveryQuery()
        {
            // Builds the controls and wires the grid's display-text event and the button's Click
            // event, which the handlers below depend on.
            InitializeComponent();
        }

        /// <summary>
        /// Formats cells for display only; the bound values stay unchanged. Only the named fields
        /// are touched, and other columns keep the grid's default text.
        /// </summary>
        private void dgvJiaoGeView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Field names are matched exactly and case-sensitively, so a column whose FieldName
            // differs only in case keeps its default text.
            if (e.Column.FieldName == "init_date")
            {
                // Dates arrive as raw values and are turned into display text by the shared
                // dealDate helper.
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            // A null or DBNull cell reaches dealTime as an empty string, because Convert.ToString
            // turns both into empty.
            if (e.Column.FieldName == "business_time")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealTime(Convert.ToString(e.Value));
            }
            // A null or DBNull price also takes the early return below, since Convert.ToString
            // turns both into an empty string.
            if (e.Column.FieldName == "business_price")
            {
                // An empty cell returns early, so it keeps its default text and never reaches
                // Convert.ToDecimal.
                if (Convert.ToString(e.Value) == "")
                    return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // Prices show with two decimals. For example, 12.5 displays as "12.50".
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            // Amounts follow the same steps as business_price. An empty cell keeps its default
            // text, and a leading ¥ is trimmed before parsing, so "¥1234.5" displays as "1234.50".
            if (e.Column.FieldName == "occur_balance")
            {
                if (Convert.ToString(e.Value) == "")
                    return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // A value that is still not a decimal after trimming, such as "abc", makes
                // Convert.ToDecimal throw a FormatException inside the paint event.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            // TrimStart removes every leading ¥, so "¥¥5" still parses as 5 and shows "5.00".
            if (e.Column.FieldName == "fare0")
            {
                if (Convert.ToString(e.Value) == "")
                    return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "fare1")
            {
                if (Convert.ToString(e.Value) == "")
                    return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            // The report time uses the same time helper as business_time.
            if (e.Column.FieldName == "report_time")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealTime(Convert.ToString(e.Value));
            }
        }
        /// <summary>
        /// Builds an inclusive yyyyMMdd range from the two pickers. It refuses a reversed range and
        /// otherwise hands the range to JiaoGeQuery.
        /// </summary>
        public void btnJiaoGeQuery_Click(object sender, EventArgs e)
        {
            // These defaults are the earliest start date (1900-01-01) and today as the end date.
            // Each is replaced by the picker's value below.
            decimal StartDate = new decimal(19000101);
            // Dates are packed as yyyyMMdd numbers, so numeric order matches calendar order. For
            // example, 2016-10-24 becomes 20161024, which is greater than 20150615.
            decimal EndDate = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));
            if (!dtpJiaoGeStartDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                StartDate = Convert.ToDecimal(dtpJiaoGeStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!dtpJiaoGeEndDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                EndDate = Convert.ToDecimal(dtpJiaoGeEndDate.Value.ToString("yyyyMMdd"));
            }

            // When the range is reversed, the user sees a tip and no query is sent.
            if (StartDate > EndDate)//如果起始日期大于终止日期
            {
                // Only the tip is shown. The button and the pickers keep their current state.
                AddIns_Global_View.GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
            }
            else
                JiaoGeQuery(StartDate,EndDate);//查询交割单的方法
        }
        /// <summary>
        /// Resets both pickers and re-enables the query button so the panel can be used again.
        /// </summary>
        public void clearJiaoGePanel()
        {
            // Only the pickers and the button are reset. The grid is not touched, so rows from an
            // earlier query stay visible.
            dtpJiaoGeStartDate.Clear();
            dtpJiaoGeEndDate.Clear();
            btnJiaoGeQuery.Enabled = true;
            
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called through Dispose rather than from a
            // finalizer. The base UserControl then disposes its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelJiaoGe = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel59 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvJiaoGe = new DevExpress.XtraGrid.GridControl();
            this.dgvJiaoGeView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel60 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnJiaoGeQuery = new Alnonex.Framework.HSControls.hsButton();
            this.dtpJiaoGeEndDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpJiaoGeStartDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelJiaoGe.SuspendLayout();
            this.hsPanel59.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJiaoGe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJiaoGeView)).BeginInit();
            this.hsPanel60.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelJiaoGe
            // 
            this.hsPanelJiaoGe.Controls.Add(this.hsPanel59);
            this.hsPanelJiaoGe.Controls.Add(this.hsPanel60);
            this.hsPanelJiaoGe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelJiaoGe.Location = new System.Drawing.Point(0, 0);
            this.hsPanelJiaoGe.Name = "hsPanelJiaoGe";
            this.hsPanelJiaoGe.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelJiaoGe.TabIndex = 24;
            // 
            // hsPanel59
            // 
            this.hsPanel59.Controls.Add(this.dgvJiaoGe);
            this.hsPanel59.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel59.Location = new System.Drawing.Point(0, 42);
            this.hsPanel59.Name = "hsPanel59";
            this.hsPanel59.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel59.TabIndex = 3;
            // 
            // dgvJiaoGe
            // 
            this.dgvJiaoGe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvJiaoGe.Location = new System.Drawing.Point(0, 0);
            this.dgvJiaoGe.MainView = this.dgvJiaoGeView;
            this.dgvJiaoGe.Name = "dgvJiaoGe";
            this.dgvJiaoGe.Size = new System.Drawing.Size(1325, 185);
            this.dgvJiaoGe.TabIndex = 4;
            this.dgvJiaoGe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvJiaoGeView});
            // 
            // dgvJiaoGeView
            // 
            this.dgvJiaoGeView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvJiaoGeView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvJiaoGeView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvJiaoGeView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvJiaoGeView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvJiaoGeView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvJiaoGeView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvJiaoGeView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvJiaoGeView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvJiaoGeView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvJiaoGeView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvJiaoGeView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvJiaoGeView.ColumnPanelRowHeight = 26;
            this.dgvJiaoGeView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dgvJiaoGeView.GridControl = this.dgvJiaoGe;
            this.dgvJiaoGeView.GroupRowHeight = 23;
            this.dgvJiaoGeView.Name = "dgvJiaoGeView";
            this.dgvJiaoGeView.OptionsBehavior.Editable = false;
            this.dgvJiaoGeView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvJiaoGeView.OptionsMenu.EnableColumnMenu = false;
            this.dgvJiaoGeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvJiaoGeView.OptionsView.ColumnAutoWidth = false;
            this.dgvJiaoGeView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvJiaoGeView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvJiaoGeView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvJiaoGeView.OptionsView.ShowFooter = true;
            this.dgvJiaoGeView.OptionsView.ShowGroupPanel = false;
            this.dgvJiaoGeView.OptionsView.ShowIndicator = false;
            this.dgvJiaoGeView.RowHeight = 23;
            this.dgvJiaoGeView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvJiaoGeView_CustomColumnDisplayText);
            // 
            // hsPanel60
            // 
            this.hsPanel60.Controls.Add(this.btnJiaoGeQuery);
            this.hsPanel60.Controls.Add(this.dtpJiaoGeEndDate);
            this.hsPanel60.Controls.Add(this.dtpJiaoGeStartDate);
            this.hsPanel60.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel60.Location = new System.Drawing.Point(0, 0);
            this.hsPanel60.Name = "hsPanel60";
            this.hsPanel60.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel60.TabIndex = 4;
            // 
            // btnJiaoGeQuery
            // 
            this.btnJiaoGeQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnJiaoGeQuery.CustomTheme = false;
            this.btnJiaoGeQuery.Location = new System.Drawing.Point(463, 10);
            this.btnJiaoGeQuery.Name = "btnJiaoGeQuery";
            this.btnJiaoGeQuery.Size = new System.Drawing.Size(57, 23);
            this.btnJiaoGeQuery.TabIndex = 3;
            this.btnJiaoGeQuery.Text = "查询";
            this.btnJiaoGeQuery.UseVisualStyleBackColor = false;
            this.btnJiaoGeQuery.Click += new System.EventHandler(this.btnJiaoGeQuery_Click);
            // 
            // dtpJiaoGeEndDate
            // 
            this.dtpJiaoGeEndDate.LabelText = "终止日期";
            this.dtpJiaoGeEndDate.Location = new System.Drawing.Point(231, 11);
            this.dtpJiaoGeEndDate.Name = "dtpJiaoGeEndDate";
            this.dtpJiaoGeEndDate.Size = new System.Drawing.Size(220, 21);
            this.dtpJiaoGeEndDate.TabIndex = 1;
            this.dtpJiaoGeEndDate.Value = new System.DateTime(2016, 10, 24, 16, 11, 9, 706);
            // 
            // dtpJiaoGeStartDate
            // 
            this.dtpJiaoGeStartDate.LabelText = "起始日期";
            this.dtpJiaoGeStartDate.LoadTodayEachTime = false;
            this.dtpJiaoGeStartDate.Location = new System.Drawing.Point(7, 11);
            this.dtpJiaoGeStartDate.Name = "dtpJiaoGeStartDate";
            this.dtpJiaoGeStartDate.Size = new System.Drawing.Size(220, 21);
            this.dtpJiaoGeStartDate.TabIndex = 0;
            this.dtpJiaoGeStartDate.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            // 
            // UCDeliveryQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelJiaoGe);
            this.Name = "UCDeliveryQuery";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelJiaoGe.ResumeLayout(false);
            this.hsPanel59.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvJiaoGe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJiaoGeView)).EndInit();
            this.hsPanel60.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanelJiaoGe;
        private Alnonex.Framework.HSControls.hsPanel hsPanel59;
        private DevExpress.XtraGrid.GridControl dgvJiaoGe;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvJiaoGeView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel60;
        private Alnonex.Framework.HSControls.hsButton btnJiaoGeQuery;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpJiaoGeEndDate;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpJiaoGeStartDate;

    }
}
