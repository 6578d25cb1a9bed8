/*
 * Logo label that takes its picture from the class's embedded resources under "$this.Image" and
 * exposes only Link as a parameter. Double-clicking opens Link through Process.Start when it is
 * not empty.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 右侧LOGO
    /// </summary>
    [AddInToolStripItem("Logo")]
    public class LogoToolStripItem : ToolStripLabel
    {
        #region 属性

        /// <summary>
        /// 图片的超级链接地址
        /// </summary>       
        private string link = string.Empty;       
        [AddInParameter]
        [Browsable(false)]
        public string Link
        {
            get { return link; }
            set { link = value; }
        }

        #endregion

        #region 事件

        /// <summary>
        /// Double-clicks arrive here only because InitializeComponent sets DoubleClickEnabled.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            //链接地址不空
            if (!string.IsNullOrEmpty(link))
            {
                //URL
                Process.Start(link);
            }
        }

        #endregion

        #region 组件设计器生成的代码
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LogoToolStripItem));
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DoubleClickEnabled = true;
            this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public LogoToolStripItem()
        {
            // Loads the image-only style, the double-click setting and the resource picture before
            // any Link is assigned.
            InitializeComponent();            
        }
        #endregion

    }
}
