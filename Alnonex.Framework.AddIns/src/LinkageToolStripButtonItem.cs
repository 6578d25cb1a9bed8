/*
 * Supplies a drop-down toolbar button with two entries: one asks the injected add-in container to
 * build linkage handlers, and the other asks it to destroy all of them. InitializeComponent
 * creates the entries and adds them to the drop-down. The constructor attaches their click
 * handlers afterwards, so it depends on that call coming first. The container must be injected
 * before either entry is clicked.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// LinkageToolStripButton类
    /// </summary>
    [AddInToolStripItem("LinkageToolStripButton")]
    public class LinkageToolStripButtonItem : hsToolStripDropDownButton
    {
        private IAddInContainer addInContainer;
        private IContainer components;
        private hsToolStripMenuItem hstsmiBuilder;
        private hsToolStripMenuItem hstsmiCancel;

        public LinkageToolStripButtonItem()
        {
            this.InitializeComponent();
            this.hstsmiBuilder.Click += (sender, e) =>
            {
                this.addInContainer.BuildLinkageHandler(false);
            };

            this.hstsmiCancel.Click += (sender, e) =>
            {
                this.addInContainer.DestroyAllLinkageHandler();
            };
        }

        #region 成员属性

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                this.addInContainer = value;
                // Sets CommandType to Tools and then back to its saved value, and restores the
                // saved DisplayStyle. The CommandType setter therefore runs twice, yet the final
                // command type and display style match those held before injection.
                HSButton_CommandType cmdType = this.CommandType;
                ToolStripItemDisplayStyle displayStyle = this.DisplayStyle;
                this.CommandType = HSButton_CommandType.Tools;
                this.CommandType = cmdType;
                this.DisplayStyle = displayStyle;
            }
        }

        #endregion

        /// <summary>
        /// 注销资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the component container. Calls from the finalizer
            // path go straight to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkageToolStripButtonItem));
            this.hstsmiBuilder = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
            this.hstsmiCancel = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
            //
            // hstsmiBuilder
            //
            this.hstsmiBuilder.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.Reimbursement;
            this.hstsmiBuilder.Name = "hstsmiBuilder";
            resources.ApplyResources(this.hstsmiBuilder, "hstsmiBuilder");
            //
            // hstsmiCancel
            //
            this.hstsmiCancel.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.temp2;
            this.hstsmiCancel.Name = "hstsmiCancel";
            resources.ApplyResources(this.hstsmiCancel, "hstsmiCancel");
            //
            // LinkageToolStripButton
            //
            this.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.subscribe;            
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hstsmiBuilder,
            this.hstsmiCancel});
            resources.ApplyResources(this, "$this");
        }

        #endregion
    }

}
