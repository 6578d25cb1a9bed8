/*
 * Toolbar button that asks the injected add-in container to close the application when clicked.
 * Its text and image come from the class resources through ApplyResources on "$this". The click is
 * ignored when no container has been injected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 退出工具栏
    /// </summary>
    [AddInToolStripItem("QuitToolStrip")]
    public class QuitToolStripItem : ToolStripButton
    {
        #region 设计器生成代码区
        private IContainer components;
        /// <summary>
        /// 释放所有正在使用的资源。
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QuitToolStripItem));
            resources.ApplyResources(this, "$this");
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 退出工具栏
        /// </summary>
        public QuitToolStripItem()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件处理
        protected override void OnClick(EventArgs e)
        {
            // The base Click event is raised first, so other Click subscribers run before the
            // application is closed.
            base.OnClick(e);

            //装配环境不空
            if (addInContainer != null)
            {
                //注销应用
                addInContainer.CloseApplication();
            }
        }
        #endregion

        #region 菜单上下文
        /// <summary>
        /// 装配环境
        /// </summary>
        private IAddInContainer addInContainer;

        /// <summary>
        /// 装配容器
        /// </summary>
        [Dependency]
        public IAddInContainer AddInContainer
        {
            // Stays null unless dependency injection sets it; in that case the button only raises
            // Click.
            set { addInContainer = value; }
        }
        #endregion
    }
}
