/*
 * Declares one part of a partial class with a constructor that does nothing.
 */
using System.Windows.Forms;
using Alnonex.Framework.HSControls;

namespace AddIns_Global_View
{
    public partial class LangeChange
    {
        /// <summary>
        /// Empty body, so this constructor does no setup of its own.
        /// </summary>
        public LangeChange()
        {
        }
    }
}
