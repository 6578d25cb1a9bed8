/*
 * A menu item that registers itself as an add-in tool strip item, receives the add-in container
 * through a setter-only property marked for dependency injection, and on click runs only the base
 * click behaviour.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;
namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("自定义样式")]
    public class AutoUpdateItem : ToolStripMenuItem
    {
        private IAddInContainer _addInContainer;

        private IContainer components = null;

        public AutoUpdateItem()
        {
        }

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                _addInContainer = value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal and only if one was created,
        /// then lets the base class release the menu item.
        /// </summary>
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
            components = new System.ComponentModel.Container();
        }

    }
}
