using System;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.Communication;

namespace Trade.View.Tests
{
    /// <summary>
    /// The trading view (aView) in a form, with the stand-in trade server started in-process on a
    /// free port and GlobalData.T2 connected to it. No one is logged in until Login is called.
    /// </summary>
    public sealed class ViewFixture : Trade.Tests.TradeHarness
    {
        public ViewFixture()
        {
            GlobalData.account = "";
            GlobalData.password = "";
            GlobalData.loginClickCount = 0;
            InitConfig();
            MakeView();
            // the handle without showing the form: OnLoad (quote, timers) does not run
            IntPtr handle = View.Handle;
            Pump(100);
        }

        /// <summary>The login dialog's button with the given account and password; returns the dialog.</summary>
        public ReFormLogin LoginDialog(string account, string password)
        {
            ReFormLogin login = new ReFormLogin(T2);
            ((Control)Get(login, "tbAccount")).Text = account;
            ((Control)Get(login, "tbPassword")).Text = password;
            Call(login, "hsButton1_Click", login.hsButton1, EventArgs.Empty);
            return login;
        }

        /// <summary>Logs in through the dialog, then what btnManyLoginAccount_Click does after OK.</summary>
        public void Login(string account, string password)
        {
            ReFormLogin login = LoginDialog(account, password);
            DialogResult result = login.DialogResult;
            IT2DataHandler t2 = login.t2;
            login.Dispose();
            if (result != DialogResult.OK) throw new InvalidOperationException("login refused");
            OpenTrade(t2, true);
            Pump(300);
        }

        public UCTrade UcTrade { get { return (UCTrade)Get(View, "ucTrade1"); } }

        public override void Dispose()
        {
            base.Dispose();
            GlobalData.account = "";
            GlobalData.password = "";
        }
    }
}
