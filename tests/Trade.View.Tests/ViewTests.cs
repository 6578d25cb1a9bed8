/*
 * The tests drive the trading view through ViewFixture, calling its private handlers and reading
 * its private fields by reflection, then checking GlobalData, the fixture's T2 link, an identity
 * factory or the view's controls. Each test makes its own fixture in a using block, so the login
 * statics it sets are cleared again when the fixture is disposed. Most tests log in through the
 * dialog first, because the menu, lock and hotkey handlers work on a logged-in account. Where a
 * handler raises a confirmation box, a timer answers every modal form with Yes; the timer keeps
 * ticking inside the box's modal loop, so the handler can return.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.Communication;
using DevExpress.XtraNavBar;
using Xunit;

namespace Trade.View.Tests
{
    /// <summary>
    /// Tests run one at a time, as the assembly attribute requires, because the view keeps its
    /// state in GlobalData statics.
    /// </summary>
    public class ViewTests
    {
        [Fact]
        public void LoginRefusedWithWrongPasswordAcceptedWithRight()
        {
            using (ViewFixture f = new ViewFixture())
            {
                // A wrong password must leave the dialog without OK, so Login would throw here.
                ReFormLogin wrong = f.LoginDialog("10001", "000000");
                Assert.NotEqual(DialogResult.OK, wrong.DialogResult);
                // Some refusal text is shown, and the password box is emptied for the next try.
                Assert.NotEqual("", ((Control)ViewFixture.Get(wrong, "lbInfo")).Text);
                Assert.Equal("", ((Control)ViewFixture.Get(wrong, "tbPassword")).Text);
                // A refused login must not set the shared account that other screens read.
                Assert.Equal("", GlobalData.account);
                wrong.Dispose();

                ReFormLogin right = f.LoginDialog("10001", "123456");
                Assert.Equal(DialogResult.OK, right.DialogResult);
                Assert.Equal("10001", GlobalData.account);
                Assert.Same(f.T2, right.t2);
                right.Dispose();

                // relogin on the connection already made (btnManyLoginAccount_Click when logged in)
                ReFormLogin again = f.LoginDialog("10001", "123456");
                Assert.Equal(DialogResult.OK, again.DialogResult);
                // Logging in a second time with the same account must not add a duplicate row to
                // the list of logged-in accounts.
                Assert.Equal(1, tradeBizUnity.getLoginAccountDT().Rows.Count);
                again.Dispose();
            }
        }

        /// <summary>The identity (the menu bar's 用户 item) follows the account picked in the account box.</summary>
        [Fact]
        public void IdentityFollowsTheAccountPickedInTheAccountBox()
        {
            using (ViewFixture f = new ViewFixture())
            {
                // The view gets a CommunicationService built on this factory, so the test can read
                // the identity that the view sets on login and on a change of account.
                DBFactory factory = new DBFactory();
                f.View.Communication = new CommunicationService(factory);
                f.Login("10001", "123456");
                f.Login("10002", "888888");
                Assert.Equal("10002", factory.Identity.OperCode);
                // The box's value is the account, a space and the name; picking it must move both
                // OperCode and OperName to that account.
                f.UcTrade.CmbManyLoginAccount.Value = "10001 张三";
                Assert.Equal("10001", factory.Identity.OperCode);
                Assert.Equal("张三", factory.Identity.OperName);
            }
        }

        /// <summary>注销 (answered 是) moves the identity to the account left, and clears it with the last account.</summary>
        [Fact]
        public void LoggingOutLeavesNoIdentityOfTheLoggedOutAccount()
        {
            using (ViewFixture f = new ViewFixture())
            using (Timer yes = new Timer { Interval = 100 })
            {
                DBFactory factory = new DBFactory();
                f.View.Communication = new CommunicationService(factory);
                f.Login("10001", "123456");
                f.Login("10002", "888888");
                // Every modal form open on a tick, here the logout confirmation, is answered Yes.
                yes.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.Modal).ToList()) box.DialogResult = DialogResult.Yes; };
                yes.Start();
                // The first logout removes the current account 10002, so the identity falls back
                // to 10001; the second removes the last account and leaves no identity.
                ViewFixture.CallWithoutQuote(f.View, "btnDeleteAccount_Click", null, EventArgs.Empty);
                Assert.Equal("10001", factory.Identity.OperCode);
                ViewFixture.CallWithoutQuote(f.View, "btnDeleteAccount_Click", null, EventArgs.Empty);
                Assert.Null(factory.Identity);
            }
        }

        [Fact]
        public void LeftMenuPutsItsScreenInTheTradeArea()
        {
            using (ViewFixture f = new ViewFixture())
            {
                f.Login("10001", "123456");
                Panel pnlTrade = (Panel)ViewFixture.Get(f.UcTrade, "pnlTrade");
                // Each pair is a left-menu field and the type name of the screen that its click
                // should put in the trade area.
                string[][] items =
                {
                    new[] { "btnLeftHold", "UCHold" },
                    new[] { "btnLeftCancle", "UCRevoke" },
                    new[] { "btnLeftOrder", "UCOrder" },
                    new[] { "btnLeftDeal", "UCTransaction" },
                    new[] { "btnLeftBuy", "UCBuyView" },
                };
                foreach (string[] item in items)
                {
                    NavBarItem link = (NavBarItem)ViewFixture.Get(f.View, item[0]);
                    ViewFixture.Call(f.View, item[0] + "_LinkClicked", link, new NavBarLinkEventArgs(null));
                    ViewFixture.Pump(100);
                    Assert.Equal(item[0], GlobalData.curItemID.ToString());
                    // Only one screen may be in the panel at a time: opening the next entry must
                    // replace the previous screen.
                    Assert.Equal(1, pnlTrade.Controls.Count);
                    Assert.Equal(item[1], pnlTrade.Controls[0].GetType().Name);
                }
            }
        }

        /// <summary>The soft keyboard of the lock panel is as large as its 13 x 5 keys of 30 px, and its keys unlock.</summary>
        [Fact]
        public void SoftKeyboardShowsWholeAndItsKeysUnlock()
        {
            using (ViewFixture f = new ViewFixture())
            {
                f.Login("10001", "123456");
                ViewFixture.Call(f.View, "btnLock_Click", null, EventArgs.Empty);
                ViewFixture.Call(f.View, "btnSoftKeyBoard_Click", null, EventArgs.Empty);
                Control keyboard = (Control)ViewFixture.Get(f.View, "hsPanel33");
                // Thirteen keys of 30 px across and five down need at least 390 by 150 px.
                Assert.True(keyboard.Width >= 13 * 30 && keyboard.Height >= 5 * 30, keyboard.Size.ToString());
                Control keys = (Control)ViewFixture.Get(f.View, "hsTableLayoutPanel7");
                // The keys are found by their text and typed in as the account's password, so the
                // unlock below succeeds only if each key reached the password input.
                foreach (char c in "123456")
                    ViewFixture.Call(f.View, "softKeyBoardInput", keys.Controls.Cast<Control>().First(k => k.Text == c.ToString()));
                ViewFixture.CallWithoutQuote(f.View, "btnLogin_Click", null, EventArgs.Empty);
                Assert.False((bool)ViewFixture.Get(f.View, "isLock"));
            }
        }

        [Fact]
        public void HotkeysWorkFromTheCodeBoxAndTheRevokeGrid()
        {
            using (ViewFixture f = new ViewFixture())
            {
                f.Login("10001", "123456");
                // the keys of 系统设置's 快捷键 (view_KeyDown), pressed in a control of the view
                Keys sell = tradeBizUnity.Pdic[tradeBizUnity.columnName3], hold = tradeBizUnity.Pdic[tradeBizUnity.columnName7];
                Func<Control> codeBox = () => f.UcTrade.PanelBuy.TextBoxStockCodeBuy;
                // The last control the tree yields for the revoke grid stands in for the control
                // that has focus in that grid.
                Func<Control> revokeGrid = () => ViewFixture.Tree(f.UcTrade.UcRevoke1.DgvRevokeDeal).Last();
                foreach (Tuple<string, Func<Control>> at in new[] { Tuple.Create("btnLeftBuy", codeBox), Tuple.Create("btnLeftCancle", revokeGrid) })
                {
                    foreach (Tuple<Keys, string> key in new[] { Tuple.Create(sell, "btnLeftSell"), Tuple.Create(hold, "btnLeftHold") })
                    {
                        // The starting screen is opened again before each key, so every key is
                        // checked from the same place and curItemID starts from that screen.
                        ViewFixture.CallWithoutQuote(f.View, at.Item1 + "_LinkClicked", ViewFixture.Get(f.View, at.Item1), new NavBarLinkEventArgs(null));
                        // A key-down with the key code in wParam, passed to ProcessKeyMessage as a
                        // real press would be, so the view's hotkey handling must catch it from
                        // inside a child control.
                        Message m = Message.Create(at.Item2().Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)(int)key.Item1, IntPtr.Zero);
                        ViewFixture.CallWithoutQuote(at.Item2(), "ProcessKeyMessage", m);
                        Assert.Equal(key.Item2, GlobalData.curItemID.ToString());
                    }
                }
            }
        }

        [Fact]
        public void LockAndUnlockWithThePassword()
        {
            using (ViewFixture f = new ViewFixture())
            {
                f.Login("10001", "123456");
                Control lockPanel = (Control)ViewFixture.Get(f.View, "hsPanel12");
                Control tradePanel = (Control)ViewFixture.Get(f.View, "hsPanel5");
                ViewFixture.Call(f.View, "btnLock_Click", null, EventArgs.Empty);
                Assert.True((bool)ViewFixture.Get(f.View, "isLock"));
                // After locking, the trade panel must not be showing without the lock panel over
                // it.
                Assert.False(tradePanel.Visible && !lockPanel.Visible);

                Control password = (Control)ViewFixture.Get(f.View, "tbPassword");
                Control info = (Control)ViewFixture.Get(f.View, "hsLabel40");
                password.Text = "999999";
                ViewFixture.Call(f.View, "btnLogin_Click", null, EventArgs.Empty);
                Assert.True((bool)ViewFixture.Get(f.View, "isLock"));
                // A wrong password keeps the lock and shows the wrong-password text in the label.
                Assert.Contains("密码错误", info.Text);

                password.Text = "123456";
                ViewFixture.CallWithoutQuote(f.View, "btnLogin_Click", null, EventArgs.Empty);
                Assert.False((bool)ViewFixture.Get(f.View, "isLock"));
                // A correct unlock resets the failed-try count raised by the wrong password before
                // it.
                Assert.Equal(0, GlobalData.loginClickCount);
            }
        }

        /// <summary>Notes whether a thread other than the UI thread that looks up a held code is a background one.</summary>
        sealed class LoopThreadComparer : System.Collections.Generic.IEqualityComparer<string>
        {
            /// <summary>
            /// Set when the comparer is made on the test's thread, which is the thread that owns
            /// the view.
            /// </summary>
            readonly int ui = System.Threading.Thread.CurrentThread.ManagedThreadId;
            public bool? Background;
            public bool Equals(string a, string b) { return a == b; }
            public int GetHashCode(string code)
            {
                // The dictionary hashes the key on each lookup, so a lookup from any other thread
                // records whether that thread is a background one.
                if (System.Threading.Thread.CurrentThread.ManagedThreadId != ui)
                    Background = System.Threading.Thread.CurrentThread.IsBackground;
                return code.GetHashCode();
            }
        }

        [Fact]
        public void TheHoldingsQuoteLoopRunsInTheBackground_AndChangesTheHeldRowOnTheUIThread()
        {
            using (ViewFixture f = new ViewFixture())
            {
                // the loop (started once at the view's first load) prices a held row from a queued quote
                System.Data.DataTable held = new System.Data.DataTable();
                // The held row prices at 1; the queued quote of 2 changes it, which raises
                // ColumnChanging.
                held.Columns.Add("last_price", typeof(decimal));
                held.Rows.Add(1m);
                int? changedOn = null;
                held.ColumnChanging += (s, e) => changedOn = System.Threading.Thread.CurrentThread.ManagedThreadId;
                LoopThreadComparer loop = new LoopThreadComparer();
                // The view's holdings table, its code-to-row map (600001 to row 0) and its quote
                // queue are replaced, so the loop prices only this row.
                ViewFixture.Set(f.View, "dataT", held);
                ViewFixture.Set(f.View, "DictionaryHold", new System.Collections.Generic.Dictionary<string, int>(loop) { { "600001", 0 } });
                ((System.Collections.Generic.Queue<QuoteData>)ViewFixture.Get(f.View, "queue")).Enqueue(new QuoteData { StockID = "600001", last = 2m });
                // Called directly because the fixture never runs OnLoad, which would otherwise
                // start the loop.
                ViewFixture.Call(f.View, "dealHoldTable");
                // Messages are pumped while waiting, so a change that is marshalled to the UI
                // thread can run.
                Assert.True(ViewFixture.PumpUntil(() => changedOn != null));
                // a foreground thread would keep the process running after 退出 closes the window
                Assert.True(loop.Background.Value);
                // the row may be bound to a holdings grid, which paints and sorts it on the UI thread
                Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, changedOn.Value);
            }
        }

        [Fact]
        public void BackWhileTheTradeDetailPopUpIsOpen_ClosesIt_AndKeepsBackForTheNextPress()
        {
            using (ViewFixture f = new ViewFixture())
            {
                // one history entry (a time chart), and the trade-detail pop-up open over it
                ViewFixture.Call(f.View, "AddHisBack", "Time", "600001");
                Control back = (Control)ViewFixture.Get(ViewFixture.Get(f.View, "ucMenu1"), "btnBackCD");
                // Marks the trade-detail pop-up as open; it is reset in finally because the static
                // would otherwise carry over into the next test.
                GlobalData.isShowFenBi = true;
                try
                {
                    // this press only closes the pop-up: the entry stays for the next press
                    ViewFixture.Call(f.View, "hsPictureBoxBack_Click", null, EventArgs.Empty);
                    // The single history entry is still there and Back stays enabled, so the next
                    // press can go back.
                    Assert.Single((System.Collections.IList)ViewFixture.Get(f.View, "historyBackList"));
                    Assert.True(back.Enabled);
                }
                finally { GlobalData.isShowFenBi = false; }
            }
        }

        [Fact]
        public void LockoutEndsOverAnHourAfterItStarted()
        {
            using (ViewFixture f = new ViewFixture())
            {
                f.Login("10001", "123456");
                ViewFixture.Call(f.View, "btnLock_Click", null, EventArgs.Empty);
                // five wrong passwords locked the button 65 minutes ago (the wait is tradeSystemPara.unLockTime, 30)
                GlobalData.loginClickCount = 6;
                GlobalData.loginBtnLockStartTime = DateTime.Now.AddMinutes(-65);
                ((Control)ViewFixture.Get(f.View, "tbPassword")).Text = "123456";
                ViewFixture.CallWithoutQuote(f.View, "btnLogin_Click", null, EventArgs.Empty);
                Assert.False((bool)ViewFixture.Get(f.View, "isLock"));
            }
        }
    }
}
