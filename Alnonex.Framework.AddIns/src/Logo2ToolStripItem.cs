/*
 * Image-only label that opens its Link through Process.Start on double-click. Text is accepted as
 * an add-in parameter, but because the Image display style is set at construction, the text is not
 * drawn.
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
    [AddInToolStripItem("Big Logo")]
    public class Logo2ToolStripItem : ToolStripLabel
    {
        #region 属性

        /// <summary>
        /// 图片的超级链接地址
        /// </summary>       
        private string link = string.Empty;
        /// <summary>
        /// Empty by default, in which case double-clicks do nothing.
        /// </summary>
        [Browsable(false)]
        [AddInParameter]
        public string Link
        {
            get { return link; }
            set { link = value; }
        }

        /// <summary>
        /// 文本属性
        /// </summary>
        [Browsable(false)]
        [AddInParameter]
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
        #endregion

        #region 事件

        /// <summary>
        /// Double-clicks reach this method only because InitializeComponent enables
        /// DoubleClickEnabled; a ToolStripItem does not raise DoubleClick otherwise.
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
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DoubleClickEnabled = true;            
        }
        #endregion

        #region 管理容器
        /// <summary>
        /// 构造函数
        /// </summary>
        public Logo2ToolStripItem()
        {
            // Sets the image-only style and enables double-clicks; the image itself is not set in
            // this class.
            InitializeComponent();
        }
        #endregion

    }
}
