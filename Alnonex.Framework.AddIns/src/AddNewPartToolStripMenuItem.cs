/*
 * Supplies a menu item that asks the injected add-in container to add a new part when clicked. The
 * container must be set through the dependency setter before the first click, because OnClick
 * calls it without a null check.
 */
using System;
using Alnonex.Framework.AddIn;
using System.Windows.Forms;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("AddNewPartMenu")]
    public class AddNewPartToolStripMenuItem : ToolStripMenuItem
    {

        private IAddInContainer addInContainer;

        #region 成员属性

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                addInContainer = value;
            }
        }

        #endregion

        #region 事件处理程序

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            this.addInContainer.AddNewPart();
        }
        #endregion
    }
}
