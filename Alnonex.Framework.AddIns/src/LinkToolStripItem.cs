/*
 * Toolbar button whose text, width, text colour, background picture and hyperlink are all supplied
 * as add-in parameters. Each parameter writes straight through to the matching button property.
 * Clicking the button hands the link to the operating system through Process.Start.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;
using Alnonex.Framework.Entity;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("Link")]
    public class LinkToolStripItem : ToolStripButton
    {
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
            set { addInContainer = value; }
        }
        #region 属性
        /// <summary>
        /// 文本
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public new int Width
        {
            // AutoSize is turned off first; otherwise layout would resize the button to fit its
            // text and discard the given width.
            set
            {
                this.AutoSize = false;
                base.Width = value;
            }
        }

        /// <summary>
        /// 文本颜色
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public string TextColor
        {
            set
            {
                // Takes a colour name such as "Red". An unrecognised name yields a colour that is
                // not a known colour and has zero alpha.
                base.ForeColor = Color.FromName(value);
            }
        }

        private string link = string.Empty;
        /// <summary>
        /// 超链接
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public string Link
        {
            get { return link; }
            set { link = value; }
        }

        /// <summary>
        /// 图片名称
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public string ImageName
        {
            set
            {
                // Looks up the value plus ".png" and stretches it over the whole button as the
                // background, separate from Image.
                this.BackgroundImage = VersionUtility.GetPicture<Image>(value+".png");
                this.BackgroundImageLayout = ImageLayout.Stretch;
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
        }

        #endregion

        public LinkToolStripItem()
        {
            InitializeComponent();
            // Transparent so the strip's background shows behind the button.
            this.BackColor = Color.Transparent;
        }

        #region 事件处理
        protected override void OnClick(EventArgs e)
        {
            // The base Click event is raised first. The link is then passed to Process.Start as
            // given, so it can be anything the shell can open. An empty link makes the click do
            // nothing more.
            base.OnClick(e);

            //超链接地址不空
            if (!string.IsNullOrEmpty(link))
            {
                //调用超链接
                System.Diagnostics.Process.Start(link);
            }
        }
        #endregion
    }
}
