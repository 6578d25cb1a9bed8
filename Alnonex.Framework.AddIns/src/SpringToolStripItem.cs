/*
 * Toolstrip item with no content of its own that stretches to take up whatever width of its owner
 * the other items leave free.
 */
using System.Drawing;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 弹升项
    /// </summary>
    [AddInToolStripItem("SpringToolStripItem")]
    public class SpringToolStripItem : ToolStripItem
    {
        public SpringToolStripItem()
        {
            // AutoSize is off so the width computed in Size is kept rather than replaced by a
            // preferred size.
            AutoSize = false;
        }

        public override Size Size
        {
            get
            {
                // Reading Size recomputes Width as the owner's width minus the other items' widths
                // and a 13-pixel allowance, never below zero. Example: an owner 500 wide with
                // items of 200 and 150 gives 500 - 363 = 137. Owner must be set before Size is
                // read.
                int width = 13;
                foreach(ToolStripItem item in Owner.Items)
                {
                    if(!item.Equals(this))
                    {
                        width += item.Width;
                    }
                }

                Width = System.Math.Max(0, Owner.Width - width);

                return base.Size;
            }
            set
            {
                base.Size = value;
            }
        }
    }
}
