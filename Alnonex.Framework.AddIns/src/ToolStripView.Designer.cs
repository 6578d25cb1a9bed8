namespace Alnonex.Framework.AddIns
{
    partial class ToolStripView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolStripView));
            this.contextMenuStrip = new Alnonex.Framework.HSControls.hsContextMenuStrip();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.lblMenu = new Alnonex.Framework.HSControls.hsLabel();
            this.lblSplitter = new Alnonex.Framework.HSControls.hsLabel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbSettings = new Alnonex.Framework.HSControls.hsToolStripButton();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip.Name = "menuStrip";
            // 
            // lblMenu
            // 
            resources.ApplyResources(this.lblMenu, "lblMenu");
            this.lblMenu.CustomTheme = false;
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Click += new System.EventHandler(this.btnMenu_Click);
            this.lblMenu.MouseEnter += new System.EventHandler(this.lblMenu_MouseEnter);
            this.lblMenu.MouseLeave += new System.EventHandler(this.lblMenu_MouseLeave);
            // 
            // lblSplitter
            // 
            resources.ApplyResources(this.lblSplitter, "lblSplitter");
            this.lblSplitter.CustomTheme = false;
            this.lblSplitter.Image = Alnonex.Framework.AddIns.Properties.Resources.Right;
            this.lblSplitter.Name = "lblSplitter";
            this.lblSplitter.Click += new System.EventHandler(this.lblSplitter_Click);
            this.lblSplitter.MouseEnter += new System.EventHandler(this.lblSplitter_MouseEnter);
            this.lblSplitter.MouseLeave += new System.EventHandler(this.lblSplitter_MouseLeave);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSettings});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // tsbSettings
            // 
            resources.ApplyResources(this.tsbSettings, "tsbSettings");
            this.tsbSettings.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.ToolStripItem_Workspaceview_FuncSettings;
            this.tsbSettings.Name = "tsbSettings";
            this.tsbSettings.Click += new System.EventHandler(this.tsbSettings_Click);
            // 
            // ToolStripView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.lblSplitter);
            this.Controls.Add(this.lblMenu);
            this.Controls.Add(this.menuStrip);
            this.Name = "ToolStripView";
            this.ParentContainer = this.components;
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private Alnonex.Framework.HSControls.hsContextMenuStrip contextMenuStrip;
        private Alnonex.Framework.HSControls.hsLabel lblMenu;
        private Alnonex.Framework.HSControls.hsLabel lblSplitter;
        private System.Windows.Forms.ToolStrip toolStrip;
        private Alnonex.Framework.HSControls.hsToolStripButton tsbSettings;
    }
}
