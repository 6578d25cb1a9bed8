/*
 * Colours a control or tool strip item for a given theme, taking the palette from ControlTheme.
 * The type tests run in a fixed order, and the first one that matches decides which properties are
 * set. Anything that matches none of them gets the general control back and fore colours.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 按 HSControl_THEME 给各类 hs* 控件上色（颜色来自 ControlTheme.GetControlTheme）
    /// </summary>
    internal static class ThemeHelper
    {
        public static void Apply(Control control, HSControl_THEME theme)
        {
            ControlTheme t = ControlTheme.GetControlTheme(theme);
            // CheckBox and RadioButton derive from ButtonBase, so they are excluded here. That
            // lets them reach the next branch, where they only get a text colour like labels,
            // instead of a button background.
            if (control is ButtonBase && !(control is CheckBox) && !(control is RadioButton))
            {
                control.BackColor = t.Button_BackColor;
                control.ForeColor = t.Button_ForeColor;
            }
            else if (control is Label || control is CheckBox || control is RadioButton || control is GroupBox)
            {
                control.ForeColor = t.Control_ForeColor;
            }
            else if (control is TextBoxBase || control is UpDownBase || control is ComboBox || control is ListBox)
            {
                // A disabled input keeps its current back colour, so a greyed look set elsewhere
                // is not overwritten. The text colour is applied in both states.
                if (control.Enabled)
                {
                    control.BackColor = t.Input_BackColor;
                }
                control.ForeColor = t.Input_ForeColor;
            }
            else if (control is DataGridView)
            {
                DataGridView grid = (DataGridView)control;
                // Only the cell, alternating-row and selection colours are themed. Header styles
                // keep whatever the grid already has.
                grid.BackgroundColor = t.Grid_BackColor;
                grid.DefaultCellStyle.BackColor = t.Grid_BackColor;
                grid.AlternatingRowsDefaultCellStyle.BackColor = t.Grid_AlternatingBackColor;
                grid.DefaultCellStyle.SelectionBackColor = t.Grid_SelectionBackColor;
                grid.DefaultCellStyle.SelectionForeColor = t.Grid_SelectionForeColor;
            }
            else if (control is ToolStrip)
            {
                ToolStrip strip = (ToolStrip)control;
                // Tool strips are coloured item by item through the theme's own helper rather than
                // through BackColor and ForeColor.
                t.SetStripItemColors(strip);
            }
            else
            {
                control.BackColor = t.Control_BackColor;
                control.ForeColor = t.Control_ForeColor;
            }
        }

        /// <summary>
        /// A tool strip item only has its text colour set; its background is left to the strip's
        /// renderer.
        /// </summary>
        public static void Apply(ToolStripItem item, HSControl_THEME theme)
        {
            ControlTheme t = ControlTheme.GetControlTheme(theme);
            item.ForeColor = t.ToolStrip_Text_DefaultColor;
        }
    }
}
