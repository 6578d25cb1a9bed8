using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.Communication;
using AddIns_Global_View;
using T2Server;

// the trading view keeps its state in statics (GlobalData): one test at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Trade.Services.Tests
{
    /// <summary>
    /// The trading view on a form, logged in as 10001 against the stand-in trade server started
    /// in-process on a free port. Left-menu entries are opened through the view's own handlers;
    /// confirmation boxes that the screens raise are answered by <see cref="Answer"/>.
    /// </summary>
    public sealed class Harness : IDisposable
    {
        public readonly TradeServer Server;
        public readonly T2DataHandler T2;
        public readonly aView View;
        public readonly Form Host;
        readonly string configFile;
        /// <summary>Answer given to the next message boxes (Yes / OK).</summary>
        public DialogResult Answer = DialogResult.Yes;
        public readonly List<string> Boxes = new List<string>();
        /// <summary>Fills and submits a dialog form (not a message box) the test expects; without it the form is closed with OK.</summary>
        public Action<Form> OnDialog;
        // dialogs the program leaves undisposed after ShowDialog; disposed here, on the UI thread
        readonly List<Form> dialogs = new List<Form>();
        readonly System.Windows.Forms.Timer closer;

        public Harness()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Directory.SetCurrentDirectory(dir);
            // the program's settings files beside the program (the runner's StartupPath is elsewhere)
            tradeBizUnity.rootDirectory = dir.TrimEnd('/', '\\');
            // as Program.Main does; it reads config.xml beside the running exe, which under the test
            // runner is not this folder, so the part the trading view needs is done here alike
            if (!tradeBizUnity.initSystemConfig() && !GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopBuy"))
                typeof(tradeBizUnity).GetMethod("initTradeTopBtnText", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { "买入,卖出,撤单,持仓,订单,成交" });
            if (!tradeBizUnity.getTradeKuaiJieXML()) tradeBizUnity.initDicTradeKuaiJie();
            Server = new TradeServer(new TradeEngine(Table.LoadAll(Path.Combine(dir, "seed.txt"))));
            Server.Start("127.0.0.1", 0);
            configFile = Path.Combine(Path.GetTempPath(), "t2svc_" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(configFile, "[t2sdk]\nservers=" + Server.Address + "\nconnect_timeout=2000\nclient_name=test\n");
            T2 = new T2DataHandler(configFile);
            GlobalData.T2 = T2;

            // the program's own login (ReFormLogin.login: 331100 then 331150, fills GlobalData)
            ReFormLogin login = new ReFormLogin(T2);
            string err = (string)typeof(ReFormLogin).GetMethod("login", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(login, new object[] { "10001", "123456" });
            login.Dispose();
            if (err != null) throw new InvalidOperationException("login: " + err);

            closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) => CloseBoxes();
            closer.Start();

            Host = new Form { Width = 1280, Height = 800 };
            View = new aView();
            View.Dock = DockStyle.Fill;
            Host.Controls.Add(View);
            // the view's handle without OnLoad (its load wires the quote server and the main window,
            // which the program's start sets up); the services below need only T2 and GlobalData
            IntPtr handle = View.Handle;
            View.T2 = T2;
            // what the load does for a logged-in account: the grid column layout
            Call(View, "loadLayoutFromFile", Path.Combine(dir, "Resources", "ColumnLayout.xml"));
            // and the left menu from tradeFunctionSet.xml (also picks the bank transfer kind)
            Call(View, "visibleTradeFunc");
            Pump(300);
        }

        /// <summary>Closes message boxes that are open (they run a modal loop in which the timer still ticks).</summary>
        void CloseBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == Host || !f.Modal) continue;
                if (!f.GetType().Name.Contains("MessageBox") && OnDialog != null)
                {
                    Action<Form> fill = OnDialog;
                    OnDialog = null;
                    dialogs.Add(f);
                    Boxes.Add(f.GetType().Name);
                    // run outside this tick: the fill may raise a confirmation box of its own, which the
                    // timer answers on a later tick; a form left open is then cancelled
                    f.BeginInvoke(new Action(() =>
                    {
                        try { fill(f); }
                        finally { if (!f.IsDisposed && f.Visible) f.DialogResult = DialogResult.Cancel; }
                    }));
                    continue;
                }
                Boxes.Add(f.GetType().Name + ":" + string.Join(" ", AllText(f)));
                f.DialogResult = f.GetType().Name.Contains("MessageBox") ? Answer : DialogResult.OK;
            }
        }

        static IEnumerable<string> AllText(Control c)
        {
            if (!string.IsNullOrEmpty(c.Text)) yield return c.Text;
            foreach (Control k in c.Controls) foreach (string t in AllText(k)) yield return t;
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>Pumps until the condition holds or the time is up.</summary>
        public static bool PumpUntil(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { if (done()) return true; Application.DoEvents(); Thread.Sleep(10); }
            return done();
        }

        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (p != null) return p.GetValue(o, null);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static T Get<T>(object o, string name) { return (T)Get(o, name); }

        public static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try { return m.Invoke(o, args); }
                    catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                }
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        /// <summary>Opens a left-menu entry the way a click on it does.</summary>
        public void Menu(string item)
        {
            PrepareScreen(item);
            Call(View, item + "_LinkClicked", null, null);
            Pump(300);
        }

        /// <summary>
        /// Screens read Resources\ColumnLayout.xml beside the running program when they are made;
        /// under the test runner that is the runner's folder. So the screen of the entry is made
        /// first (UCTrade.AddControl makes each screen once) and its column layouts are read from
        /// this folder, as they are from the program's folder when it runs.
        /// </summary>
        void PrepareScreen(string item)
        {
            GlobalData.LeftBtnNameEnum id;
            if (!Enum.TryParse(item, out id)) return;
            GlobalData.LeftBtnNameEnum saved = GlobalData.curItemID;
            GlobalData.curItemID = id;
            object trade = Get(View, "ucTrade1");
            Call(trade, "AddControl", item);
            GlobalData.curItemID = saved;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "ColumnLayout.xml");
            foreach (FieldInfo f in trade.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                Control screen = f.GetValue(trade) as Control;
                if (screen == null) continue;
                foreach (FieldInfo lf in screen.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    if (lf.FieldType.Name != "MyColumnLayout") continue;   // internal to the trading add-in
                    object layout = lf.GetValue(screen);
                    if (layout != null && string.IsNullOrEmpty((string)Get(layout, "LayoutFileName")))
                    {
                        lf.FieldType.GetProperty("LayoutFileName", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(layout, file, null);
                        Call(layout, "loadLayout");
                    }
                }
            }
        }

        public object Screen(string field) { return Get(Get(View, "ucTrade1"), field); }

        /// <summary>A direct query of the stand-in server, for checking what the screens did.</summary>
        public DataTable Query(int fn, params object[] more)
        {
            List<string> names = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "op_station" };
            List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, "11", "7", "test" };
            for (int i = 0; i + 1 < more.Length; i += 2) { names.Add((string)more[i]); values.Add(more[i + 1]); }
            IT2ESBMessage msg = T2.GetT2Esbmsg(0, fn);
            msg.SystemNo = 2;
            try { return T2.GetDataTable(msg, names, values, 5000); }
            finally { T2.ReleaseT2Esbmsg(msg); }
        }

        public static decimal Dec(DataRow r, string c)
        {
            return decimal.Parse(Convert.ToString(r[c]), System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            closer.Stop();
            foreach (Form f in dialogs) if (!f.IsDisposed) f.Dispose();
            try { Host.Close(); Host.Dispose(); } catch (Exception) { }
            T2.Dispose();
            Server.Dispose();
            File.Delete(configFile);
        }
    }
}
