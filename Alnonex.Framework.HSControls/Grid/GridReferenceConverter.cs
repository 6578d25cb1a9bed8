/*
 * Limits the designer drop-down for a grid property to hsDataGridView components in the container.
 */
using System.ComponentModel;

namespace Alnonex.Framework.HSControls
{
    /// <summary>设计器中 TargetGrid 属性的下拉：列出窗体上的 hsDataGridView</summary>
    public class GridReferenceConverter : ReferenceConverter
    {
        public GridReferenceConverter() : base(typeof(hsDataGridView))
        {
        }
    }
}
