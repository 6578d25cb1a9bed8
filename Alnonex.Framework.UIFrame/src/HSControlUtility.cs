/*
 * Walks a component tree to prepare a UI for use. InitAll handles one component in a fixed order:
 * it applies the theme, then signals initialization, then runs an optional caller check, then
 * loads a saved column layout. It then recurses into the component's tool strip items, drop-down
 * items, context menu items or child controls, passing the same theme and callback down.
 * SetProperty separately assigns a property by name through reflection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.UIFrame
{
    public class HSControlUtility
    {
        public delegate void CheckFunctions(Component component);

        /// <summary>
        /// The named property must exist as a public property on the runtime type of target,
        /// otherwise GetProperty returns null and the SetValue call throws.
        /// </summary>
        public static void SetProperty(object target, string property, object value)
        {
            Type objType = target.GetType();
            objType.GetProperty(property).SetValue(target, value, null);
        }

        internal static void InitAll(Component component, HSControl_THEME theme, CheckFunctions checkFunctions)
        {
            #region 改变皮肤

            // The theme is only pushed onto a skinnable component whose CustomTheme flag is true;
            // others keep whatever HSTheme they already have.
            if (component is IHSControlSkinBase && (component as IHSControlSkinBase).CustomTheme)
            {
                ((IHSControlSkinBase)component).HSTheme = theme;
            }
            if (component is IHSSupportInitialize)
            {
                (component as IHSSupportInitialize).OnInitialized();
            }
            #endregion


            #region 对各个控件进行检查
            // The callback is optional and runs after theming and initialization, so it sees each
            // component in its prepared state.
            if (checkFunctions != null)
            {
                checkFunctions(component);
            }
            #endregion

            #region 加载列布局
            if (component is IColumnLayoutTarget)
            {
                ColumnLayoutUtility.LoadColumnLayout(component as IColumnLayoutTarget);
            }
            #endregion

            #region 处理子项

            // ToolStrip derives from Control, so it must be tested first; a ToolStrip gets its
            // Items walked, and its child Controls and ContextMenuStrip are not visited.
            if (component is ToolStrip)
            {
                var toolStrip = (component as ToolStrip);
                foreach (ToolStripItem tmpToolStripItem in toolStrip.Items)
                {
                    InitAll(tmpToolStripItem, theme, checkFunctions);
                }
            }
            else if (component is ToolStripMenuItem)
            {
                var tsmi = component as ToolStripMenuItem;
                if (tsmi.DropDownItems.Count > 0)
                {
                    foreach (ToolStripItem toolStripItem in tsmi.DropDownItems)
                    {
                        InitAll(toolStripItem, theme, checkFunctions);
                    }
                }
            }
            else if (component is Control)
            {
                var control = component as Control;
                if (control.ContextMenuStrip != null)
                {
                    // Only the context menu's items are walked, not the ContextMenuStrip itself,
                    // so the menu component gets no theme or callback.
                    foreach (ToolStripItem toolStripItem in control.ContextMenuStrip.Items)
                    {
                        InitAll(toolStripItem, theme, checkFunctions);
                    }
                }
                if (control.Controls.Count > 0)
                {
                    // Recursion goes as deep as the control nesting.
                    foreach (Control subControl in control.Controls)
                    {
                        InitAll(subControl, theme, checkFunctions);
                    }
                }
            }
            #endregion
        }
    }
}
