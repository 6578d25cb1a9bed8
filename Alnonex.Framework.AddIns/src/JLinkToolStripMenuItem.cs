/*
 * Supplies a menu item that carries a link string set as an add-in parameter, along with an add-in
 * container received by dependency injection. Clicking raises the base Click event and then checks
 * whether a link is present.
 */
using System;
using Alnonex.Framework.AddIn;
using System.Windows.Forms;
using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIn.WinForms;
using System.ComponentModel;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 跳转链接
    /// </summary>
    [AddInToolStripItem("JLinkMenu")]
    public class JLinkToolStripMenuItem : ToolStripMenuItem
    {
        private IAddInContainer addInContainer;
        /// <summary>
        /// The link starts as an empty string rather than null. The Link setter can still store
        /// null.
        /// </summary>
        private String link = String.Empty;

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
            // The value is stored as given, with no trimming or validation.
            set
            {
                link = value;
            }
        }



        #endregion

        #region 事件处理程序

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (String.IsNullOrEmpty(link))
            {
                return;
            }
        }

      

        #endregion
    }
}
