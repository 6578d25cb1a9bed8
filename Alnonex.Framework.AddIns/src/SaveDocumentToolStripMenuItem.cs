/*
 * Supplies a menu item that asks the injected add-in container to save the document when clicked.
 * The container must be set through the dependency setter before the first click, because OnClick
 * uses it without a null check.
 */
using System;
using Alnonex.Framework.AddIn;
using System.Windows.Forms;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns {
    [AddInToolStripItem( "SaveDocumentMenu" )]
    public class SaveDocumentToolStripMenuItem : ToolStripMenuItem {

        private IAddInContainer addInContainer;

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

    }
}
