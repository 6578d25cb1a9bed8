/*
 * A menu item that carries a function number. FunctionID is a virtual auto-property, null by
 * default and serialized by the designer, so derived items such as the column layout menu item can
 * override it and react when it is set.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 功能菜单；兼容之前定义的hsFunctionToolStripMenuItem
    /// </summary>
    public class hsFunctionToolStripMenuItem : Alnonex.Framework.HSControls.hsToolStripMenuItem, IFunction
    {
        #region IFunction 成员

        [Description("设置菜单项的功能号")]
        [Browsable(true)]
        [Category("Behavior")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual string FunctionID
        {
            get;
            set;
        }

        #endregion
    }
}
