/*
 * Supplies a toolbar button that asks the injected add-in container to save the document when
 * clicked, after the base handler has raised Click. The constructor loads its display properties
 * from the class's resources. The container must be injected before the first click.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns {
    [AddInToolStripItem( "SaveDocument" )]
    public class SaveDocumentToolStripItem : ToolStripButton {
        private IAddInContainer addInContainer;
        private IContainer components;

        #region Constructor
        public SaveDocumentToolStripItem() {
            // Applies the resource entries stored under "$this" to this button.
            InitializeComponent();
        }
        #endregion

        #region 成员属性
        [Dependency]
        public IAddInContainer AddInContainer {
            set {
                addInContainer = value;
            }
        }
        #endregion

        #region 事件处理程序

        protected override void OnClick( System.EventArgs e ) {
            base.OnClick( e );
            this.addInContainer.SaveDocument();
        }



        #endregion
        #region 释放资源
        /// <summary>
        /// 注销资源
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Only a disposing call releases the component container. Calls from the finalizer
            // path go straight to the base.
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SaveDocumentToolStripItem ) );

            resources.ApplyResources( this, "$this" );


        }

        #endregion


    }
}
