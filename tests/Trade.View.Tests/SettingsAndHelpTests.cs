/*
 * Opens the trading view's settings, help, notice, about, welcome and quit dialogs through the
 * view's own handlers and checks what each one shows or saves. WithDialog waits for the dialog and
 * drives it, and BesideRunner copies the setting files the code reads into the startup folder and
 * restores them afterwards. Several tests save a value through a dialog, overwrite the in-memory
 * static, and read the file again to prove the round trip. Static state in GlobalData,
 * tradeSystemPara and tradeBizUnity carries over between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIns;
using Xunit;

// the view tests share GlobalData and the working folder
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Trade.View.Tests
{
    /// <summary>
    /// The trading view's settings, help, announcement, about and welcome jobs. Their dialogs are
    /// modal: a timer on the UI thread finds the dialog while its loop runs, drives it and closes it.
    /// </summary>
    public class SettingsAndHelpTests
    {
        /// <summary>Runs start; when a form of type T opens, calls drive on it, then closes it if still open.</summary>
        static void WithDialog<T>(Action start, Action<T> drive) where T : Form
        {
            // Makes drive run only once, even if the form stays visible across later ticks.
            bool done = false;
            // After 15 seconds every open T is closed, so start can return instead of hanging.
            DateTime giveUp = DateTime.Now.AddSeconds(15);
            // A Windows Forms timer ticks on the UI thread through the message loop, which the
            // modal dialog's own loop keeps running while start is blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so a T that is created but not yet shown is picked
                // up on a later tick.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null && !done)
                {
                    done = true;
                    // The finally closes the form even when drive throws or leaves it open.
                    try { drive(form); }
                    finally { if (!form.IsDisposed && form.Visible) form.Close(); }
                }
                else if (DateTime.Now > giveUp)
                {
                    foreach (Form f in Application.OpenForms.OfType<T>().ToList()) f.Close();
                }
            };
            timer.Start();
            // The timer is stopped and disposed whatever start does, so it cannot act on a later
            // test's dialogs.
            try { start(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Fails when no visible T appeared while start ran.
            Assert.True(done, typeof(T).Name + " was not shown");
        }

        /// <summary>
        /// Files that AddIns_Global_View reads from Application.StartupPath (the runner's folder here) and writes
        /// to the working folder: both are made the runner's folder, and the files are put back after.
        /// </summary>
        sealed class BesideRunner : IDisposable
        {
            /// <summary>
            /// Captured at construction, before the constructor changes the working folder.
            /// </summary>
            readonly string oldDir = Directory.GetCurrentDirectory();
            readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();
            public BesideRunner(params string[] names)
            {
                string startup = Application.StartupPath;
                foreach (string name in names)
                {
                    string target = Path.Combine(startup, name);
                    // A null entry records that the file did not exist, so Dispose deletes it
                    // instead of writing bytes back.
                    saved[target] = File.Exists(target) ? File.ReadAllBytes(target) : null;
                    // Overwrites with the copy from the test's base folder; if a source is missing
                    // this throws before the working folder changes.
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), target, true);
                }
                Directory.SetCurrentDirectory(startup);
            }
            public void Dispose()
            {
                // The folder is restored first, then each file is rewritten or deleted.
                Directory.SetCurrentDirectory(oldDir);
                foreach (KeyValuePair<string, byte[]> f in saved)
                {
                    if (f.Value == null) File.Delete(f.Key);
                    else File.WriteAllBytes(f.Key, f.Value);
                }
            }
        }

        [Fact]
        public void SettingsDialogSavesTheMarqueeSpeedAndTheViewAppliesAndReadsItBack()
        {
            using (ViewFixture f = new ViewFixture())
            using (new BesideRunner("SysTemParam.xml"))
            {
                // Parameters are read from the copied file before the dialog opens.
                tradeBizUnity.getSystemParam();
                WithDialog<SystemForm>(() => ViewFixture.Call(f.View, "btnSystem_Click", null, EventArgs.Empty), sf =>
                {
                    ((Alnonex.Framework.HSControls.hsNumericEditor)ViewFixture.Get(sf, "NEPaoMaDengTime")).Value = 37;
                    ViewFixture.Call(sf, "hsButton1_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, sf.DialogResult);
                });
                // The view must apply the saved 37 to freshTimer's interval as soon as the dialog
                // returns OK.
                Assert.Equal(37, ((Timer)ViewFixture.Get(f.View, "freshTimer")).Interval);

                // The in-memory value is set to 20 and the file read again; getting 37 back shows
                // the dialog wrote it to disk.
                tradeSystemPara.paoMaDengTime = 20;
                tradeBizUnity.getSystemParam();
                Assert.Equal(37, tradeSystemPara.paoMaDengTime);
            }
        }

        [Fact]
        public void ShortcutKeyEditedInFunctionFormIsSavedAndReadBack()
        {
            // The shortcut file is kept as bytes and written back in finally, even if the fixture
            // or an assert fails.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tradeKuaiJie.xml");
            byte[] before = File.ReadAllBytes(file);
            try
            {
                using (ViewFixture f = new ViewFixture())
                {
                    f.Login("10001", "123456");
                    WithDialog<SystemForm>(() => ViewFixture.Call(f.View, "btnSystem_Click", null, EventArgs.Empty), sf =>
                    {
                        ViewFixture.Call(sf, "hsLabel2_Click", null, EventArgs.Empty);
                        // what dgvFunctionView_MouseDown does for the edit button of row 1 (买入界面)
                        functionForm child = new functionForm();
                        // F12 goes to the key-down handler with the text box as sender; the box's
                        // text is then handed back to the settings page.
                        ViewFixture.Call(child, "hsTextBox1_KeyDown", child.hsTextBox1, new KeyEventArgs(Keys.F12));
                        ViewFixture.Call(child, "hsButton1_Click", null, EventArgs.Empty);
                        Assert.Equal(DialogResult.OK, child.DialogResult);
                        // Hands the child's text to row 1 of the page, in place of the grid's
                        // mouse handler.
                        ViewFixture.Call(sf, "setDataTable", child.hsTextBox1.Text, 1);
                        child.Dispose();
                        ViewFixture.Call(sf, "hsButton1_Click", null, EventArgs.Empty);
                        Assert.Equal(DialogResult.OK, sf.DialogResult);
                    });
                    // A buy button caption ending in F12 shows the saved key reached the trade
                    // screen.
                    Assert.EndsWith("F12", f.UcTrade.btnBuy.Text);

                    // The dictionary is emptied so the read below must come from the saved file;
                    // columnName2 is the key expected to hold the buy shortcut.
                    tradeBizUnity.Pdic.Clear();
                    Assert.True(tradeBizUnity.getTradeKuaiJieXML());
                    Assert.Equal(Keys.F12, tradeBizUnity.Pdic[tradeBizUnity.columnName2]);
                }
            }
            finally
            {
                File.WriteAllBytes(file, before);
                // Read again after restoring the bytes so the static dictionary matches the file
                // for later tests.
                tradeBizUnity.getTradeKuaiJieXML();
            }
        }

        [Fact]
        public void HelpButtonShowsTheHelpOfTheCurrentScreen()
        {
            using (ViewFixture f = new ViewFixture())
            {
                // The current item id is set directly, as the left menu would set it, since the
                // help text is chosen from it.
                GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftHold;
                string text = null;
                WithDialog<HelpForm>(() => ViewFixture.Call(f.View, "btnHelp_Click", null, EventArgs.Empty),
                    h => text = h.richTextBox1.Text);
                Assert.Contains("持仓", text);
            }
        }

        [Fact]
        public void ClickOnTheScrollingNoticeOpensItsText()
        {
            using (ViewFixture f = new ViewFixture())
            {
                // what UCMenu.requestGongGao reads from the quote server's DYNNEWS.INI
                UCMenu menu = (UCMenu)ViewFixture.Get(f.View, "ucMenu1");
                // One title and one body are set by field name, then initPaoMaDengDicDeal builds
                // the scrolling notice from them.
                ViewFixture.Set(menu, "dicPaoMaDengTitle", new List<string> { "测试环境公告   " });
                ViewFixture.Set(menu, "dicPaoMaDengContent", new List<string> { "行情数据为模拟数据，仅供测试。" });
                ViewFixture.Call(menu, "initPaoMaDengDicDeal");
                string title = null, body = null;
                // A left click at 5,5 on the scrolling label; the title's trailing spaces must
                // reach the dialog caption unchanged.
                WithDialog<GongGaoForm>(() => ViewFixture.Call(f.View, "lbzixun_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)),
                    g => { title = g.Text; body = g.hsRichTextBox1.Text; });
                Assert.Equal("测试环境公告   ", title);
                Assert.Equal("行情数据为模拟数据，仅供测试。", body);
            }
        }

        [Fact]
        public void AboutShowsVersionAndCopyrightReadably()
        {
            using (ViewFixture f = new ViewFixture())
            {
                string version = null;
                System.Drawing.Color fore = System.Drawing.Color.Empty, back = System.Drawing.Color.Empty;
                WithDialog<Form1>(() => ViewFixture.Call(f.View, "hsPictureBoxAbout_Click", null, EventArgs.Empty), a =>
                {
                    Control label = (Control)ViewFixture.Get(a, "hsLabel1");
                    version = label.Text;
                    fore = label.ForeColor;
                    back = label.BackColor;
                    // Escape through the form's key handler must hide the form before WithDialog
                    // gets to close it.
                    ViewFixture.Call(a, "Form1_KeyDown", a, new KeyEventArgs(Keys.Escape));
                    Assert.False(a.Visible);
                });
                Assert.StartsWith("版本号: V", version);
                // Readable is checked only as foreground and background colours having different
                // ARGB values.
                Assert.NotEqual(back.ToArgb(), fore.ToArgb());
            }
        }

        [Fact]
        public void WelcomePageDoNotShowTodayIsSavedOnClose()
        {
            using (new BesideRunner("isTodayLook.xml"))
            {
                // A unique temp file name keeps runs apart; the file is deleted in finally.
                string page = Path.Combine(Path.GetTempPath(), "welcome_" + Guid.NewGuid().ToString("N") + ".htm");
                File.WriteAllText(page, "<html><body>欢迎</body></html>");
                try
                {
                    // An empty name list and isShowUnit set to true prepare the form to show the
                    // single page given in weilcomeFileStr.
                    tradeBizUnity.welcomeFileNameList = new List<string>();
                    tradeSystemPara.isShowUnit = true;
                    WelcomeAnnouncement w = new WelcomeAnnouncement();
                    w.weilcomeFileStr = page;
                    w.Show();
                    Assert.Equal("共1条", ((Control)ViewFixture.Get(w, "lballPage")).Text);
                    ((CheckBox)ViewFixture.Get(w, "hsCheckBox1")).Checked = true;
                    w.Close();
                    // The static flag must clear on close; the saved value is polled for up to
                    // five seconds in case the file write lags.
                    Assert.False(tradeSystemPara.isShowUnit);
                    DateTime end = DateTime.Now.AddSeconds(5);
                    while (tradeBizUnity.getIsTodayShow() && DateTime.Now < end) System.Threading.Thread.Sleep(50);
                    Assert.False(tradeBizUnity.getIsTodayShow());
                }
                finally { File.Delete(page); }
            }
        }

        [Fact]
        public void QuitDialogSendsTheQuitApplication()
        {
            using (ViewFixture f = new ViewFixture())
            {
                f.Login("10001", "123456");
                ViewFixture.Call(f.View, "btnLeftQuitInfo_Click", null, EventArgs.Empty);
                DevExpress.XtraGrid.Views.Grid.GridView grid = f.UcTrade.ucQuitFunc1.DgvQuitInfoView;
                DateTime end = DateTime.Now.AddSeconds(5);
                while (grid.RowCount == 0 && DateTime.Now < end) ViewFixture.Pump(50);
                Assert.Equal("600002", Convert.ToString(grid.GetDataRow(0)["otc_code"]));
                int before = f.Server.Engine["quit_applies"].Rows.Count;
                // the answer's message box ("退市申请成功！编号为...") is closed here and its text kept
                List<string> boxes = new List<string>();
                // A second timer closes any open form whose type name contains MessageBox and
                // keeps its caption, which WithDialog cannot do because it watches a single form
                // type.
                Timer closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        boxes.Add(box.Text);
                        box.Close();
                    }
                };
                closer.Start();
                try
                {
                    // Row 0 of the quit list is the holding the dialog is opened for.
                    WithDialog<QuitForm>(() => ViewFixture.Call(f.View, "quitInfo", 0), q =>
                    {
                        Assert.Equal("现金退出", q.quit_type.Text);
                        // 200 is the amount checked on the server's quit_applies row afterwards.
                        q.numericUpDown1.Value = 200;
                        ViewFixture.Call(q, "btnCommit_Click", null, EventArgs.Empty);
                        Assert.Equal(DialogResult.OK, q.DialogResult);
                    });
                    // The answer box can appear after the dialog returns, so the captions are
                    // polled for up to five seconds.
                    end = DateTime.Now.AddSeconds(5);
                    while (boxes.Count == 0 && DateTime.Now < end) ViewFixture.Pump(50);
                }
                finally { closer.Stop(); closer.Dispose(); }
                // Exactly one box with this caption; the message body itself is not collected.
                Assert.Equal(new[] { "退市申请成功" }, boxes);
                // Last() takes the new application to be the final row of the table.
                T2Server.Row row = f.Server.Engine["quit_applies"].Rows.Last();
                Assert.Equal("10001", row.Get("fund_account"));
                Assert.Equal("600002", row.Get("otc_code"));
                Assert.Equal("200", row.Get("entrust_amount"));
            }
        }

        [Fact]
        public void ShortcutPageOpenedTwiceKeepsItsThreeColumns()
        {
            using (ViewFixture f = new ViewFixture())
            {
                f.Login("10001", "123456");
                WithDialog<SystemForm>(() => ViewFixture.Call(f.View, "btnSystem_Click", null, EventArgs.Empty), sf =>
                {
                    // Opening the shortcut page twice must not add its columns again; three
                    // remains the count.
                    ViewFixture.Call(sf, "hsLabel2_Click", null, EventArgs.Empty);
                    ViewFixture.Call(sf, "hsLabel2_Click", null, EventArgs.Empty);
                    Assert.Equal(3, ((DevExpress.XtraGrid.Views.Grid.GridView)ViewFixture.Get(sf, "dgvFunctionView")).Columns.Count);
                });
            }
        }
    }
}
