using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.Communication;
using T2Server;

namespace Trade.Orders.Tests
{
    /// <summary>
    /// The trading view (aView) in a form, logged in as 10001 against the stand-in trade server
    /// started in-process on a free port. Login goes through ReFormLogin's login and then the
    /// steps aView runs after the login dialog closes with OK (btnManyLoginAccount_Click).
    /// </summary>
    public sealed class TradeViewFixture : IDisposable
    {
        public readonly TradeServer Server;
        public readonly T2DataHandler T2;
        public readonly Form Host;
        public readonly aView View;
        /// <summary>Texts of the dialogs (message boxes) that opened during the test and were closed by the watchdog.</summary>
        public readonly System.Collections.Generic.List<string> Dialogs = new System.Collections.Generic.List<string>();
        readonly System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer();
        readonly string configFile;

        public TradeViewFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Server = new TradeServer(new TradeEngine(Table.LoadAll(Path.Combine(dir, "seed.txt"))));
            Server.Start("127.0.0.1", 0);
            configFile = Path.Combine(Path.GetTempPath(), "t2orders_" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(configFile, "[t2sdk]\nservers=" + Server.Address + "\nconnect_timeout=2000\nclient_name=test\n");
            T2 = new T2DataHandler(configFile);
            T2.Connect();
            GlobalData.T2 = T2;

            Host = new Form();
            Host.Size = new System.Drawing.Size(1280, 800);
            View = new aView();
            View.Dock = DockStyle.Fill;
            Host.Controls.Add(View);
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
                foreach (Form form in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (form == Host || !form.Visible) continue;
                    System.Reflection.FieldInfo msgField = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Dialogs.Add(form.Text + ": " + (msgField != null ? msgField.GetValue(form) + " " : "") + Texts(form));
                    // a file dialog gets the file the test chose, as a user would type it
                    ComboBox name = Controls(form).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
                    Button open = Buttons(form).FirstOrDefault(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "").StartsWith("打开"));
                    if (FileToOpen != null && name != null && open != null)
                    {
                        name.Text = FileToOpen;
                        open.PerformClick();
                        continue;
                    }
                    // a question is answered the way a user placing the order would: yes
                    Button yes = Buttons(form).FirstOrDefault(b => b.Text == "Yes" || b.Text == "是" || b.Text.StartsWith("是("));
                    if (yes != null) yes.PerformClick();
                    else form.Close();
                }
            };
            watchdog.Start();

            Pump(100);
            Login("10001", "123456");
        }

        void Login(string account, string password)
        {
            ReFormLogin login = new ReFormLogin(T2);
            string error = (string)Call(login, "login", account, password);
            login.Dispose();
            if (error != null) throw new InvalidOperationException("login: " + error);

            // what btnManyLoginAccount_Click does once the dialog says OK
            Set(View, "T2", T2);
            Call(View, "loadLayoutFromFile", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "ColumnLayout.xml"));
            Call(View, "initTradeDelegate");
            object ucTrade = Get(View, "ucTrade1");
            // The account combo's DataSource is not set here: doing so empties GlobalData.account
            // (cmbManyLoginAccount_ValueChanged reads "" from the selected row; see the report).
            Call(View, "initImage");
            Call(View, "initTrade");
            // showTradePanel opens the trade area and then asks the quote session (H5, not started
            // here) for the selected code's quote, which fails without one; the area is open by then.
            try { Call(View, "showTradePanel"); }
            catch (Exception e) { if (!e.ToString().Contains("AsyngetQuoteInfo")) throw; }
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

        static System.Collections.Generic.IEnumerable<Control> Controls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Controls(child)) yield return d;
            }
        }

        static System.Collections.Generic.IEnumerable<Button> Buttons(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is Button) yield return (Button)child;
                foreach (Button b in Buttons(child)) yield return b;
            }
        }

        static string Texts(Control c)
        {
            string t = "";
            foreach (Control child in c.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text)) t += child.Text + " ";
                t += Texts(child);
            }
            return t;
        }

        /// <summary>Places an order straight at the server (619003), for the screens to find.</summary>
        public string Place(string account, string password, string code, decimal amount, decimal price, string prop)
        {
            IT2ESBMessage msg = T2.GetT2Esbmsg(0, 619003);
            msg.SystemNo = 2;
            try
            {
                DataTable dt = T2.GetDataTable(msg,
                    new System.Collections.Generic.List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "otc_code", "entrust_amount", "entrust_price", "otc_prop", "otcexch_type", "op_entrust_way", "op_station" },
                    new System.Collections.Generic.List<object> { account, password, account, 11, "11", code, amount, price, prop, "1", "7", "test" }, 5000);
                return Convert.ToString(dt.Rows[0]["entrust_no"]);
            }
            finally { T2.ReleaseT2Esbmsg(msg); }
        }

        public object UcTrade { get { return Get(View, "ucTrade1"); } }

        /// <summary>Runs the message loop (BeginInvoke'd replies) for the given time.</summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps until the condition holds or the time is up.</summary>
        public static bool PumpUntil(Func<bool> cond, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                try { if (cond()) return true; } catch (Exception) { }
                Thread.Sleep(20);
            }
            return cond();
        }

        /// <summary>A query straight to the server (for checking what the screens show).</summary>
        public DataTable Query(int fn)
        {
            IT2ESBMessage msg = T2.GetT2Esbmsg(0, fn);
            msg.SystemNo = 2;
            try
            {
                return T2.GetDataTable(msg,
                    new System.Collections.Generic.List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "op_station" },
                    new System.Collections.Generic.List<object> { "10001", "123456", "10001", 11, "11", "7", "test" }, 5000);
            }
            finally { T2.ReleaseT2Esbmsg(msg); }
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        public static object Call(object o, string name, params object[] args)
        {
            foreach (MethodInfo m in o.GetType().GetMethods(All))
            {
                if (m.Name == name && m.GetParameters().Length == args.Length)
                {
                    try { return m.Invoke(o, args); }
                    catch (TargetInvocationException e) { throw new Exception(name + ": " + e.InnerException, e.InnerException); }
                }
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null) return p.GetValue(o, null);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Prop(object o, string name) { return Get(o, name); }

        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(o, value); return; }
                PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null) { p.SetValue(o, value, null); return; }
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>Rows a grid control shows (its DataSource as a DataTable).</summary>
        public static DataTable GridTable(object gridControl)
        {
            object ds = gridControl.GetType().GetProperty("DataSource").GetValue(gridControl, null);
            if (ds is DataTable) return (DataTable)ds;
            if (ds is DataView) return ((DataView)ds).ToTable();
            if (ds is BindingSource && ((BindingSource)ds).DataSource is DataTable) return (DataTable)((BindingSource)ds).DataSource;
            return null;
        }

        public void Dispose()
        {
            watchdog.Stop();
            try { Host.Close(); Host.Dispose(); } catch (Exception) { }
            T2.Dispose();
            Server.Dispose();
            File.Delete(configFile);
        }
    }
}
