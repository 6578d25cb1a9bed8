/*
 * Toolbar button that, when clicked, opens a document through the injected add-in container,
 * building the target from its FunctionId parameter. FunctionId is a comma-separated list whose
 * element count picks the format of the request string. ImageId loads an icon as the button image.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.Entity;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 功能页工具栏
    /// </summary>
    [AddInToolStripItem("FnToolStripItem")]
    public class FnToolStripItem : ToolStripButton
    {
        #region 构造函数
       /// <summary>
        /// 构造函数
       /// </summary>
        public FnToolStripItem()
        {
            InitializeComponent();
        }
        #endregion

        #region 需要依赖注入的属性
        /// <summary>
        /// 装配容器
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
        #endregion
        #region 属性
        /// <summary>
        /// Id
        /// </summary>
        private string functionId = string.Empty;
        /// <summary>
        /// Comma-separated list: one element names the document, while three or five elements add
        /// name=value pairs (see OnClick).
        /// </summary>
        [Browsable(false)]
        [AddInParameter]
        public string FunctionId
        {
            get { return functionId; }
            set { functionId = value; }
        }
        /// <summary>
        /// 功能图片名称
        /// </summary>
        private string imageId = string.Empty;
        [Browsable(false)]
        [AddInParameter]
        public string ImageId
        {
            get { return imageId; }
            // The icon is looked up as ImageId plus ".ico". When none is found, the current Image
            // is left unchanged, but imageId still records the new name.
            set 
           {
               imageId = value;
               System.Drawing.Icon img = VersionUtility.GetPicture<System.Drawing.Icon>(value+".ico");
               if (img != null)
                   Image = img.ToBitmap ();
           }
        }
        /// <summary>
        /// 功能文字
        /// </summary>
        [Browsable(false)]
        [AddInParameter]
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadDocumentToolStripItem));
        }



        #endregion


        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // A null or empty FunctionId makes the click do nothing beyond raising the base Click
            // event.
            if (string.IsNullOrEmpty(functionId))
            { 
            }
            else 
            {
                // Split keeps empty elements, so "A,,B" counts as three parts.
                var paras = functionId.Split(',');
                // Counts of 2, 4 and above 5 match no action, so the click opens nothing.
                switch (paras.Length)
                { 
                   case 1:
                        addInContainer.LoadDocument(paras[0]);
                        break;
                     case 2:
                        break;
                    case 3:
                        // Example: "Orders,Id,7" becomes "Orders Id=7".
                        addInContainer.LoadDocument(string.Format ("{0} {1}={2}",paras[0],paras[1],paras[2]  ));
                        break;
                    case 4:
                        break;
                    case 5:
                        // Example: "Orders,Id,7,Type,3" becomes "Orders Id=7;Type=3", with the
                        // second pair after a semicolon.
                        addInContainer.LoadDocument(string.Format("{0} {1}={2};{3}={4}", paras[0], paras[1], paras[2], paras[3],paras[4]));
                        break;
                }
            }
        }
    }
}
