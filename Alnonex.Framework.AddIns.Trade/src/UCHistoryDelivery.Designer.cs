namespace Alnonex.Framework.AddIns
{
    partial class UCHistoryDelivery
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {

            hsPanelHistoryDelivery = new Alnonex.Framework.HSControls.hsPanel();
            hsPanel37 = new Alnonex.Framework.HSControls.hsPanel();
            dgvHistoryDelivery = new DevExpress.XtraGrid.GridControl();
            dgvHistoryDeliveryView = new DevExpress.XtraGrid.Views.Grid.GridView();
            hsPanel38 = new Alnonex.Framework.HSControls.hsPanel();
            hsLabelTextBox4 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            btnHistoryDeliveryQuery = new Alnonex.Framework.HSControls.hsButton();
            dtpHistoryDeliveryDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            dtpHistoryDeliveryStartDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelHistoryDelivery.SuspendLayout();
            this.hsPanel37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgvHistoryDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvHistoryDeliveryView)).BeginInit();
            this.hsPanel38.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelHistoryDelivery
            // 
            this.hsPanelHistoryDelivery.Controls.Add(this.hsPanel37);
            this.hsPanelHistoryDelivery.Controls.Add(this.hsPanel38);
            this.hsPanelHistoryDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelHistoryDelivery.Location = new System.Drawing.Point(0, 0);
            this.hsPanelHistoryDelivery.Name = "hsPanelHistoryDelivery";
            this.hsPanelHistoryDelivery.Size = new System.Drawing.Size(722, 312);
            this.hsPanelHistoryDelivery.TabIndex = 17;
            // 
            // hsPanel37
            // 
            this.hsPanel37.Controls.Add(this.dgvHistoryDelivery);
            this.hsPanel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel37.Location = new System.Drawing.Point(0, 42);
            this.hsPanel37.Name = "hsPanel37";
            this.hsPanel37.Size = new System.Drawing.Size(722, 270);
            this.hsPanel37.TabIndex = 3;
            // 
            // dgvHistoryDelivery
            // 
            this.dgvHistoryDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHistoryDelivery.Location = new System.Drawing.Point(0, 0);
            this.dgvHistoryDelivery.MainView = this.dgvHistoryDeliveryView;
            this.dgvHistoryDelivery.Name = "dgvHistoryDelivery";
            this.dgvHistoryDelivery.Size = new System.Drawing.Size(722, 270);
            this.dgvHistoryDelivery.TabIndex = 5;
            this.dgvHistoryDelivery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvHistoryDeliveryView});
            // 
            // dgvHistoryDeliveryView
            // 
            this.dgvHistoryDeliveryView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (249)))), ((int) (((byte) (249)))), ((int) (((byte) (249)))));
            this.dgvHistoryDeliveryView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvHistoryDeliveryView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (153)))), ((int) (((byte) (207)))), ((int) (((byte) (232)))));
            this.dgvHistoryDeliveryView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvHistoryDeliveryView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (225)))), ((int) (((byte) (225)))), ((int) (((byte) (225)))));
            this.dgvHistoryDeliveryView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvHistoryDeliveryView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (153)))), ((int) (((byte) (207)))), ((int) (((byte) (232)))));
            this.dgvHistoryDeliveryView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvHistoryDeliveryView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvHistoryDeliveryView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvHistoryDeliveryView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (153)))), ((int) (((byte) (207)))), ((int) (((byte) (232)))));
            this.dgvHistoryDeliveryView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvHistoryDeliveryView.ColumnPanelRowHeight = 26;
            this.dgvHistoryDeliveryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvHistoryDeliveryView.GridControl = this.dgvHistoryDelivery;
            this.dgvHistoryDeliveryView.GroupRowHeight = 23;
            this.dgvHistoryDeliveryView.Name = "dgvHistoryDeliveryView";
            this.dgvHistoryDeliveryView.OptionsBehavior.Editable = false;
            this.dgvHistoryDeliveryView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvHistoryDeliveryView.OptionsCustomization.AllowFilter = false;
            this.dgvHistoryDeliveryView.OptionsMenu.EnableColumnMenu = false;
            this.dgvHistoryDeliveryView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvHistoryDeliveryView.OptionsView.ColumnAutoWidth = false;
            this.dgvHistoryDeliveryView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvHistoryDeliveryView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvHistoryDeliveryView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvHistoryDeliveryView.OptionsView.ShowGroupPanel = false;
            this.dgvHistoryDeliveryView.OptionsView.ShowIndicator = false;
            this.dgvHistoryDeliveryView.RowHeight = 23;
            this.dgvHistoryDeliveryView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvHistoryDeliveryView_CustomColumnDisplayText);
            // 
            // hsPanel38
            // 
            this.hsPanel38.Controls.Add(this.hsLabelTextBox4);
            this.hsPanel38.Controls.Add(this.btnHistoryDeliveryQuery);
            this.hsPanel38.Controls.Add(this.dtpHistoryDeliveryDate);
            this.hsPanel38.Controls.Add(this.dtpHistoryDeliveryStartDate);
            this.hsPanel38.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel38.Location = new System.Drawing.Point(0, 0);
            this.hsPanel38.Name = "hsPanel38";
            this.hsPanel38.Size = new System.Drawing.Size(722, 42);
            this.hsPanel38.TabIndex = 4;
            // 
            // hsLabelTextBox4
            // 
            this.hsLabelTextBox4.LabelText = "hsLabel1";
            this.hsLabelTextBox4.Location = new System.Drawing.Point(456, 11);
            this.hsLabelTextBox4.Name = "hsLabelTextBox4";
            this.hsLabelTextBox4.Size = new System.Drawing.Size(178, 21);
            this.hsLabelTextBox4.TabIndex = 62;
            // 
            // btnHistoryDeliveryQuery
            // 
            this.btnHistoryDeliveryQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnHistoryDeliveryQuery.CustomTheme = false;
            this.btnHistoryDeliveryQuery.Location = new System.Drawing.Point(653, 9);
            this.btnHistoryDeliveryQuery.Name = "btnHistoryDeliveryQuery";
            this.btnHistoryDeliveryQuery.Size = new System.Drawing.Size(57, 23);
            this.btnHistoryDeliveryQuery.TabIndex = 3;
            this.btnHistoryDeliveryQuery.Text = "查询";
            this.btnHistoryDeliveryQuery.UseVisualStyleBackColor = false;
            this.btnHistoryDeliveryQuery.Click += new System.EventHandler(this.btnHistoryDeliveryQuery_Click);
            // 
            // dtpHistoryDeliveryDate
            // 
            this.dtpHistoryDeliveryDate.LabelText = "终止日期";
            this.dtpHistoryDeliveryDate.Location = new System.Drawing.Point(231, 11);
            this.dtpHistoryDeliveryDate.Name = "dtpHistoryDeliveryDate";
            this.dtpHistoryDeliveryDate.Size = new System.Drawing.Size(220, 21);
            this.dtpHistoryDeliveryDate.TabIndex = 1;
            this.dtpHistoryDeliveryDate.Value = new System.DateTime(2017, 5, 13, 14, 35, 34, 10);
            // 
            // dtpHistoryDeliveryStartDate
            // 
            this.dtpHistoryDeliveryStartDate.LabelText = "起始日期";
            this.dtpHistoryDeliveryStartDate.LoadTodayEachTime = false;
            this.dtpHistoryDeliveryStartDate.Location = new System.Drawing.Point(7, 11);
            this.dtpHistoryDeliveryStartDate.Name = "dtpHistoryDeliveryStartDate";
            this.dtpHistoryDeliveryStartDate.Size = new System.Drawing.Size(220, 21);
            this.dtpHistoryDeliveryStartDate.TabIndex = 0;
            this.dtpHistoryDeliveryStartDate.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            // 
            // UCHistoryDelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelHistoryDelivery);
            this.Name = "UCHistoryDelivery";
            this.Size = new System.Drawing.Size(722, 312);
            this.hsPanelHistoryDelivery.ResumeLayout(false);
            this.hsPanel37.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.dgvHistoryDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvHistoryDeliveryView)).EndInit();
            this.hsPanel38.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Framework.HSControls.hsPanel hsPanelHistoryDelivery;
        private Framework.HSControls.hsPanel hsPanel37;
        public DevExpress.XtraGrid.GridControl dgvHistoryDelivery;
        public DevExpress.XtraGrid.Views.Grid.GridView dgvHistoryDeliveryView;
        private Framework.HSControls.hsPanel hsPanel38;
        private Framework.HSControls.hsButton btnHistoryDeliveryQuery;
        private Framework.HSControls.hsLabelDateTimePicker dtpHistoryDeliveryDate;
        private Framework.HSControls.hsLabelDateTimePicker dtpHistoryDeliveryStartDate;
        private Framework.HSControls.hsLabelTextBox hsLabelTextBox4;

    }
}
