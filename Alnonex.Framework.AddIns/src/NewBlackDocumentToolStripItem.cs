/*
 * A toolbar button add-in that opens a new blank workspace document on each click, naming it with
 * a running counter; the add-in container it calls is injected through a setter after
 * construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("NewBlackDocument")]
    public class NewBlackDocumentToolStripItem : hsToolStripButton
    {
        private IContainer components = null;

        private IAddInContainer addInContainer;
        /// <summary>
        /// Suffix for the next document name, kept per button instance; it starts at 0, so the
        /// first click creates "新文档0" and the second "新文档1".
        /// </summary>
        private int index = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewBlackDocumentToolStripItem));            
            this.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.NewPage;
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
            this.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Text = "新增工作区";
        }

        #region 构造
/// <summary>
/// 构造
/// </summary>
        public NewBlackDocumentToolStripItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 获取控件容器
        /// </summary>
        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                addInContainer = value;
            }
        }
        #endregion

        #region 事件
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                addInContainer.NewBlackDocument("新文档" + index.ToString());
                // Advanced only after NewBlackDocument returns, so a call that throws leaves the
                // same name for the next click.
                index++;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
    }
}
