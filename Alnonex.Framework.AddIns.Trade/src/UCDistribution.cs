/*
 * Shows a date-range query panel for allocation rows and hands the query work to the PeiHaoQuery
 * callback. InitView prepares the panel in a fixed order: it clears the pickers, moves the start
 * date seven days back, applies a column layout looked up from xmlLayoutInfo, sets a shared flag
 * and then runs the query through the click handler. The click handler packs both picker dates as
 * yyyyMMdd numbers. It then shows a tip for a reversed range or calls the callback. Only the
 * init_date column gets custom display text.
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
using System.Windows.Forms;
namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Panel for querying share-subscription allocation numbers over a date range, with results
    /// shown in the dgvPeiHao grid.
    /// </summary>
    public class UCDistribution : UserControl
    {
        /// <summary>
        /// The setter only replaces the field. The grid that InitializeComponent placed in
        /// hsPanel35 stays in the panel.
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvPeiHao
        {
            get { return dgvPeiHao; }
            set { dgvPeiHao = value; }
        }
        /// <summary>
        /// InitView applies the column layout to whatever view this field holds. The display-text
        /// handler, however, stays on the view created in InitializeComponent.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView DgvPeiHaoView
        {
            get { return dgvPeiHaoView; }
            set { dgvPeiHaoView = value; }
        }
        /// <summary>
        /// Column layout source that InitView reads to configure the grid.
        /// </summary>
        private MyColumnLayout xmlLayoutInfo = new MyColumnLayout();
        /// <summary>
        /// Callback that runs the allocation query with the yyyyMMdd start and end dates. It must
        /// be assigned before any query runs, including the one InitView triggers.
        /// </summary>
        public PeiHaoQueryDelegate PeiHaoQuery = null;
        public UCDistribution()
        {
            // Builds the controls and wires the grid's display-text event and the button's Click
            // event. The layout and the first query are left to InitView.
            InitializeComponent();
        }

        /// <summary>
        /// Only the init_date column is reformatted; every other column shows its raw value.
        /// </summary>
        private void dgvPeiHaoView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // A null or DBNull cell reaches dealDate as an empty string through Convert.ToString.
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
        }
        /// <summary>
        /// Same range rules as the settlement panel. Dates are compared as yyyyMMdd numbers, and a
        /// start after the end only shows a tip.
        /// </summary>
        public void btnPeiHaoQuery_Click(object sender, EventArgs e)
        {
            decimal StartDate = new decimal(19000101);
            decimal EndDate = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));
            if (!dtpPeiHaoStartDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                // Only the yyyyMMdd text is used. The time of day that AddDays(-7) keeps in
                // InitView is dropped, and only the calendar date is compared.
                StartDate = Convert.ToDecimal(dtpPeiHaoStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!dtpPeiHaoEndDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                EndDate = Convert.ToDecimal(dtpPeiHaoEndDate.Value.ToString("yyyyMMdd"));
            }
            // Numeric order matches date order because both values have eight digits in year,
            // month, day order. For example, 20161017 is less than 20161024, so that range passes.
            if (StartDate > EndDate)//如果起始日期大于终止日期
            {
                AddIns_Global_View.GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
            }
            else
                PeiHaoQuery(StartDate,EndDate);//查询配号的方法
        }
        /// <summary>
        /// Resets both pickers and re-enables the query button. Grid rows are left as they are.
        /// </summary>
        public void clearPeiHaoPanel()
        {
            dtpPeiHaoStartDate.Clear();
            dtpPeiHaoEndDate.Clear();
            btnPeiHaoQuery.Enabled = true;
        }

        /// <summary>
        /// Prepares the panel and runs a first query covering the last seven days.
        /// </summary>
        public void InitView()//缓冲配号功能页面
        {
            // The pickers are cleared first so that setting the start date afterwards is not
            // undone by the reset.
            clearPeiHaoPanel();
            // The start date is set to seven days before today. For example, a panel opened on the
            // 24th starts its range on the 17th.
            dtpPeiHaoStartDate.Value = DateTime.Now.AddDays(-7);
            string strGroupID = "619901";
            string strGridName = "dgvPeiHao";
            // The grid layout is looked up by group ID and grid name. Both strings must match
            // entries in the layout data for this lookup.
            MyGrid grid = xmlLayoutInfo.findGroupByName(strGroupID).findGridByName(strGridName);
            // The layout is applied before the query at the end of InitView, so it is already on
            // the view when the callback runs.
            CommonFunction.addLayoutToView(dgvPeiHaoView, grid);
            // Marks the allocation grid as initialised in the shared global data.
            AddIns_Global_View.GlobalData.peiHaoPanelGrid = true;
            // Runs the query right away with the prepared range. The null sender and event
            // arguments are not read by the handler.
            this.btnPeiHaoQuery_Click(null, null);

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
            // Disposes the designer container only during managed disposal. The base UserControl
            // then disposes its child controls.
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
            this.hsPanelPeihao = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel35 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvPeiHao = new DevExpress.XtraGrid.GridControl();
            this.dgvPeiHaoView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel36 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnPeiHaoQuery = new Alnonex.Framework.HSControls.hsButton();
            this.dtpPeiHaoEndDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpPeiHaoStartDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelPeihao.SuspendLayout();
            this.hsPanel35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPeiHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPeiHaoView)).BeginInit();
            this.hsPanel36.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelPeihao
            // 
            this.hsPanelPeihao.Controls.Add(this.hsPanel35);
            this.hsPanelPeihao.Controls.Add(this.hsPanel36);
            this.hsPanelPeihao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelPeihao.Location = new System.Drawing.Point(0, 0);
            this.hsPanelPeihao.Name = "hsPanelPeihao";
            this.hsPanelPeihao.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelPeihao.TabIndex = 15;
            // 
            // hsPanel35
            // 
            this.hsPanel35.Controls.Add(this.dgvPeiHao);
            this.hsPanel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel35.Location = new System.Drawing.Point(0, 42);
            this.hsPanel35.Name = "hsPanel35";
            this.hsPanel35.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel35.TabIndex = 3;
            // 
            // dgvPeiHao
            // 
            this.dgvPeiHao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPeiHao.Location = new System.Drawing.Point(0, 0);
            this.dgvPeiHao.MainView = this.dgvPeiHaoView;
            this.dgvPeiHao.Name = "dgvPeiHao";
            this.dgvPeiHao.Size = new System.Drawing.Size(1325, 185);
            this.dgvPeiHao.TabIndex = 14;
            this.dgvPeiHao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvPeiHaoView});
            // 
            // dgvPeiHaoView
            // 
            this.dgvPeiHaoView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvPeiHaoView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvPeiHaoView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPeiHaoView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvPeiHaoView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvPeiHaoView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvPeiHaoView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPeiHaoView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvPeiHaoView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvPeiHaoView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvPeiHaoView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPeiHaoView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvPeiHaoView.ColumnPanelRowHeight = 26;
            this.dgvPeiHaoView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dgvPeiHaoView.GridControl = this.dgvPeiHao;
            this.dgvPeiHaoView.GroupRowHeight = 23;
            this.dgvPeiHaoView.Name = "dgvPeiHaoView";
            this.dgvPeiHaoView.OptionsBehavior.Editable = false;
            this.dgvPeiHaoView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvPeiHaoView.OptionsMenu.EnableColumnMenu = false;
            this.dgvPeiHaoView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvPeiHaoView.OptionsView.ColumnAutoWidth = false;
            this.dgvPeiHaoView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvPeiHaoView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvPeiHaoView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvPeiHaoView.OptionsView.ShowGroupPanel = false;
            this.dgvPeiHaoView.OptionsView.ShowIndicator = false;
            this.dgvPeiHaoView.RowHeight = 23;
            this.dgvPeiHaoView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvPeiHaoView_CustomColumnDisplayText);
            // 
            // hsPanel36
            // 
            this.hsPanel36.Controls.Add(this.btnPeiHaoQuery);
            this.hsPanel36.Controls.Add(this.dtpPeiHaoEndDate);
            this.hsPanel36.Controls.Add(this.dtpPeiHaoStartDate);
            this.hsPanel36.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel36.Location = new System.Drawing.Point(0, 0);
            this.hsPanel36.Name = "hsPanel36";
            this.hsPanel36.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel36.TabIndex = 4;
            // 
            // btnPeiHaoQuery
            // 
            this.btnPeiHaoQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnPeiHaoQuery.CustomTheme = false;
            this.btnPeiHaoQuery.Location = new System.Drawing.Point(463, 10);
            this.btnPeiHaoQuery.Name = "btnPeiHaoQuery";
            this.btnPeiHaoQuery.Size = new System.Drawing.Size(57, 23);
            this.btnPeiHaoQuery.TabIndex = 3;
            this.btnPeiHaoQuery.Text = "查询";
            this.btnPeiHaoQuery.UseVisualStyleBackColor = false;
            this.btnPeiHaoQuery.Click += new System.EventHandler(this.btnPeiHaoQuery_Click);
            // 
            // dtpPeiHaoEndDate
            // 
            this.dtpPeiHaoEndDate.LabelText = "终止日期";
            this.dtpPeiHaoEndDate.Location = new System.Drawing.Point(231, 11);
            this.dtpPeiHaoEndDate.Name = "dtpPeiHaoEndDate";
            this.dtpPeiHaoEndDate.Size = new System.Drawing.Size(220, 21);
            this.dtpPeiHaoEndDate.TabIndex = 1;
            this.dtpPeiHaoEndDate.Value = new System.DateTime(2016, 10, 24, 16, 26, 24, 961);
            // 
            // dtpPeiHaoStartDate
            // 
            this.dtpPeiHaoStartDate.LabelText = "起始日期";
            this.dtpPeiHaoStartDate.LoadTodayEachTime = false;
            this.dtpPeiHaoStartDate.Location = new System.Drawing.Point(7, 11);
            this.dtpPeiHaoStartDate.Name = "dtpPeiHaoStartDate";
            this.dtpPeiHaoStartDate.Size = new System.Drawing.Size(220, 21);
            this.dtpPeiHaoStartDate.TabIndex = 0;
            this.dtpPeiHaoStartDate.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            // 
            // UCDistribution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelPeihao);
            this.Name = "UCDistribution";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelPeihao.ResumeLayout(false);
            this.hsPanel35.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPeiHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPeiHaoView)).EndInit();
            this.hsPanel36.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanelPeihao;
        private Alnonex.Framework.HSControls.hsPanel hsPanel35;
        private DevExpress.XtraGrid.GridControl dgvPeiHao;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvPeiHaoView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel36;
        private Alnonex.Framework.HSControls.hsButton btnPeiHaoQuery;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpPeiHaoEndDate;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpPeiHaoStartDate;
    }
}
