/*
 * xUnit tests that drive the items on the shared main window's menu bar and strips and check what
 * they show and do. The user item is tested by changing the identity on a factory whose
 * IdentityChanged event reloads that item. The combined tool strip and workspace bars are tested
 * in a fresh Client.MainForm. A timer closes every modal dialog the clicks open and records its
 * title. The banner test pumps the message loop and reads the private scroll offset to see whether
 * the text moves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Communication;
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so these tests can share
    /// MainWindow.Form and static settings without racing each other.
    /// </summary>
    [Collection("MainWindow")]
    public class MenuBarJobsTests
    {
        [Fact]
        public void TheUserItemShowsTheLoggedInAccountAndFollowsTheNextLogin()
        {
            var form = MainWindow.Form;
            DBFactory factory = new DBFactory();
            // as Program.Main wires it; ReFormLogin sets the identity on each login
            factory.IdentityChanged += (s, e) => form.ReloadToolStripItem("UserInfo");
            // The factory is registered as a service for the duration of the test only; the
            // finally block removes it so later tests in the collection do not resolve this
            // factory.
            AddInController.AddInWorkItem.Services.Add<ICommunication>(new CommunicationService(factory));
            try
            {
                // Each assignment raises IdentityChanged, which reloads "UserInfo" in place, so
                // the text follows at once: account "10001" and name "张三" give "用户：10001 - 张三".
                // The second login checks that the item is rebuilt and does not keep the first
                // text.
                factory.Identity = new Identity(0, "10001", "张三");
                Assert.Equal("用户：10001 - 张三", MainWindow.Item<UserInfoToolStripItem>().Text);
                factory.Identity = new Identity(0, "10002", "李四");
                Assert.Equal("用户：10002 - 李四", MainWindow.Item<UserInfoToolStripItem>().Text);
            }
            finally
            {
                AddInController.AddInWorkItem.Services.Remove<ICommunication>();
            }
        }

        [Fact]
        public void TheCombinedToolStripAndWorkspaceBarsActAndLeaveTheMainStripWhole()
        {
            var x = MainWindow.Form;
            BaseTheme.Theme = new ControlTheme();
            BaseTheme.Theme.Initialize();
            // The favourites list is set to the first loaded add-in of the group "常用", which is
            // the part the combined strip's launch button opens.
            AddInUtility.AddInPartList = new List<AddInObjectInfo<AddInPartAttributeEx>> { AddInUtility.Create(Utilities.IO.GetLoadedAddInObjectInfoListByGroup("常用").First()) };
            List<string> dialogs = new List<string>();
            using (Timer closer = new Timer { Interval = 200 })
            using (Client.MainForm form = new Client.MainForm(new[] { new KeyValuePair<Type, object>(typeof(ControlTheme), BaseTheme.Theme.Clone()) }))
            {
                // A WinForms timer ticks on the UI thread, and a modal dialog's own message loop
                // keeps it ticking. Each tick closes every open modal form and records its title,
                // so a PerformClick that opens a dialog returns. The list is copied first because
                // closing a form changes OpenForms.
                closer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { dialogs.Add(f.Text); f.Close(); } };
                closer.Start();
                form.Show();
                // MenuStrip derives from ToolStrip, so it is filtered out. Single fails if the
                // form has more than one plain strip. The items are captured now so the end of the
                // test can show they survive the documents.
                ToolStrip main = form.Controls.OfType<ToolStrip>().Single(s => !(s is MenuStrip));
                List<ToolStripItem> mainItems = main.Items.Cast<ToolStripItem>().ToList();
                form.LoadDocument(new AddInArgsInfo("组合工具条", null, null, null, null, "组合工具条"));
                form.LoadDocument(new AddInArgsInfo("工作区管理扩展", null, null, null, null, "工作区管理扩展"));
                Application.DoEvents();
                ToolStripView view = Tree(form).OfType<ToolStripView>().Single();
                WorkSpaceView workspaces = Tree(form).OfType<WorkSpaceView>().Single();
                // both are bars at the top of their document, with their buttons inside them
                Assert.Equal(25, view.Height);
                Assert.Equal(25, workspaces.Height);
                ToolStrip own = Field<ToolStrip>(view, "toolStrip");
                // No button may be hidden or extend past the strip's right edge, which rules out
                // overflow of the bar's own items.
                Assert.All(own.Items.Cast<ToolStripItem>(), i => Assert.True(i.Visible && i.Bounds.Right <= own.Width));

                own.Items[0].PerformClick(); // the launch button of the chosen favourite
                Assert.Single(Tree(form).OfType<FavouritePart>());
                Field<ToolStripItem>(view, "tsbSettings").PerformClick();
                Field<ToolStripItem>(workspaces, "tsmiSet").PerformClick();
                // The order is the order of the clicks: the view's settings dialog ("功能设置"), then
                // the workspace settings dialog ("设置").
                Assert.Equal(new[] { "功能设置", "设置" }, dialogs);

                // a workspace's list names its quote parts by their captions
                Field<ToolStripSplitButton>(workspaces, "tsbNewWorkSpace").PerformButtonClick();
                form.AddNewPart(new AddInArgsInfo("分时图"));
                form.AddNewPart(new AddInArgsInfo("盘口"));
                // The fourth item of the workspace strip is taken as the new workspace's tab; the
                // cast fails if it is not a split button.
                ToolStripSplitButton tab = (ToolStripSplitButton)Field<ToolStrip>(workspaces, "toolStrip").Items[3];
                tab.ShowDropDown();
                // The tab's drop-down lists the workspace's parts by caption, in the order they
                // were added, followed by the close entry.
                Assert.Equal(new[] { "分时图", "盘口", "关闭" }, tab.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                tab.HideDropDown();

                form.LoadDocument("组合工具条");
                form.CloseDocument();
                // After the combined-strip document is reloaded and closed, the main strip still
                // holds the same item instances in the same order, and none of them is disposed.
                Assert.Equal(mainItems, main.Items.Cast<ToolStripItem>());
                Assert.All(mainItems, i => Assert.False(i.IsDisposed));
            }
            AddInUtility.AddInPartList = null;
        }

        [Fact]
        public void TheBannerScrollsByItselfAndStopsUnderThePointer()
        {
            LedToolStripItem led = MainWindow.Item<LedToolStripItem>();
            MainWindow.Form.Width = 1600; // room for the whole strip, as on a wide screen
            // paintX is private, so it is read by reflection on every call, which gives the
            // current drawing offset each time.
            Func<float> x = () => Field<float>(led, "paintX");
            float before = x();
            Pump(1000);
            Assert.NotEqual(before, x());
            // OnMouseEnter is protected, so it is invoked by reflection to simulate the pointer
            // arriving. The 400 ms pump lets any step already under way finish before the baseline
            // is taken.
            typeof(ToolStripItem).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(led, new object[] { EventArgs.Empty });
            Pump(400);
            before = x();
            Pump(800);
            Assert.Equal(before, x());
            typeof(ToolStripItem).GetMethod("OnMouseLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(led, new object[] { EventArgs.Empty });
            Pump(800);
            Assert.NotEqual(before, x());
            // Restores the width used by the other tests in the collection.
            MainWindow.Form.Width = 1024;
        }

        /// <summary>
        /// Runs DoEvents in 20 ms steps until the deadline so timers fire on the UI thread. The
        /// wait can run up to one step past ms.
        /// </summary>
        private static void Pump(int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
        }

        /// <summary>
        /// Reads an instance field of the object's runtime type by name. Private fields of a base
        /// class are not found; GetField then returns null and the call throws
        /// NullReferenceException. A field of another type fails the cast.
        /// </summary>
        private static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        /// <summary>
        /// Walks the tree depth-first, pre-order, with the root first. A control appears before its
        /// children.
        /// </summary>
        private static IEnumerable<Control> Tree(Control c)
        {
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Tree));
        }
    }
}
