/*
 * Plain toolbar separator with a transparent background, so the strip's own background shows
 * behind it.
 */
using System.Drawing;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 分隔符
    /// </summary>
    [AddInToolStripItem("SeparatorToolStripItem")]
    public class SeparatorToolStripItem : ToolStripSeparator
    {       
        public SeparatorToolStripItem()
        {
            BackColor = Color.Transparent;
        }
    }
}
