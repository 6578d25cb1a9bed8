namespace Alnonex.Framework.AddIns
{
    partial class UCSpayFare
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.hsPanelSpaySkfare = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel13 = new Alnonex.Framework.HSControls.hsPanel();
            this.SpaySkfareGrid = new DevExpress.XtraGrid.GridControl();
            this.SpaySkfareGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel14 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnSpaySkfare = new Alnonex.Framework.HSControls.hsButton();
            this.dtpSpaySkfareEndDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpSpaySkfareStartDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelSpaySkfare.SuspendLayout();
            this.hsPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpaySkfareGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaySkfareGridView)).BeginInit();
            this.hsPanel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelSpaySkfare
            // 
            this.hsPanelSpaySkfare.Controls.Add(this.hsPanel13);
            this.hsPanelSpaySkfare.Controls.Add(this.hsPanel14);
            this.hsPanelSpaySkfare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelSpaySkfare.Location = new System.Drawing.Point(0, 0);
            this.hsPanelSpaySkfare.Name = "hsPanelSpaySkfare";
            this.hsPanelSpaySkfare.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelSpaySkfare.TabIndex = 37;
            // 
            // hsPanel13
            // 
            this.hsPanel13.Controls.Add(this.SpaySkfareGrid);
            this.hsPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel13.Location = new System.Drawing.Point(0, 42);
            this.hsPanel13.Name = "hsPanel13";
            this.hsPanel13.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel13.TabIndex = 6;
            // 
            // SpaySkfareGrid
            // 
            this.SpaySkfareGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpaySkfareGrid.Location = new System.Drawing.Point(0, 0);
            this.SpaySkfareGrid.MainView = this.SpaySkfareGridView;
            this.SpaySkfareGrid.Name = "SpaySkfareGrid";
            this.SpaySkfareGrid.Size = new System.Drawing.Size(1325, 185);
            this.SpaySkfareGrid.TabIndex = 7;
            this.SpaySkfareGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SpaySkfareGridView});
            // 
            // SpaySkfareGridView
            // 
            this.SpaySkfareGridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.SpaySkfareGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.SpaySkfareGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.SpaySkfareGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.SpaySkfareGridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.SpaySkfareGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.SpaySkfareGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.SpaySkfareGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.SpaySkfareGridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.SpaySkfareGridView.Appearance.OddRow.Options.UseBackColor = true;
            this.SpaySkfareGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.SpaySkfareGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.SpaySkfareGridView.ColumnPanelRowHeight = 26;
            this.SpaySkfareGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.SpaySkfareGridView.GridControl = this.SpaySkfareGrid;
            this.SpaySkfareGridView.GroupRowHeight = 23;
            this.SpaySkfareGridView.Name = "SpaySkfareGridView";
            this.SpaySkfareGridView.OptionsBehavior.Editable = false;
            this.SpaySkfareGridView.OptionsCustomization.AllowColumnMoving = false;
            this.SpaySkfareGridView.OptionsMenu.EnableColumnMenu = false;
            this.SpaySkfareGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.SpaySkfareGridView.OptionsView.ColumnAutoWidth = false;
            this.SpaySkfareGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.SpaySkfareGridView.OptionsView.EnableAppearanceOddRow = true;
            this.SpaySkfareGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.SpaySkfareGridView.OptionsView.ShowGroupPanel = false;
            this.SpaySkfareGridView.OptionsView.ShowIndicator = false;
            this.SpaySkfareGridView.RowHeight = 23;
            this.SpaySkfareGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.SpaySkfareGridView_CustomColumnDisplayText);
            // 
            // hsPanel14
            // 
            this.hsPanel14.Controls.Add(this.btnSpaySkfare);
            this.hsPanel14.Controls.Add(this.dtpSpaySkfareEndDate);
            this.hsPanel14.Controls.Add(this.dtpSpaySkfareStartDate);
            this.hsPanel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel14.Location = new System.Drawing.Point(0, 0);
            this.hsPanel14.Name = "hsPanel14";
            this.hsPanel14.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel14.TabIndex = 5;
            // 
            // btnSpaySkfare
            // 
            this.btnSpaySkfare.BackColor = System.Drawing.Color.Transparent;
            this.btnSpaySkfare.CustomTheme = false;
            this.btnSpaySkfare.Location = new System.Drawing.Point(468, 10);
            this.btnSpaySkfare.Name = "btnSpaySkfare";
            this.btnSpaySkfare.Size = new System.Drawing.Size(57, 23);
            this.btnSpaySkfare.TabIndex = 3;
            this.btnSpaySkfare.Text = "查询";
            this.btnSpaySkfare.UseVisualStyleBackColor = false;
            this.btnSpaySkfare.Click += new System.EventHandler(this.btnSpaySkfare_Click);
            // 
            // dtpSpaySkfareEndDate
            // 
            this.dtpSpaySkfareEndDate.LabelText = "终止日期";
            this.dtpSpaySkfareEndDate.Location = new System.Drawing.Point(231, 11);
            this.dtpSpaySkfareEndDate.Name = "dtpSpaySkfareEndDate";
            this.dtpSpaySkfareEndDate.Size = new System.Drawing.Size(220, 21);
            this.dtpSpaySkfareEndDate.TabIndex = 1;
            this.dtpSpaySkfareEndDate.Value = new System.DateTime(2016, 11, 8, 16, 29, 6, 44);
            // 
            // dtpSpaySkfareStartDate
            // 
            this.dtpSpaySkfareStartDate.LabelText = "起始日期";
            this.dtpSpaySkfareStartDate.LoadTodayEachTime = false;
            this.dtpSpaySkfareStartDate.Location = new System.Drawing.Point(7, 11);
            this.dtpSpaySkfareStartDate.Name = "dtpSpaySkfareStartDate";
            this.dtpSpaySkfareStartDate.Size = new System.Drawing.Size(220, 21);
            this.dtpSpaySkfareStartDate.TabIndex = 0;
            this.dtpSpaySkfareStartDate.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            // 
            // UCSpayFare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelSpaySkfare);
            this.Name = "UCSpayFare";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelSpaySkfare.ResumeLayout(false);
            this.hsPanel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpaySkfareGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaySkfareGridView)).EndInit();
            this.hsPanel14.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanelSpaySkfare;
        private Alnonex.Framework.HSControls.hsPanel hsPanel13;
        private DevExpress.XtraGrid.GridControl SpaySkfareGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView SpaySkfareGridView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel14;
        private Alnonex.Framework.HSControls.hsButton btnSpaySkfare;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpSpaySkfareEndDate;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpSpaySkfareStartDate;
    }
}
