/*
 * Checks the password change screen and logging back in after logging out. Verify sends request
 * 331100 for account 10001 directly and returns the first reply row's error_no, or "none" for a
 * null or empty reply. A rejected password is expected to come back as a T2Exception rather than
 * as an error code. The change test relies on the seeded password 123456 for account 10001.
 */
using System;
using System.Data;
using AddIns_Global_View;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    public class PasswordTests
    {
        readonly ITestOutputHelper log;
        public PasswordTests(ITestOutputHelper log) { this.log = log; }

        static string Verify(Harness h, string password)
        {
            DataTable dt = h.Send(331100, "account_content", "10001", "password", password, "input_content", "1", "op_entrust_way", "7");
            return dt == null || dt.Rows.Count == 0 ? "none" : Convert.ToString(dt.Rows[0]["error_no"]);
        }

        [Fact]
        public void ChangePassword_TakesEffect()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftChangePassword");
                object uc = h.Screen("UcChangePassword1");
                // The new and confirm boxes get the same value; the change is made on password
                // type 2.
                Harness.Get<hsLabelComboBox>(uc, "cmbPasswordType").Value = "2";
                Harness.Get<hsLabelTextBox>(uc, "tbOldPassword").Value = "123456";
                Harness.Get<hsLabelTextBox>(uc, "tbNewPassword").Value = "112233";
                Harness.Get<hsLabelTextBox>(uc, "tbConfirmPassword").Value = "112233";
                Harness.Call(uc, "btnChangePasswordOK_Click", null, EventArgs.Empty);
                // A short fixed pump lets the reply's box appear and the fields clear before the
                // asserts.
                Harness.Pump(200);
                log.WriteLine(string.Join("\n", h.Boxes));
                Assert.Contains(h.Boxes, b => b.Contains("密码修改成功"));
                // The change must also update the process-wide GlobalData.password, not only the
                // server.
                Assert.Equal("112233", GlobalData.password);
                Assert.Equal("0", Verify(h, "112233"));
                // The old password must now be refused, and the refusal surfaces as an exception
                // from Send.
                Assert.Throws<T2Exception>(() => Verify(h, "123456"));
                // the fields are cleared after the reply
                Assert.Equal("", Harness.Get<hsLabelTextBox>(uc, "tbNewPassword").Value);
            }
        }

        [Fact]
        public void AfterLogOut_F11_LogsInAgain()
        {
            using (Harness h = new Harness())
            {
                Harness.Call(h, "OpenTrade", h.T2, true);   // what the login dialog's OK does in the view
                // 注销 of the last account closes the trade panel
                Harness.CallWithoutQuote(h.View, "btnDeleteAccount_Click", null, EventArgs.Empty);
                // An empty account is the state the F11 path checks for before it opens the login
                // dialog.
                Assert.Equal("", GlobalData.account);
                // F11 (quick buy, view_KeyDown) with no account opens the login dialog on the same connection
                h.OnDialog = f =>
                {
                    Harness.Get<System.Windows.Forms.Control>(f, "tbAccount").Text = "10002";
                    Harness.Get<System.Windows.Forms.Control>(f, "tbPassword").Text = "888888";
                    Harness.Call(f, "hsButton1_Click", null, EventArgs.Empty);
                };
                System.Windows.Forms.Control quotes = Harness.Get<System.Windows.Forms.Control>(h.View, "quotePanel1");
                // A raw key-down message for F11 is built on the quote panel's handle, which
                // creates the handle if needed, and fed to ProcessKeyMessage so it takes the
                // control's normal key path.
                System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(quotes.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)(int)System.Windows.Forms.Keys.F11, IntPtr.Zero);
                Harness.CallWithoutQuote(quotes, "ProcessKeyMessage", m);
                // The new login shows as GlobalData.account switching to 10002, the account typed
                // in the dialog.
                Assert.True(Harness.PumpUntil(() => GlobalData.account == "10002"), "not logged in again: " + string.Join(" | ", h.Boxes));
            }
        }
    }
}
