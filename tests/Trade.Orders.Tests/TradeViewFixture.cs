using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIns;

namespace Trade.Orders.Tests
{
    /// <summary>
    /// The trading view (aView) in a form, logged in as 10001 against the stand-in trade server
    /// started in-process on a free port. Login goes through ReFormLogin's login and then the
    /// steps aView runs after the login dialog closes with OK (btnManyLoginAccount_Click).
    /// </summary>
    public sealed class TradeViewFixture : Trade.Tests.TradeHarness
    {
        /// <summary>Texts of the dialogs (message boxes) that opened during the test and were closed by the watchdog.</summary>
        public readonly List<string> Dialogs = new List<string>();
        readonly Timer watchdog = new Timer();

        public TradeViewFixture()
        {
            MakeView();
            // The form is shown as a later load of the view: the first load is the program's
            // start-up (quote session, announcements, clock), which the test does not have.
            GlobalData.aViewInitCount = Math.Max(GlobalData.aViewInitCount, 1);
            GlobalData.account = "";
            Host.Show();
            // No dialog may stay open: any form other than the host that shows up (a message box's
            // own modal loop still runs this timer) is noted and closed.
            watchdog.Interval = 200;
            watchdog.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form == Host || !form.Visible) continue;
                    FieldInfo msgField = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Dialogs.Add(form.Text + ": " + (msgField != null ? msgField.GetValue(form) + " " : "")
                        + string.Concat(Tree(form).Skip(1).Where(c => !string.IsNullOrEmpty(c.Text)).Select(c => c.Text + " ")));
                    if (msgField != null) FileToOpen = null; // the file was refused: the file dialog is closed next
                    List<Button> buttons = Tree(form).OfType<Button>().ToList();
                    // a file dialog gets the file the test chose, as a user would type it
                    ComboBox name = Tree(form).Skip(1).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
                    Button open = buttons.FirstOrDefault(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "").StartsWith("打开"));
                    if (FileToOpen != null && name != null && open != null)
                    {
                        name.Text = FileToOpen;
                        // clicked after this tick, so that a message box the dialog shows is noted and closed here
                        form.BeginInvoke(new MethodInvoker(open.PerformClick));
                        continue;
                    }
                    // a question is answered the way a user placing the order would: yes
                    Button yes = buttons.FirstOrDefault(b => b.Text == "Yes" || b.Text == "是" || b.Text.StartsWith("是("));
                    if (yes != null) yes.PerformClick();
                    else form.Close();
                }
            };
            watchdog.Start();

            Pump(100);
            SignIn("10001", "123456");
            OpenTrade(T2, false);
            // The account combo's DataSource is not set here: doing so empties GlobalData.account
            // (cmbManyLoginAccount_ValueChanged reads "" from the selected row; see the report).
            // confirmations off (a setting of the trading view), so orders and cancels go straight out
            tradeSystemPara.isCancleTip = false;
            tradeSystemPara.isOperationTip = false;
            // the status-bar trade state that OnLoad would set (the history queries read it)
            ToolStripItem state = (ToolStripItem)Get(View, "toolStripLabel10");
            if (state.Text == null) state.Text = "";
            Pump(500);
        }

        /// <summary>File name the watchdog enters into an open-file dialog.</summary>
        public string FileToOpen;

        /// <summary>Places an order straight at the server (619003), for the screens to find.</summary>
        public string Place(string account, string password, string code, decimal amount, decimal price, string prop)
        {
            return Convert.ToString(Ask(619003, account, password, account, "otc_code", code, "entrust_amount", amount,
                "entrust_price", price, "otc_prop", prop, "otcexch_type", "1").Rows[0]["entrust_no"]);
        }

        public object UcTrade { get { return Get(View, "ucTrade1"); } }

        /// <summary>A query straight to the server (for checking what the screens show).</summary>
        public DataTable Query(int fn) { return Ask(fn, "10001", "123456", "10001"); }

        /// <summary>Rows a grid control shows (its DataSource as a DataTable).</summary>
        public static DataTable GridTable(object gridControl)
        {
            object ds = gridControl.GetType().GetProperty("DataSource").GetValue(gridControl, null);
            if (ds is DataTable) return (DataTable)ds;
            if (ds is DataView) return ((DataView)ds).ToTable();
            if (ds is BindingSource && ((BindingSource)ds).DataSource is DataTable) return (DataTable)((BindingSource)ds).DataSource;
            return null;
        }

        public override void Dispose()
        {
            watchdog.Stop();
            base.Dispose();
        }
    }
}
