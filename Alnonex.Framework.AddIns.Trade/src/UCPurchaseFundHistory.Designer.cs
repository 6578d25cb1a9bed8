namespace Alnonex.Framework.AddIns
{
    partial class UCPurchaseFundHistory
    {
        private Alnonex.Framework.HSControls.hsPanel hsPanelShenGouFundHisTory;
        private Alnonex.Framework.HSControls.hsPanel hsPanel88;
        private DevExpress.XtraGrid.GridControl dgvShenGouFundHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvShenGouFundViewHistory;
        private Alnonex.Framework.HSControls.hsPanel hsPanel87;
        private Alnonex.Framework.HSControls.hsButton btnSGQuery;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpSGEndDate;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpSGStartDate;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.hsPanelShenGouFundHisTory = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel88 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvShenGouFundHistory = new DevExpress.XtraGrid.GridControl();
            this.dgvShenGouFundViewHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel87 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnSGQuery = new Alnonex.Framework.HSControls.hsButton();
            this.dtpSGEndDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpSGStartDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelShenGouFundHisTory.SuspendLayout();
            this.hsPanel88.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGouFundHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGouFundViewHistory)).BeginInit();
            this.hsPanel87.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelShenGouFundHisTory
            // 
            this.hsPanelShenGouFundHisTory.Controls.Add(this.hsPanel88);
            this.hsPanelShenGouFundHisTory.Controls.Add(this.hsPanel87);
            this.hsPanelShenGouFundHisTory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelShenGouFundHisTory.Location = new System.Drawing.Point(0, 0);
            this.hsPanelShenGouFundHisTory.Name = "hsPanelShenGouFundHisTory";
            this.hsPanelShenGouFundHisTory.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelShenGouFundHisTory.TabIndex = 33;
            // 
            // hsPanel88
            // 
            this.hsPanel88.Controls.Add(this.dgvShenGouFundHistory);
            this.hsPanel88.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel88.Location = new System.Drawing.Point(0, 42);
            this.hsPanel88.Name = "hsPanel88";
            this.hsPanel88.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel88.TabIndex = 2;
            // 
            // dgvShenGouFundHistory
            // 
            this.dgvShenGouFundHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShenGouFundHistory.Location = new System.Drawing.Point(0, 0);
            this.dgvShenGouFundHistory.MainView = this.dgvShenGouFundViewHistory;
            this.dgvShenGouFundHistory.Name = "dgvShenGouFundHistory";
            this.dgvShenGouFundHistory.Size = new System.Drawing.Size(1325, 185);
            this.dgvShenGouFundHistory.TabIndex = 1;
            this.dgvShenGouFundHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvShenGouFundViewHistory});
            // 
            // dgvShenGouFundViewHistory
            // 
            this.dgvShenGouFundViewHistory.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.dgvShenGouFundViewHistory.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvShenGouFundViewHistory.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvShenGouFundViewHistory.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvShenGouFundViewHistory.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.dgvShenGouFundViewHistory.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvShenGouFundViewHistory.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvShenGouFundViewHistory.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvShenGouFundViewHistory.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvShenGouFundViewHistory.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvShenGouFundViewHistory.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvShenGouFundViewHistory.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvShenGouFundViewHistory.ColumnPanelRowHeight = 26;
            this.dgvShenGouFundViewHistory.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvShenGouFundViewHistory.GridControl = this.dgvShenGouFundHistory;
            this.dgvShenGouFundViewHistory.GroupRowHeight = 23;
            this.dgvShenGouFundViewHistory.Name = "dgvShenGouFundViewHistory";
            this.dgvShenGouFundViewHistory.OptionsBehavior.Editable = false;
            this.dgvShenGouFundViewHistory.OptionsCustomization.AllowColumnMoving = false;
            this.dgvShenGouFundViewHistory.OptionsMenu.EnableColumnMenu = false;
            this.dgvShenGouFundViewHistory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvShenGouFundViewHistory.OptionsView.ColumnAutoWidth = false;
            this.dgvShenGouFundViewHistory.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvShenGouFundViewHistory.OptionsView.EnableAppearanceOddRow = true;
            this.dgvShenGouFundViewHistory.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvShenGouFundViewHistory.OptionsView.ShowGroupPanel = false;
            this.dgvShenGouFundViewHistory.OptionsView.ShowIndicator = false;
            this.dgvShenGouFundViewHistory.RowHeight = 23;
            this.dgvShenGouFundViewHistory.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvShenGouFundViewHistory_CustomColumnDisplayText);
            // 
            // hsPanel87
            // 
            this.hsPanel87.Controls.Add(this.btnSGQuery);
            this.hsPanel87.Controls.Add(this.dtpSGEndDate);
            this.hsPanel87.Controls.Add(this.dtpSGStartDate);
            this.hsPanel87.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel87.Location = new System.Drawing.Point(0, 0);
            this.hsPanel87.Name = "hsPanel87";
            this.hsPanel87.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel87.TabIndex = 5;
            // 
            // btnSGQuery
            // 
            this.btnSGQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnSGQuery.CustomTheme = false;
            this.btnSGQuery.Location = new System.Drawing.Point(463, 10);
            this.btnSGQuery.Name = "btnSGQuery";
            this.btnSGQuery.Size = new System.Drawing.Size(57, 23);
            this.btnSGQuery.TabIndex = 3;
            this.btnSGQuery.Text = "查询";
            this.btnSGQuery.UseVisualStyleBackColor = false;
            this.btnSGQuery.Click += new System.EventHandler(this.btnSGQuery_Click);
            // 
            // dtpSGEndDate
            // 
            this.dtpSGEndDate.LabelText = "终止日期";
            this.dtpSGEndDate.Location = new System.Drawing.Point(231, 11);
            this.dtpSGEndDate.Name = "dtpSGEndDate";
            this.dtpSGEndDate.Size = new System.Drawing.Size(220, 21);
            this.dtpSGEndDate.TabIndex = 1;
            this.dtpSGEndDate.Value = new System.DateTime(2016, 10, 25, 17, 50, 34, 487);
            // 
            // dtpSGStartDate
            // 
            this.dtpSGStartDate.LabelText = "起始日期";
            this.dtpSGStartDate.LoadTodayEachTime = false;
            this.dtpSGStartDate.Location = new System.Drawing.Point(7, 11);
            this.dtpSGStartDate.Name = "dtpSGStartDate";
            this.dtpSGStartDate.Size = new System.Drawing.Size(220, 21);
            this.dtpSGStartDate.TabIndex = 0;
            this.dtpSGStartDate.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            // 
            // UCPurchaseFundHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelShenGouFundHisTory);
            this.Name = "UCPurchaseFundHistory";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelShenGouFundHisTory.ResumeLayout(false);
            this.hsPanel88.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGouFundHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGouFundViewHistory)).EndInit();
            this.hsPanel87.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
