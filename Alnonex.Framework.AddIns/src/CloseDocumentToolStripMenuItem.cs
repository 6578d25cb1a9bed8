/*
 * Supplies a menu item that asks the injected add-in container to close the document when clicked.
 * The base handler runs first, so Click subscribers are notified before the close. The container
 * must be injected before any click.
 */
using System;
using Alnonex.Framework.AddIn;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns {
    [AddInToolStripItem( "CloseDocumentMenu" )]
    public class CloseDocumentToolStripMenuItem : ToolStripMenuItem {

        #region 成员变量

        private IAddInContainer addInContainer;

        #endregion

        #region 成员属性

        [Alnonex.Framework.IoC.Dependency]
        public IAddInContainer AddInContainer {
            set {
                addInContainer = value;
            }
        }

        #endregion

        #region 事件处理程序

        protected override void OnClick( System.EventArgs e ) {
            base.OnClick( e );
            this.addInContainer.CloseDocument();
        }

        #endregion

    }
}
