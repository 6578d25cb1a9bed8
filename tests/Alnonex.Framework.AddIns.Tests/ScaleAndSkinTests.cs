/*
 * Tests the scale menus and the skin menu of the main window. Two test parts supply content to
 * scale: one with a button placed directly, and one with a font-scaled user control. The scale
 * tests load a part as a document, click a factor item read by reflection, and compare sizes
 * before and after. The skin test redirects BaseTheme's style file to a temp copy, picks a skin,
 * and then builds a second window to show the choice persists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    /// <summary>A part with a placed child, which AddInPartBase scales (Alnonex.Framework.AddIns's own views keep their size).</summary>
    [AddInPart("测试缩放插件", "Tests", "tests", "1.0", "缩放测试")]
    public class ScalablePart : Alnonex.Framework.UIFrame.AddInPartBase
    {
        /// <summary>
        /// The button's width is the value that the scale tests compare.
        /// </summary>
        public ScalablePart()
        {
            Controls.Add(new Button { Text = "确定", Location = new System.Drawing.Point(10, 10), Size = new System.Drawing.Size(80, 24) });
        }
    }

    /// <summary>A part whose screen is a user control of its own (font auto-scaling on), as the trading view's are.</summary>
    [AddInPart("测试缩放还原插件", "Tests", "tests", "1.0", "缩放还原")]
    public class NestedScalablePart : Alnonex.Framework.UIFrame.AddInPartBase
    {
        /// <summary>
        /// The button sits inside a UserControl with AutoScaleMode.Font, so scaling passes through
        /// a second auto-scaling container.
        /// </summary>
        public NestedScalablePart()
        {
            UserControl screen = new UserControl { AutoScaleMode = AutoScaleMode.Font, Location = new System.Drawing.Point(10, 10), Size = new System.Drawing.Size(200, 120) };
            screen.Controls.Add(new Button { Text = "下单", Location = new System.Drawing.Point(10, 10), Size = new System.Drawing.Size(80, 24) });
            Controls.Add(screen);
        }
    }

    [Collection("MainWindow")]
    public class ScaleAndSkinTests
    {
        private static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        [Fact]
        public void TheScaleButtonResizesTheDocumentsPart()
        {
            var form = MainWindow.Form;
            form.LoadDocument(new AddInArgsInfo("测试缩放插件", null, null, null, null, "缩放测试"));
            Application.DoEvents();
            // FindPart searches depth-first for the first ScalablePart under the window.
            Control part = Application.OpenForms.Count > 0 ? FindPart(form) : null;
            Assert.NotNull(part);
            // Records each direct child's width before scaling, keyed by the control itself.
            var before = part.Controls.Cast<Control>().ToDictionary(c => c, c => c.Width);
            Assert.NotEmpty(before);

            Field<ToolStripMenuItem>(MainWindow.Item<AddInScaleToolStripButtonItem>(), "tsmi150").PerformClick();
            Application.DoEvents();
            // At least one child must have grown. The reset to 100 restores the normal scale for
            // the other tests.
            Assert.Contains(before, p => p.Key.Width > p.Value);
            Field<ToolStripMenuItem>(MainWindow.Item<AddInScaleToolStripButtonItem>(), "tsmi100").PerformClick();
        }

        [Fact]
        public void TheScaleMenuResizesTheActivePartOfTheDocument()
        {
            var form = MainWindow.Form;
            form.LoadDocument(new AddInArgsInfo("测试缩放插件", null, null, null, null, "缩放测试"));
            Application.DoEvents();
            // Without an active part the menu item shows a message box instead of scaling.
            Assert.NotNull(form.ActiveAddPartName);
            Control part = FindPart(form);
            // Controls[0] is the button that the constructor added.
            int before = part.Controls[0].Width;

            Field<ToolStripMenuItem>(MainWindow.Item<AddInScaleToolStripItem>(), "tsmi150").PerformClick();
            Application.DoEvents();
            Assert.True(part.Controls[0].Width > before);
            Field<ToolStripMenuItem>(MainWindow.Item<AddInScaleToolStripItem>(), "tsmi100").PerformClick();
        }

        [Fact]
        public void ScalingUpAndBackTo100GivesBackTheStartLayoutAlsoWithAMarqueeOpen()
        {
            var form = MainWindow.Form;
            form.LoadDocument(new AddInArgsInfo("测试缩放还原插件", null, null, null, null, "缩放还原"));
            form.AddNewPart("跑马灯");
            Application.DoEvents();
            // Searches every open form, since the part may not sit directly under MainWindow.Form.
            Control part = Application.OpenForms.Cast<Form>().SelectMany(f => Tree(f)).OfType<NestedScalablePart>().First();
            // the part itself fills the document, whose height follows the main window's strips
            Func<string> sizes = () => string.Join(";", Tree(part).Skip(1).Select(c => c.Size));
            string start = sizes();
            // a message box (the failure path) would be closed and noted
            List<string> messages = new List<string>();
            using (Timer closer = new Timer { Interval = 200 })
            {
                closer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { messages.Add(f.Text); f.Close(); } };
                closer.Start();
                // Both the toolbar button and the menu item run the same cycle: scale to 120, then
                // back to 100.
                foreach (ToolStripDropDownItem scale in new ToolStripDropDownItem[] { MainWindow.Item<AddInScaleToolStripButtonItem>(), MainWindow.Item<AddInScaleToolStripItem>() })
                {
                    Field<ToolStripMenuItem>(scale, "tsmi120").PerformClick();
                    Application.DoEvents();
                    Assert.NotEqual(start, sizes());
                    scale.ShowDropDown(); // the menu ticks the stored factor as it opens
                    Field<ToolStripMenuItem>(scale, "tsmi100").PerformClick();
                    scale.HideDropDown();
                    Application.DoEvents();
                    // The layout must come back exactly as it was, with no rounding drift left
                    // from the 120 step.
                    Assert.Equal(start, sizes());
                }
            }
            // No modal dialog may have appeared during either cycle.
            Assert.Empty(messages);
        }

        private static IEnumerable<Control> Tree(Control c)
        {
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Tree));
        }

        /// <summary>
        /// Checks only descendants and not root itself, depth-first, and returns null when there is
        /// no ScalablePart.
        /// </summary>
        private static Control FindPart(Control root)
        {
            foreach (Control c in root.Controls)
            {
                if (c is ScalablePart) return c;
                Control found = FindPart(c);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void TheSkinMenuRecoloursTheWindowAndTheNextStartKeepsIt()
        {
            // A uniquely named temp copy lets the test write the selection without touching the
            // shipped Style.xml. The private static path and the file are restored and removed in
            // finally.
            string style = Path.Combine(Path.GetTempPath(), "style_" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Style.xml"), style);
            FieldInfo fileName = typeof(BaseTheme).GetField("StyleFileName", BindingFlags.Static | BindingFlags.NonPublic);
            object old = fileName.GetValue(null);
            fileName.SetValue(null, style);
            try
            {
                // as Program.Main starts the window: the theme chosen in Style.xml handed over as a service
                Func<Client.MainForm> start = () =>
                {
                    // Each start builds a fresh theme from the style file, so the second window
                    // reads back the selection that the first one saved.
                    BaseTheme.Theme = new ControlTheme();
                    BaseTheme.Theme.Initialize();
                    return new Client.MainForm(new[] { new KeyValuePair<Type, object>(typeof(ControlTheme), BaseTheme.Theme.Clone()) });
                };
                using (Client.MainForm form = start())
                {
                    Color before = form.BackColor;
                    // The skin item is found inside a top-level menu of the window's MenuStrip.
                    SkinToolStripItem skin = form.Controls.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>())
                        .SelectMany(m => m.DropDownItems.OfType<SkinToolStripItem>()).First();
                    Field<ToolStripMenuItem>(skin, "tsmiBlue").PerformClick();

                    XmlDocument doc = new XmlDocument();
                    doc.Load(style);
                    // The click writes the choice into the root element's Selected attribute and
                    // recolours the open window at once.
                    Assert.Equal("浅蓝", doc.DocumentElement.GetAttribute("Selected"));
                    Assert.Equal(((ControlTheme)BaseTheme.GetTheme("浅蓝")).Form_BackColor, form.BackColor);
                    Assert.NotEqual(before, form.BackColor);
                }
                using (Client.MainForm form = start())
                    Assert.Equal(((ControlTheme)BaseTheme.GetTheme("浅蓝")).Form_BackColor, form.BackColor);
            }
            finally
            {
                fileName.SetValue(null, old);
                File.Delete(style);
            }
        }
    }
}
