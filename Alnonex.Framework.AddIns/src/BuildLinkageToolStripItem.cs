/*
 * A toolbar button registered as the BuildLinkage add-in item; each click calls
 * BuildLinkageHandler(false) on the add-in container that the IoC container injects.
 */
using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;
using System;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem(@"BuildLinkage")]
    public partial class BuildLinkageToolStripItem : ToolStripButton
    {
        #region AddInContainer
        private IAddInContainer addInContainer;

        /// <summary>
        /// Set by the IoC container through the Dependency attribute; it must be assigned before
        /// the first click, since OnClick calls through it with no null check.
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

        #region 构造函数
        public BuildLinkageToolStripItem()
        {
            InitializeComponent();                        
        }
        #endregion

        #region 工具栏按钮处理
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Called after base.OnClick, so any Click event handlers run before the container
            // call.
            addInContainer.BuildLinkageHandler(false);
        }
        #endregion
    }
}
