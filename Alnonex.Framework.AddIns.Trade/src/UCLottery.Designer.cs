using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Alnonex.Framework.Communication;

namespace Alnonex.Framework.AddIns
{
    partial class UCLottery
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
            this.hsPanelZhongQian = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel37 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvZhongQian = new DevExpress.XtraGrid.GridControl();
            this.dgvZhongQianView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel38 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnZhongQianQuery = new Alnonex.Framework.HSControls.hsButton();
            this.dtpZhongQianEndDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpZhongQianStartDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelZhongQian.SuspendLayout();
            this.hsPanel37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZhongQian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZhongQianView)).BeginInit();
            this.hsPanel38.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelZhongQian
            // 
            this.hsPanelZhongQian.Controls.Add(this.hsPanel37);
            this.hsPanelZhongQian.Controls.Add(this.hsPanel38);
            this.hsPanelZhongQian.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelZhongQian.Location = new System.Drawing.Point(0, 0);
            this.hsPanelZhongQian.Name = "hsPanelZhongQian";
            this.hsPanelZhongQian.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelZhongQian.TabIndex = 16;            
            // 
            // hsPanel37
            // 
            this.hsPanel37.Controls.Add(this.dgvZhongQian);
            this.hsPanel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel37.Location = new System.Drawing.Point(0, 42);
            this.hsPanel37.Name = "hsPanel37";
            this.hsPanel37.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel37.TabIndex = 3;
            // 
            // dgvZhongQian
            // 
            this.dgvZhongQian.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZhongQian.Location = new System.Drawing.Point(0, 0);
            this.dgvZhongQian.MainView = this.dgvZhongQianView;
            this.dgvZhongQian.Name = "dgvZhongQian";
            this.dgvZhongQian.Size = new System.Drawing.Size(1325, 185);
            this.dgvZhongQian.TabIndex = 5;
            this.dgvZhongQian.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvZhongQianView});            
            // 
            // dgvZhongQianView
            // 
            this.dgvZhongQianView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvZhongQianView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvZhongQianView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvZhongQianView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvZhongQianView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvZhongQianView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvZhongQianView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvZhongQianView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvZhongQianView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvZhongQianView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvZhongQianView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvZhongQianView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvZhongQianView.ColumnPanelRowHeight = 26;
            this.dgvZhongQianView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvZhongQianView.GridControl = this.dgvZhongQian;
            this.dgvZhongQianView.GroupRowHeight = 23;
            this.dgvZhongQianView.Name = "dgvZhongQianView";
            this.dgvZhongQianView.OptionsBehavior.Editable = false;
            this.dgvZhongQianView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvZhongQianView.OptionsMenu.EnableColumnMenu = false;
            this.dgvZhongQianView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvZhongQianView.OptionsView.ColumnAutoWidth = false;
            this.dgvZhongQianView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvZhongQianView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvZhongQianView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvZhongQianView.OptionsView.ShowGroupPanel = false;
            this.dgvZhongQianView.OptionsView.ShowIndicator = false;
            this.dgvZhongQianView.RowHeight = 23;
            this.dgvZhongQianView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvZhongQianView_CustomColumnDisplayText);
            
            // 
            // hsPanel38
            // 
            this.hsPanel38.Controls.Add(this.btnZhongQianQuery);
            this.hsPanel38.Controls.Add(this.dtpZhongQianEndDate);
            this.hsPanel38.Controls.Add(this.dtpZhongQianStartDate);
            this.hsPanel38.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel38.Location = new System.Drawing.Point(0, 0);
            this.hsPanel38.Name = "hsPanel38";
            this.hsPanel38.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel38.TabIndex = 4;            
            // 
            // btnZhongQianQuery
            // 
            this.btnZhongQianQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnZhongQianQuery.CustomTheme = false;
            this.btnZhongQianQuery.Location = new System.Drawing.Point(463, 10);
            this.btnZhongQianQuery.Name = "btnZhongQianQuery";
            this.btnZhongQianQuery.Size = new System.Drawing.Size(57, 23);
            this.btnZhongQianQuery.TabIndex = 3;
            this.btnZhongQianQuery.Text = "查询";
            this.btnZhongQianQuery.UseVisualStyleBackColor = false;
            this.btnZhongQianQuery.Click += new System.EventHandler(this.btnZhongQianQuery_Click);
            // 
            // dtpZhongQianEndDate
            // 
            this.dtpZhongQianEndDate.LabelText = "终止日期";
            this.dtpZhongQianEndDate.Location = new System.Drawing.Point(231, 11);
            this.dtpZhongQianEndDate.Name = "dtpZhongQianEndDate";
            this.dtpZhongQianEndDate.Size = new System.Drawing.Size(220, 21);
            this.dtpZhongQianEndDate.TabIndex = 1;
            this.dtpZhongQianEndDate.Value = new System.DateTime(2016, 10, 25, 11, 34, 13, 274);
            
            // 
            // dtpZhongQianStartDate
            // 
            this.dtpZhongQianStartDate.LabelText = "起始日期";
            this.dtpZhongQianStartDate.LoadTodayEachTime = false;
            this.dtpZhongQianStartDate.Location = new System.Drawing.Point(7, 11);
            this.dtpZhongQianStartDate.Name = "dtpZhongQianStartDate";
            this.dtpZhongQianStartDate.Size = new System.Drawing.Size(220, 21);
            this.dtpZhongQianStartDate.TabIndex = 0;
            this.dtpZhongQianStartDate.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            
            // 
            // UCLottery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelZhongQian);
            this.Name = "UCLottery";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelZhongQian.ResumeLayout(false);
            this.hsPanel37.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZhongQian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZhongQianView)).EndInit();
            this.hsPanel38.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanelZhongQian;
        private Alnonex.Framework.HSControls.hsPanel hsPanel37;
        private DevExpress.XtraGrid.GridControl dgvZhongQian;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvZhongQianView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel38;
        private Alnonex.Framework.HSControls.hsButton btnZhongQianQuery;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpZhongQianEndDate;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpZhongQianStartDate;
    }
}
