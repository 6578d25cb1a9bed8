/*
 * Supplies a toolbar button that asks the injected add-in container to add a new part when
 * clicked. The container arrives through a write-only setter marked for dependency injection, and
 * clicks that come before it is set do nothing. The constructor loads the button's display
 * properties from the class's resources.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("AddNewPart")]
    public class AddNewPartToolStripItem : ToolStripButton
    {
        #region 成员变量

        /// <summary>
        /// Stays null until the dependency setter runs, and OnClick checks for that.
        /// </summary>
        private IAddInContainer addInContainer;
        private IContainer components;

        #endregion

        #region 构造函数

        public AddNewPartToolStripItem()
        {
            // Applies the resource entries stored under "$this" to this button.
            this.InitializeComponent();
        }

        #endregion

        #region 成员属性
        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                addInContainer = value;
            }
        }
        #endregion

        #region 事件处理程序

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            // A click before injection falls through silently instead of reaching the container.
            if (this.addInContainer != null)
            {
                this.addInContainer.AddNewPart();
            }
        }

        #endregion
        #region 释放资源
        /// <summary>
        /// 注销资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddNewPartToolStripItem));
            //
            // AddNewPartToolStripItem
            //
            resources.ApplyResources(this, "$this");

        }

        #endregion      
    }
}
