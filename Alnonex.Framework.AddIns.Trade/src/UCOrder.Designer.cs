namespace Alnonex.Framework.AddIns
{
    partial class UCOrder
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
            this.hsPanelNowDayOrder = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel16Second = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvRevokeDeal1 = new DevExpress.XtraGrid.GridControl();
            this.dgvRevokeDealView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanelNowDayOrder.SuspendLayout();
            this.hsPanel16Second.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRevokeDeal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRevokeDealView1)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelNowDayOrder
            // 
            this.hsPanelNowDayOrder.Controls.Add(this.hsPanel16Second);
            this.hsPanelNowDayOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelNowDayOrder.Location = new System.Drawing.Point(0, 0);
            this.hsPanelNowDayOrder.Name = "hsPanelNowDayOrder";
            this.hsPanelNowDayOrder.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelNowDayOrder.TabIndex = 2;
            // 
            // hsPanel16Second
            // 
            this.hsPanel16Second.Controls.Add(this.dgvRevokeDeal1);
            this.hsPanel16Second.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel16Second.Location = new System.Drawing.Point(0, 0);
            this.hsPanel16Second.Name = "hsPanel16Second";
            this.hsPanel16Second.Size = new System.Drawing.Size(1325, 227);
            this.hsPanel16Second.TabIndex = 2;
            // 
            // dgvRevokeDeal1
            // 
            this.dgvRevokeDeal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRevokeDeal1.Location = new System.Drawing.Point(0, 0);
            this.dgvRevokeDeal1.MainView = this.dgvRevokeDealView1;
            this.dgvRevokeDeal1.Name = "dgvRevokeDeal1";
            this.dgvRevokeDeal1.Size = new System.Drawing.Size(1325, 227);
            this.dgvRevokeDeal1.TabIndex = 1;
            this.dgvRevokeDeal1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvRevokeDealView1});
            // 
            // dgvRevokeDealView1
            // 
            this.dgvRevokeDealView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvRevokeDealView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvRevokeDealView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvRevokeDealView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvRevokeDealView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvRevokeDealView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvRevokeDealView1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvRevokeDealView1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvRevokeDealView1.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvRevokeDealView1.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvRevokeDealView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvRevokeDealView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvRevokeDealView1.ColumnPanelRowHeight = 26;
            this.dgvRevokeDealView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.dgvRevokeDealView1.GridControl = this.dgvRevokeDeal1;
            this.dgvRevokeDealView1.GroupRowHeight = 23;
            this.dgvRevokeDealView1.Name = "dgvRevokeDealView1";
            this.dgvRevokeDealView1.OptionsBehavior.Editable = false;
            this.dgvRevokeDealView1.OptionsCustomization.AllowColumnMoving = false;
            this.dgvRevokeDealView1.OptionsMenu.EnableColumnMenu = false;
            this.dgvRevokeDealView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvRevokeDealView1.OptionsView.ColumnAutoWidth = false;
            this.dgvRevokeDealView1.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvRevokeDealView1.OptionsView.EnableAppearanceOddRow = true;
            this.dgvRevokeDealView1.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
            this.dgvRevokeDealView1.OptionsView.ShowGroupPanel = false;
            this.dgvRevokeDealView1.OptionsView.ShowIndicator = false;
            this.dgvRevokeDealView1.RowHeight = 23;
            this.dgvRevokeDealView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(dgvRevokeDealView1_CustomColumnDisplayText);
            this.dgvRevokeDealView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvRevokeDealView1_MouseDown);
            // 
            // UCOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelNowDayOrder);
            this.Name = "UCOrder";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelNowDayOrder.ResumeLayout(false);
            this.hsPanel16Second.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRevokeDeal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRevokeDealView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
   
}
