/*
 * Shows an AddInPanel in a real form and adds two contents as documents and one docked right. It
 * then calls the docking library's non-public HitTest across the document tab strip to check that
 * each document has a tab of its own. It also checks that the auto-hide strip does not overlap the
 * container of the right-docked pane.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnonex.Framework.AddIn.WinForms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Alnonex.Framework.AddIn.Tests
{
    public class AddInPanelTests
    {
        [Fact]
        public void EveryPartOfAPanelHasATabOrAnUncoveredPaneOfItsOwn()
        {
            using (Form form = new Form { Size = new Size(800, 600) })
            {
                AddInPanel panel = new AddInPanel("doc") { Dock = DockStyle.Fill };
                form.Controls.Add(panel);
                form.Show();
                AddInContent a = new AddInContent(new Label { Name = "a" }), b = new AddInContent(new Label { Name = "b" }), c = new AddInContent(new Label { Name = "c" });
                panel.AddContent(a, WinForms.Docking.DockState.Document);
                panel.AddContent(b, WinForms.Docking.DockState.Document);
                panel.AddContent(c, WinForms.Docking.DockState.DockRight);
                // DoEvents lets the form lay out the panes before the tab strip and bounds are
                // measured.
                Application.DoEvents();

                DockPaneStripBase strip = a.Pane.Controls.OfType<DockPaneStripBase>().Single();
                MethodInfo hit = typeof(DockPaneStripBase).GetMethod("HitTest", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Point) }, null);
                // Every x across the strip is hit-tested at half its height; a negative result
                // means no tab, so the distinct indexes are the tabs that can actually be reached.
                int[] tabs = Enumerable.Range(0, strip.Width).Select(x => (int)hit.Invoke(strip, new object[] { new Point(x, strip.Height / 2) })).Where(i => i >= 0).Distinct().ToArray();
                Assert.Equal(new[] { 0, 1 }, tabs);
                Control autoHide = panel.Controls.OfType<AutoHideStripBase>().Single();
                Assert.False(autoHide.Bounds.IntersectsWith(c.Pane.Parent.Bounds));
            }
        }
    }
}
