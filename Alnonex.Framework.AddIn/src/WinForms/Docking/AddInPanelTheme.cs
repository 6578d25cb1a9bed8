/*
 * Docking theme for the plugin panel. The constructor copies most part factories from a given base
 * theme and substitutes two of them. The auto-hide strip is replaced by one that always has zero
 * size and never hits a tab. The pane strip is replaced by a simple tab row that lays out tabs
 * left to right, with widths computed from each tab's text, and highlights the active content.
 * Clicking and drag outlines both use the same GetTabBounds layout.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Alnonex.Framework.AddIn.WinForms.Docking
{
    /// <summary>
    /// AddInPanel 的停靠主题。DockPanelSuite 3.1.1 不带公开主题，而且拒绝显示使用其内置缺省主题的面板，
    /// 所以这里以新面板自带的缺省主题的各部件工厂 (标题、分隔条、指示器等) 组成自己的主题。
    /// 缺省主题的页签条高度为 0、不画页签，所以页签条用自己的 TabStrip，文档中的每个插件都有页签可切换；
    /// 缺省的自动隐藏页签条占满整个面板、只靠 Region 露出停靠窗口，Mono 不按 Region 裁剪子窗口，
    /// 它便盖住停靠在四边的插件，所以换成不占地方的 HiddenAutoHideStrip。
    /// </summary>
    public class AddInPanelTheme : ThemeBase
    {
        /// <summary>
        /// basis supplies every factory except the two replaced ones. It must not be null, because
        /// its Extender is read immediately.
        /// </summary>
        public AddInPanelTheme(ThemeBase basis)
        {
            DockPanelExtender from = basis.Extender;
            Extender.AutoHideStripFactory = new AutoHideStripFactory();
            Extender.AutoHideWindowFactory = from.AutoHideWindowFactory;
            Extender.WindowSplitterControlFactory = from.WindowSplitterControlFactory;
            Extender.DockWindowFactory = from.DockWindowFactory;
            Extender.DockPaneSplitterControlFactory = from.DockPaneSplitterControlFactory;
            Extender.DockPaneCaptionFactory = from.DockPaneCaptionFactory;
            Extender.DockPaneStripFactory = new TabStripFactory();
            Extender.DockIndicatorFactory = from.DockIndicatorFactory;
            Extender.DockOutlineFactory = from.DockOutlineFactory;
            Extender.PaneIndicatorFactory = from.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = from.PanelIndicatorFactory;
            // These two factories are copied only when basis provides them. Otherwise this theme
            // keeps its own defaults.
            if (from.DockPaneFactory != null) Extender.DockPaneFactory = from.DockPaneFactory;
            if (from.FloatWindowFactory != null) Extender.FloatWindowFactory = from.FloatWindowFactory;
        }
    
        private class AutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                return new HiddenAutoHideStrip(panel);
            }
        }

        private class HiddenAutoHideStrip : AutoHideStripBase
        {
            public HiddenAutoHideStrip(DockPanel panel) : base(panel) { }

            protected override int MeasureHeight()
            {
                // Zero height means the strip reserves no space along any panel edge.
                return 0;
            }

            protected override WeifenLuo.WinFormsUI.Docking.IDockContent HitTest(Point point)
            {
                return null;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return Rectangle.Empty;
            }

            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                // Position requests are honoured, but width and height are forced to 0 whatever
                // the layout asks for.
                base.SetBoundsCore(x, y, 0, 0, specified);
            }
        }

        private class TabStripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new TabStrip(pane);
            }
        }

        /// <summary>
        /// 页签条：每个内容一个页签 (TabText)，激活的页签为白底；单击页签由 DockPaneStripBase 按 HitTest 激活内容。
        /// </summary>
        private class TabStrip : DockPaneStripBase
        {
            public TabStrip(DockPane pane) : base(pane) { }

            protected override int MeasureHeight()
            {
                // Example: a font 12 px high gives a 20 px tab row.
                return Font.Height + 8;
            }

            /// <summary>
            /// Nothing scrolls, so tabs that do not fit in the strip's width are clipped and cannot
            /// be reached by clicking.
            /// </summary>
            protected override void EnsureTabVisible(WeifenLuo.WinFormsUI.Docking.IDockContent content) { }

            protected override int HitTest(Point point)
            {
                // This is a linear scan in tab order. It returns -1 for a point outside every tab.
                for (int i = 0; i < Tabs.Count; i++)
                    if (GetTabBounds(Tabs[i]).Contains(point)) return i;
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                // The outline is in screen coordinates, while GetTabBounds is in client
                // coordinates, so the rectangle is converted first.
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                // The layout is recomputed on every call. Each tab is its text width plus 16 px.
                // Example: text widths 40 and 60 give tabs at x=0 (w 56) and x=56 (w 76). A tab
                // that is not in Tabs gets Rectangle.Empty.
                int x = 0;
                foreach (Tab t in Tabs)
                {
                    int width = TextRenderer.MeasureText(t.Content.DockHandler.TabText, Font).Width + 16;
                    if (t == tab) return new Rectangle(x, 0, width, Height);
                    x += width;
                }
                return Rectangle.Empty;
            }

            protected override void OnRefreshChanges()
            {
                // Any change in the pane's contents or the active content just triggers a full
                // repaint.
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                // The background is cleared first, then each tab is filled and outlined. Width-1
                // and height-1 keep the border inside the rectangle.
                e.Graphics.Clear(SystemColors.Control);
                foreach (Tab tab in Tabs)
                {
                    Rectangle r = GetTabBounds(tab);
                    e.Graphics.FillRectangle(tab.Content == DockPane.ActiveContent ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, r, SystemColors.ControlText);
                }
            }
        }
    }
}
