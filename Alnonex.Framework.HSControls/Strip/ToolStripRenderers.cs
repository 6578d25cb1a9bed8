/*
 * Paints tool strips and menus from a small, replaceable colour table. The renderer keeps one
 * table for its lifetime, and each paint callback reads the colours it needs from it. Top-level
 * strips are filled with Base. Drop-downs are filled with DropDownBack and framed with Border. An
 * item is only filled when the mouse is on it or it is pressed. Only top-level item text is
 * recoloured; drop-down item text keeps the base renderer's colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls.Strip
{
    /// <summary>工具栏/菜单的配色：Base 为背景，Fore 为文字，其余为选中和边框</summary>
    public class ToolStripColorTable
    {
        public Color Base { get; set; } = Color.FromArgb(240, 244, 250);
        public Color Fore { get; set; } = Color.Black;
        public Color ItemHover { get; set; } = Color.FromArgb(194, 238, 255);
        public Color ItemPressed { get; set; } = Color.FromArgb(150, 200, 240);
        public Color DropDownBack { get; set; } = Color.White;
        public Color Border { get; set; } = Color.FromArgb(160, 190, 220);
    }

    /// <summary>按 ToolStripColorTable 绘制的 Professional 风格渲染器</summary>
    public class ProfessionalToolStripRendererEx : ToolStripProfessionalRenderer
    {
        private readonly ToolStripColorTable colorTable;

        public ProfessionalToolStripRendererEx(ToolStripColorTable colorTable)
        {
            // A null table falls back to the defaults, so every paint callback can read colorTable
            // without a null check. Square edges keep the drawn corners in line with the plain
            // filled rectangles.
            this.colorTable = colorTable ?? new ToolStripColorTable();
            RoundedEdges = false;
        }

        public ToolStripColorTable ColorTable { get { return colorTable; } }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Color back = e.ToolStrip is ToolStripDropDown ? colorTable.DropDownBack : colorTable.Base;
            // A fully transparent colour (alpha 0) would leave the strip unpainted, so the
            // parent's back colour is used to blend in. With no parent, the transparent fill
            // simply draws nothing visible.
            if (back.A == 0 && e.ToolStrip.Parent != null)
            {
                back = e.ToolStrip.Parent.BackColor;
            }
            using (Brush b = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(b, e.AffectedBounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Only drop-downs get a frame. Top-level strips are left without a border, and the
            // base border drawing is skipped for them as well. The rectangle is one pixel smaller
            // than the strip because DrawRectangle covers width+1 by height+1 pixels.
            if (e.ToolStrip is ToolStripDropDown)
            {
                using (Pen p = new Pen(colorTable.Border))
                {
                    e.Graphics.DrawRectangle(p, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
                }
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            RenderItemBack(e);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            RenderItemBack(e);
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            RenderItemBack(e);
        }

        /// <summary>
        /// Shared by menu items, buttons and drop-down buttons. Items that are disabled, or neither
        /// selected nor pressed, are left unpainted so the strip background shows through. Pressed
        /// wins over hover when both are true.
        /// </summary>
        private void RenderItemBack(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Enabled || !(e.Item.Selected || e.Item.Pressed))
            {
                return;
            }
            // Item-local coordinates, so the fill starts at the item's own origin and covers its
            // full size.
            Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
            using (Brush b = new SolidBrush(e.Item.Pressed ? colorTable.ItemPressed : colorTable.ItemHover))
            {
                e.Graphics.FillRectangle(b, r);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // 顶层项用 Fore，下拉中的项用默认文字色，保证在白色下拉背景上可读
            if (!(e.ToolStrip is ToolStripDropDown))
            {
                e.TextColor = colorTable.Fore;
            }
            base.OnRenderItemText(e);
        }
    }
}
