/*
 * Supplies a configurable toolbar button whose text, width, text colour, link and background image
 * are set as add-in parameters. Each parameter setter applies its value directly to the underlying
 * ToolStripButton. The link is only stored, and clicking raises just the base Click event.
 */
using System;
using Alnonex.Framework.AddIn;
using System.Windows.Forms;
using Alnonex.Framework.IoC;
using System.Drawing;
using System.ComponentModel;
using Alnonex.Framework.Entity;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 跳转链接
    /// </summary>
    [AddInToolStripItem("JLink")]
    public class JLinkToolStripItem : ToolStripButton
    {
        #region 变量定义
        private IAddInContainer addInContainer;
        private String link = String.Empty;
        #endregion

        #region 构造函数
        public JLinkToolStripItem()
        {
            // The button starts with a transparent background, so the strip's own background shows
            // through until ImageName supplies an image.
            this.BackColor = Color.Transparent;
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

        /// <summary>
        /// 按钮文本(参数)
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public new string Text
        {
            // Reads and writes pass straight to the base Text. The new declaration only adds the
            // parameter and browsable attributes.
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// 按钮的宽度('单位:像素')(参数)
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public int Width
        {
            set
            {
                // AutoSize must be off first. Otherwise the item recalculates its width from its
                // content and overrides the value set here.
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
                // Color.FromName takes known colour names such as "Red". An unknown name yields a
                // colour with zero alpha rather than an error.
                this.ForeColor = Color.FromName(value);
            }
        }

        /// <summary>
        /// 链接(参数)
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public string Link
        {
            get
            {
                return link;
            }
            set
            {
                link = value;
            }
        }

        /// <summary>
        /// 背景图名称
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public string ImageName
        {
            set
            {
                // ".png" is appended before the lookup, so "logo" requests "logo.png". Stretch
                // then scales the image to the button's bounds.
                this.BackgroundImage = VersionUtility.GetPicture<System.Drawing.Image>(value + ".png");
                this.BackgroundImageLayout = ImageLayout.Stretch;
            }

        }
        #endregion

        #region 事件处理程序
        /// <summary>
        /// 单击事件
        /// </summary>
        protected override void OnClick( EventArgs e )
        {
            base.OnClick( e );
        }
        #endregion

    }
}
