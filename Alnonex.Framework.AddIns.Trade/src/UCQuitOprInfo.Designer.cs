using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Alnonex.Framework.AddIns
{
    partial class UCQuitOprInfo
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
            this.hsPanelQuitOprInfo = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel49 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvQuitOprInfo = new DevExpress.XtraGrid.GridControl();
            this.dgvQuitOprInfoView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel50 = new Alnonex.Framework.HSControls.hsPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnQUCancle = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton21 = new Alnonex.Framework.HSControls.hsButton();
            this.dtpQUEndTime = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpQUStartTime = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelQuitOprInfo.SuspendLayout();
            this.hsPanel49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuitOprInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuitOprInfoView)).BeginInit();
            this.hsPanel50.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelQuitOprInfo
            // 
            this.hsPanelQuitOprInfo.Controls.Add(this.hsPanel49);
            this.hsPanelQuitOprInfo.Controls.Add(this.hsPanel50);
            this.hsPanelQuitOprInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelQuitOprInfo.Location = new System.Drawing.Point(0, 0);
            this.hsPanelQuitOprInfo.Name = "hsPanelQuitOprInfo";
            this.hsPanelQuitOprInfo.Size = new System.Drawing.Size(943, 327);
            this.hsPanelQuitOprInfo.TabIndex = 23;
            // 
            // hsPanel49
            // 
            this.hsPanel49.Controls.Add(this.dgvQuitOprInfo);
            this.hsPanel49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel49.Location = new System.Drawing.Point(0, 42);
            this.hsPanel49.Name = "hsPanel49";
            this.hsPanel49.Size = new System.Drawing.Size(943, 285);
            this.hsPanel49.TabIndex = 3;
            // 
            // dgvQuitOprInfo
            // 
            this.dgvQuitOprInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQuitOprInfo.Location = new System.Drawing.Point(0, 0);
            this.dgvQuitOprInfo.MainView = this.dgvQuitOprInfoView;
            this.dgvQuitOprInfo.Name = "dgvQuitOprInfo";
            this.dgvQuitOprInfo.Size = new System.Drawing.Size(943, 285);
            this.dgvQuitOprInfo.TabIndex = 2;
            this.dgvQuitOprInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvQuitOprInfoView});
            // 
            // dgvQuitOprInfoView
            // 
            this.dgvQuitOprInfoView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvQuitOprInfoView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvQuitOprInfoView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvQuitOprInfoView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvQuitOprInfoView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvQuitOprInfoView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvQuitOprInfoView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvQuitOprInfoView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvQuitOprInfoView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvQuitOprInfoView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvQuitOprInfoView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvQuitOprInfoView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvQuitOprInfoView.ColumnPanelRowHeight = 26;
            this.dgvQuitOprInfoView.GridControl = this.dgvQuitOprInfo;
            this.dgvQuitOprInfoView.GroupRowHeight = 23;
            this.dgvQuitOprInfoView.Name = "dgvQuitOprInfoView";
            this.dgvQuitOprInfoView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvQuitOprInfoView.OptionsMenu.EnableColumnMenu = false;
            this.dgvQuitOprInfoView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvQuitOprInfoView.OptionsView.ColumnAutoWidth = false;
            this.dgvQuitOprInfoView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvQuitOprInfoView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvQuitOprInfoView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvQuitOprInfoView.OptionsView.ShowGroupPanel = false;
            this.dgvQuitOprInfoView.OptionsView.ShowIndicator = false;
            this.dgvQuitOprInfoView.RowHeight = 23;
            this.dgvQuitOprInfoView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvQuitOprInfoView_CustomColumnDisplayText);
            this.dgvQuitOprInfoView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvQuitOprInfoView_MouseDown);
            // 
            // hsPanel50
            // 
            this.hsPanel50.Controls.Add(this.label1);
            this.hsPanel50.Controls.Add(this.comboBox1);
            this.hsPanel50.Controls.Add(this.btnQUCancle);
            this.hsPanel50.Controls.Add(this.hsButton21);
            this.hsPanel50.Controls.Add(this.dtpQUEndTime);
            this.hsPanel50.Controls.Add(this.dtpQUStartTime);
            this.hsPanel50.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel50.Location = new System.Drawing.Point(0, 0);
            this.hsPanel50.Name = "hsPanel50";
            this.hsPanel50.Size = new System.Drawing.Size(943, 42);
            this.hsPanel50.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(865, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "退出类型:";
            this.label1.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "0|现金",
            "1|权益",
            "2|全部"});
            this.comboBox1.Location = new System.Drawing.Point(738, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 6;
            this.comboBox1.Visible = false;
            // 
            // btnQUCancle
            // 
            this.btnQUCancle.BackColor = System.Drawing.Color.Transparent;
            this.btnQUCancle.CustomTheme = false;
            this.btnQUCancle.Location = new System.Drawing.Point(536, 11);
            this.btnQUCancle.Name = "btnQUCancle";
            this.btnQUCancle.Size = new System.Drawing.Size(85, 23);
            this.btnQUCancle.TabIndex = 4;
            this.btnQUCancle.Text = "撤销";
            this.btnQUCancle.UseVisualStyleBackColor = false;
            this.btnQUCancle.Click += new System.EventHandler(this.btnQUCancle_Click);
            // 
            // hsButton21
            // 
            this.hsButton21.BackColor = System.Drawing.Color.Transparent;
            this.hsButton21.CustomTheme = false;
            this.hsButton21.Location = new System.Drawing.Point(460, 11);
            this.hsButton21.Name = "hsButton21";
            this.hsButton21.Size = new System.Drawing.Size(57, 23);
            this.hsButton21.TabIndex = 3;
            this.hsButton21.Text = "查询";
            this.hsButton21.UseVisualStyleBackColor = false;
            this.hsButton21.Click += new System.EventHandler(this.hsButton21_Click);
            // 
            // dtpQUEndTime
            // 
            this.dtpQUEndTime.LabelText = "结束日期";
            this.dtpQUEndTime.Location = new System.Drawing.Point(227, 13);
            this.dtpQUEndTime.Name = "dtpQUEndTime";
            this.dtpQUEndTime.Size = new System.Drawing.Size(220, 21);
            this.dtpQUEndTime.TabIndex = 1;
            this.dtpQUEndTime.Value = new System.DateTime(2017, 2, 8, 10, 15, 19, 856);
            // 
            // dtpQUStartTime
            // 
            this.dtpQUStartTime.LabelText = "开始日期";
            this.dtpQUStartTime.LoadTodayEachTime = false;
            this.dtpQUStartTime.Location = new System.Drawing.Point(3, 13);
            this.dtpQUStartTime.Name = "dtpQUStartTime";
            this.dtpQUStartTime.Size = new System.Drawing.Size(220, 21);
            this.dtpQUStartTime.TabIndex = 0;
            this.dtpQUStartTime.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            // 
            // UCQuitOprInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelQuitOprInfo);
            this.Name = "UCQuitOprInfo";
            this.Size = new System.Drawing.Size(943, 327);
            this.hsPanelQuitOprInfo.ResumeLayout(false);
            this.hsPanel49.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuitOprInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuitOprInfoView)).EndInit();
            this.hsPanel50.ResumeLayout(false);
            this.hsPanel50.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanelQuitOprInfo;
        private Alnonex.Framework.HSControls.hsPanel hsPanel49;
        private DevExpress.XtraGrid.GridControl dgvQuitOprInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvQuitOprInfoView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel50;
        private Alnonex.Framework.HSControls.hsButton btnQUCancle;
        private Alnonex.Framework.HSControls.hsButton hsButton21;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpQUEndTime;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpQUStartTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
