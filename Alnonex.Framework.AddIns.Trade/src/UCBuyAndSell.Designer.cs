namespace Alnonex.Framework.AddIns
{
    partial class UCBuyAndSell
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
        private void InitializeComponent()
        {
            this.hsPanelBuyAndSell = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel62 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvHoldAmount9 = new DevExpress.XtraGrid.GridControl();
            this.dgvHoldAmountView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanelThird = new Alnonex.Framework.HSControls.hsPanel();
            this.ucSell1 = new Alnonex.Framework.AddIns.UCSell();
            this.hsPanelSecond = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanelFirst = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanelBuyAndSell.SuspendLayout();
            this.hsPanel62.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmount9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmountView9)).BeginInit();
            this.hsPanelThird.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelBuyAndSell
            // 
            this.hsPanelBuyAndSell.BackColor = System.Drawing.Color.White;
            this.hsPanelBuyAndSell.Controls.Add(this.hsPanel62);
            this.hsPanelBuyAndSell.Controls.Add(this.hsPanelThird);
            this.hsPanelBuyAndSell.Controls.Add(this.hsPanelSecond);
            this.hsPanelBuyAndSell.Controls.Add(this.hsPanelFirst);
            this.hsPanelBuyAndSell.CustomTheme = false;
            this.hsPanelBuyAndSell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelBuyAndSell.Location = new System.Drawing.Point(0, 0);
            this.hsPanelBuyAndSell.Name = "hsPanelBuyAndSell";
            this.hsPanelBuyAndSell.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelBuyAndSell.TabIndex = 24;
            // 
            // hsPanel62
            // 
            this.hsPanel62.Controls.Add(this.dgvHoldAmount9);
            this.hsPanel62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel62.Location = new System.Drawing.Point(693, 0);
            this.hsPanel62.Name = "hsPanel62";
            this.hsPanel62.Size = new System.Drawing.Size(632, 227);
            this.hsPanel62.TabIndex = 3;
            // 
            // dgvHoldAmount9
            // 
            this.dgvHoldAmount9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldAmount9.Location = new System.Drawing.Point(0, 0);
            this.dgvHoldAmount9.MainView = this.dgvHoldAmountView9;
            this.dgvHoldAmount9.Name = "dgvHoldAmount9";
            this.dgvHoldAmount9.Size = new System.Drawing.Size(632, 227);
            this.dgvHoldAmount9.TabIndex = 1;
            this.dgvHoldAmount9.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvHoldAmountView9});
            // 
            // dgvHoldAmountView9
            // 
            this.dgvHoldAmountView9.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvHoldAmountView9.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvHoldAmountView9.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHoldAmountView9.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvHoldAmountView9.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvHoldAmountView9.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvHoldAmountView9.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHoldAmountView9.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvHoldAmountView9.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvHoldAmountView9.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvHoldAmountView9.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHoldAmountView9.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvHoldAmountView9.ColumnPanelRowHeight = 26;
            this.dgvHoldAmountView9.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvHoldAmountView9.GridControl = this.dgvHoldAmount9;
            this.dgvHoldAmountView9.GroupRowHeight = 23;
            this.dgvHoldAmountView9.Name = "dgvHoldAmountView9";
            this.dgvHoldAmountView9.OptionsBehavior.Editable = false;
            this.dgvHoldAmountView9.OptionsCustomization.AllowColumnMoving = false;
            this.dgvHoldAmountView9.OptionsMenu.EnableColumnMenu = false;
            this.dgvHoldAmountView9.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvHoldAmountView9.OptionsView.ColumnAutoWidth = false;
            this.dgvHoldAmountView9.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvHoldAmountView9.OptionsView.EnableAppearanceOddRow = true;
            this.dgvHoldAmountView9.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvHoldAmountView9.OptionsView.ShowFooter = true;
            this.dgvHoldAmountView9.OptionsView.ShowGroupPanel = false;
            this.dgvHoldAmountView9.OptionsView.ShowIndicator = false;
            this.dgvHoldAmountView9.RowHeight = 23;
            this.dgvHoldAmountView9.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.dgvHoldAmountView9_CustomDrawCell);
            this.dgvHoldAmountView9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvHoldAmountView9_MouseDown);
            // 
            // hsPanelThird
            // 
            this.hsPanelThird.Controls.Add(this.ucSell1);
            this.hsPanelThird.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanelThird.Location = new System.Drawing.Point(462, 0);
            this.hsPanelThird.Name = "hsPanelThird";
            this.hsPanelThird.Size = new System.Drawing.Size(231, 227);
            this.hsPanelThird.TabIndex = 2;
            // 
            // ucSell1
            // 
            this.ucSell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSell1.Location = new System.Drawing.Point(0, 0);
            this.ucSell1.Name = "ucSell1";
            this.ucSell1.Size = new System.Drawing.Size(231, 227);
            this.ucSell1.TabIndex = 0;
            // 
            // hsPanelSecond
            // 
            this.hsPanelSecond.BackColor = System.Drawing.Color.White;
            this.hsPanelSecond.CustomTheme = false;
            this.hsPanelSecond.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanelSecond.Location = new System.Drawing.Point(231, 0);
            this.hsPanelSecond.Name = "hsPanelSecond";
            this.hsPanelSecond.Size = new System.Drawing.Size(231, 227);
            this.hsPanelSecond.TabIndex = 1;
            // 
            // hsPanelFirst
            // 
            this.hsPanelFirst.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanelFirst.Location = new System.Drawing.Point(0, 0);
            this.hsPanelFirst.Name = "hsPanelFirst";
            this.hsPanelFirst.Size = new System.Drawing.Size(231, 227);
            this.hsPanelFirst.TabIndex = 0;
            // 
            // UCBuyAndSell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelBuyAndSell);
            this.Name = "UCBuyAndSell";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelBuyAndSell.ResumeLayout(false);
            this.hsPanel62.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmount9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmountView9)).EndInit();
            this.hsPanelThird.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private HSControls.hsPanel hsPanelBuyAndSell;
        private HSControls.hsPanel hsPanel62;
        private DevExpress.XtraGrid.GridControl dgvHoldAmount9;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvHoldAmountView9;
        private HSControls.hsPanel hsPanelThird;
        private HSControls.hsPanel hsPanelSecond;
        private HSControls.hsPanel hsPanelFirst;
        private UCSell ucSell1;
    }
}
