/*
 * Runs jobs against the shared main window. The jobs cover closing tabs and documents around the
 * home page, the favourites dialog and workspace buttons, hiding to the tray on close, reopening
 * saved documents, and the index items and code book with a live quote session. Field and Controls
 * reach private fields and the whole control tree. WithQuotes connects a session, registers an
 * H5Adapter for it as the work item's service and closes any open 分时 document first. Modal forms
 * are closed by a timer or an Idle handler, so the calls that show them return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alnonex.Client;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Quote;
using Alnonex.H5.SDKAdapter;
using H5Server;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    [Collection("MainWindow")]
    public class MainWindowJobsTests
    {
        /// <summary>
        /// A wrong field name makes GetField return null and GetValue throw, failing the test at
        /// that point.
        /// </summary>
        private static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        [Fact]
        public void HomePageStaysOpenAndAMenuPartAlreadyThereShowsItsDocument()
        {
            var form = MainWindow.Form;
            form.NewBlackDocument(MainForm.HomePage);
            form.AddNewPart(new AddInArgsInfo("缩放比例", null, null, null, null, "缩放"));
            // The part is found by its caption 缩放 anywhere in the window's control tree.
            AddInContent part = Controls(form).OfType<AddInContent>().First(c => c.Text == "缩放");
            // what a middle press on its tab calls
            typeof(DockPaneStripBase).GetMethod("TryCloseTab", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(part.Pane.Controls.OfType<DockPaneStripBase>().Single(), new object[] { 0 });
            // The middle press on the part's tab must leave the part undisposed.
            Assert.False(part.IsDisposed);
            MainWindow.Item<HomePageToolStripItem>().PerformClick();
            MainWindow.Item<CloseDocumentToolStripItem>().PerformClick();
            // Closing the document while the home page is active still leaves the home page
            // active.
            Assert.Equal(MainForm.HomePage, form.ActiveDocumentName);
            form.NewBlackDocument("别的文档");
            form.LoadDocument(new AddInArgsInfo("缩放比例", null, null, null, null, "交易"));
            // The 缩放比例 part is already open under the home page, so loading it from another
            // document switches to the home page instead of opening a second copy.
            Assert.Equal(MainForm.HomePage, form.ActiveDocumentName);
        }

        [Fact]
        public void TheFavouritesListAndTheWorkspaceButtonsWork()
        {
            var form = MainWindow.Form;
            // AddInPartList is narrowed to the single 跑马灯 part, so the favourites dialog must list
            // exactly that one; the list is reset to null afterwards.
            AddInUtility.AddInPartList = new[] { AddInUtility.Create(Utilities.IO.GetLoadedAddInObjectInfoList<AddInPartAttribute>().First(i => i.Attribute.Name == "跑马灯")) }.ToList();
            object[] listed = null;
            EventHandler idle = null;
            // The handler waits for the 添加插件 dialog, detaches itself, copies the dialog's list
            // items and closes it, so the click that shows the dialog can return.
            idle = (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "添加插件");
                if (dialog == null) return;
                Application.Idle -= idle;
                listed = dialog.Controls.OfType<ListBox>().Single().Items.Cast<object>().ToArray();
                dialog.Close();
            };
            Application.Idle += idle;
            var split = MainWindow.Item<AddInToolStripButtonItem>();
            split.DropDownItems.Cast<ToolStripItem>().First(i => i.Name == "tsmiAlways").PerformClick();
            Assert.Equal(new object[] { "跑马灯" }, listed);
            AddInUtility.AddInPartList = null;

            // After _doc_id is cleared, opening six blank documents leaves it null; only the two
            // button clicks that follow lead to 工作区1 being active.
            AddInController.AddInState["_doc_id"] = null;
            for (int i = 0; i < 6; i++) form.NewBlackDocument("其他文档" + i);
            Assert.Null(AddInController.AddInState["_doc_id"]);
            split.PerformButtonClick();
            split.PerformButtonClick();
            Assert.Equal("工作区1", form.ActiveDocumentName);

            form.AddNewPart(new AddInArgsInfo("工作区管理"));
            var list = Field<hsToolStripDropDownButton>(Controls(form).OfType<ToolView>().Single(), "tsddbWorkSpace");
            // The drop-down is shown and events are pumped so its items exist, and it is hidden
            // again before the item is clicked.
            list.ShowDropDown();
            Application.DoEvents();
            ToolStripItem home = list.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "其他文档0");
            list.HideDropDown();
            home.PerformClick();
            Assert.Equal("其他文档0", form.ActiveDocumentName);

            // a part under a document, listed by its caption (as HomePage ▸ 交易), opens as that part in the active document
            form.NewBlackDocument("标题文档");
            form.AddNewPart(new AddInArgsInfo("缩放比例", null, null, null, null, "缩放"));
            form.NewBlackDocument("别处");
            list.ShowDropDown();
            Application.DoEvents();
            ToolStripMenuItem captioned = list.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "标题文档");
            list.HideDropDown();
            List<string> errors = new List<string>();
            // Any modal form raised by the click is closed and its caption recorded, so an error
            // box fails the test through errors instead of blocking it.
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                closer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { errors.Add(f.Text); f.Close(); } };
                closer.Start();
                captioned.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "缩放").PerformClick();
            }
            Assert.Empty(errors);
            // The part opens in the 别处 panel, the active document, as its only content.
            Assert.Equal("缩放", Controls(form).OfType<AddInPanel>().Single(p => p.Name == "别处").Contents.OfType<AddInContent>().Single().Text);
        }

        [Fact]
        public void ClosingTheWindowAsksOrHidesToTheTrayAsSet()
        {
            // Reading MainWindow.Form first makes the fixture's window exist before this second
            // MainForm is created.
            var x = MainWindow.Form; // the fixture's window stays the first (global) one
            bool? setting = AddInUtility.IsHideSystemInNotify;
            List<string> asked = new List<string>();
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
            using (MainForm form = new MainForm())
            try
            {
                // The timer closes each modal form and records its caption, so form.Close returns
                // and the test can check which question was asked.
                closer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { asked.Add(f.Text); f.Close(); } };
                closer.Start();
                form.Show();
                AddInUtility.IsHideSystemInNotify = null; // 每次询问: the question closed without 是 keeps the window
                form.Close();
                Assert.Equal(new[] { "提示" }, asked);
                Assert.True(form.Visible);
                AddInUtility.IsHideSystemInNotify = true; // 最小化到托盘: a click on the icon brings it back
                form.Close();
                // notifyIcon is private, so its OnClick is invoked through reflection, as a click
                // on the tray icon would.
                NotifyIcon icon = Field<NotifyIcon>(form, "notifyIcon");
                Assert.True(!form.Visible && icon.Visible);
                typeof(NotifyIcon).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(icon, new object[] { EventArgs.Empty });
                Assert.True(form.Visible);
                form.CloseApplication(); // 退出 on the menu still quits
                Assert.True(form.IsDisposed);
            }
            finally
            {
                // IsHideSystemInNotify is shared by the whole program, so the value from before
                // the test is put back.
                AddInUtility.IsHideSystemInNotify = setting;
            }
        }

        [Fact]
        public void DocumentsOpenAfterTheWorkspaceBarIsClosed()
        {
            var form = MainWindow.Form;
            form.LoadDocument(new AddInArgsInfo("工作区管理扩展", null, null, null, null, "工作区管理扩展"));
            // Closing the workspace bar's document must not stop later documents from opening.
            form.CloseDocument();
            form.NewBlackDocument("又一文档");
            Assert.Equal("又一文档", form.ActiveDocumentName);
        }

        [Fact]
        public void OpeningAnOpenDocumentShowsItWithEachPartOnce()
        {
            var form = MainWindow.Form;
            form.NewBlackDocument("重开文档");
            form.AddNewPart(new AddInArgsInfo("缩放比例"));
            form.AddNewPart(new AddInArgsInfo("跑马灯"));
            // The document is saved under the folder 重开 and reopened while another document is
            // active; the open panel is reused and holds each of its two parts once.
            form.SaveDocument("重开");
            form.NewBlackDocument("别的文档");
            form.LoadDocumentByFolder("重开");
            Assert.Equal("重开文档", form.ActiveDocumentName);
            Assert.Equal(2, Controls(form).OfType<AddInPanel>().Single(p => p.Name == "重开文档").Contents.OfType<AddInContent>().Count());
        }

        private static System.Collections.Generic.IEnumerable<Control> Controls(Control root)
        {
            // Controls flattens the tree depth first, each control before its children.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        [Fact]
        public void TheIndexItemsOpenTheTimeLineDocumentOfTheirIndex()
        {
            WithQuotes(form =>
            {
                MainWindow.Item<SZQuoteToolStripItem>().PerformClick();
                Assert.Equal("分时", form.ActiveDocumentName);
                TimeLineChart chart = Controls(form).OfType<TimeLineChart>().Single();
                // The SZ item opens 分时 with a previous close of 9650.15; the SH item reloads the
                // same chart instance with 3085.20, which is why chart is looked up only once.
                Assert.Equal(9650.15m, chart.PrevClosePrice);
                MainWindow.Item<SHQuoteToolStripItem>().PerformClick();
                Assert.Equal(3085.20m, chart.PrevClosePrice);
                Assert.NotEmpty(chart.TrendUnits);
            });
        }

        [Fact]
        public void TheBookOfACodesTimeLineDocumentShowsTheNameAndFiveLevelsFollowingPushes()
        {
            WithQuotes(form =>
            {
                // The document string gives StockCode 600001 to parts 0 and 1 of the 分时 document.
                form.LoadDocument("分时 0.StockCode=600001;1.StockCode=600001"); // as the tool-strip wizard opens a code
                StockInfoPanel book = Controls(form).OfType<StockInfoPanel>().Single();
                Assert.Equal("青花瓷瓶", book.correspondingStockCodeInfo.StockName);
                var levels = book.sellLevels.Concat(book.buyLevels).ToList();
                // Once loaded, no level of the book may have a zero price or a zero volume.
                Assert.DoesNotContain(levels, l => l.Price == 0 || l.Volume == 0);
                string before = string.Join(",", levels.Select(l => l.Volume));
                // Events are pumped for up to 50 rounds of 20 ms, about one second, until some
                // volume changes, which shows that pushes reach the book.
                for (int i = 0; i < 50 && before == string.Join(",", levels.Select(l => l.Volume)); i++) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.NotEqual(before, string.Join(",", levels.Select(l => l.Volume)));
            });
        }

        /// <summary>The main window with the quote stand-in's adapter as its H5 service, and no 分时 document open.</summary>
        private static void WithQuotes(Action<MainForm> job)
        {
            QuoteServer server;
            // Connect returns a logged-in session along with its server; both are closed after the
            // job, even when it fails.
            H5Session session = QuoteItemTests.Connect(out server);
            try
            {
                MainForm form = MainWindow.Form;
                AddInController.AddInWorkItem.Services.Add<IH5Adapter>(new H5Adapter(session));
                if (form.LoadDocument("分时") != null) form.CloseDocument(); // opened by another test without H5
                job(form);
            }
            finally
            {
                session.Close();
                server.Stop();
            }
        }
    }
}
