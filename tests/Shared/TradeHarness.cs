// Shared by Trade.Orders.Tests, Trade.Services.Tests and Trade.View.Tests (compiled into each):
// the stand-in trade server in-process, the trading view (aView) in a host form, and the
// reflection and message-pump helpers their tests use.
using System;
using System.Collections.Generic;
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

namespace Trade.Tests
{
    public abstract class TradeHarness : IDisposable
    {
        public readonly TradeServer Server;
        public readonly T2DataHandler T2;
        public Form Host { get; private set; }
        public aView View { get; private set; }
        protected static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>The grid column layouts beside the test (the program reads them beside itself).</summary>
        protected static readonly string LayoutFile = Path.Combine(Dir, "Resources", "ColumnLayout.xml");
        readonly string configFile;

        /// <summary>Starts the server on a free port with seed.txt and connects GlobalData.T2 to it.</summary>
        protected TradeHarness()
        {
            tradeBizUnity.loginAccount = null;   // the logged-in accounts of an earlier test
            Server = new TradeServer(new TradeEngine(Table.LoadAll(Path.Combine(Dir, "seed.txt"))));
            Server.Start("127.0.0.1", 0);
            configFile = Path.Combine(Path.GetTempPath(), "t2test_" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(configFile, "[t2sdk]\nservers=" + Server.Address + "\nconnect_timeout=2000\nclient_name=test\n");
            T2 = new T2DataHandler(configFile);
            GlobalData.T2 = T2;
        }

        /// <summary>
        /// As Program.Main does; it reads config.xml beside the running exe, which under the test
        /// runner is not this folder, so the part the trading view needs is done here alike; and
        /// what the view's first load does with the quick-trade settings (OnLoad does not run here).
        /// </summary>
        protected static void InitConfig()
        {
            Directory.SetCurrentDirectory(Dir);
            tradeBizUnity.rootDirectory = Dir.TrimEnd('/', '\\');
            if (!tradeBizUnity.initSystemConfig() && !GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopBuy"))
                typeof(tradeBizUnity).GetMethod("initTradeTopBtnText", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { "买入,卖出,撤单,持仓,订单,成交" });
            if (!tradeBizUnity.getTradeKuaiJieXML()) tradeBizUnity.initDicTradeKuaiJie();
        }

        /// <summary>The trading view docked in a 1280x800 host form (not shown).</summary>
        protected void MakeView()
        {
            Host = new Form { Size = new System.Drawing.Size(1280, 800) };
            View = new aView();
            View.Dock = DockStyle.Fill;
            Host.Controls.Add(View);
        }

        /// <summary>The program's own login (ReFormLogin.login: 331100 then 331150, fills GlobalData).</summary>
        protected void SignIn(string account, string password)
        {
            ReFormLogin login = new ReFormLogin(T2);
            string error = (string)Call(login, "login", account, password);
            login.Dispose();
            if (error != null) throw new InvalidOperationException("login: " + error);
        }

        /// <summary>What btnManyLoginAccount_Click does once the login dialog says OK.</summary>
        protected void OpenTrade(IT2DataHandler t2, bool accountList)
        {
            Set(View, "T2", t2);
            Call(View, "loadLayoutFromFile", LayoutFile);
            Call(View, "initTradeDelegate");
            if (accountList)
            {
                object cmb = Get(Get(View, "ucTrade1"), "CmbManyLoginAccount");
                cmb.GetType().GetProperty("DataSource").SetValue(cmb, tradeBizUnity.getLoginAccountDT(), null);
            }
            Call(View, "initImage");
            Call(View, "initTrade");
            CallWithoutQuote(View, "showTradePanel");
        }

        /// <summary>
        /// Calls a handler that ends with a quote fetch. There is no quote server here, so only that
        /// fetch (GlobalData.AsyngetQuoteInfo) may fail; anything else is rethrown.
        /// </summary>
        public static void CallWithoutQuote(object o, string name, params object[] args)
        {
            try { Call(o, name, args); }
            catch (Exception e) { if (!e.ToString().Contains("AsyngetQuoteInfo")) throw; }
        }

        /// <summary>A request straight to the server; pairs = name, value, name, value...</summary>
        public DataTable Send(int fn, params object[] pairs)
        {
            IT2ESBMessage msg = T2.GetT2Esbmsg(0, fn);
            msg.SystemNo = 2;
            try
            {
                return T2.GetDataTable(msg, pairs.Where((x, i) => i % 2 == 0).Cast<string>().ToList(),
                    pairs.Where((x, i) => i % 2 == 1).ToList(), 5000);
            }
            finally { T2.ReleaseT2Esbmsg(msg); }
        }

        /// <summary>A request as the given account, with the fields every such request carries.</summary>
        public DataTable Ask(int fn, string account, string password, string fundAccount, params object[] more)
        {
            return Send(fn, new object[] { "client_id", account, "password", password, "fund_account", fundAccount, "op_branch_no", 11,
                "branch_no", "11", "op_entrust_way", "7", "op_station", "test" }.Concat(more).ToArray());
        }

        /// <summary>The control and all below it, depth first.</summary>
        public static IEnumerable<Control> Tree(Control c)
        {
            yield return c;
            foreach (Control k in c.Controls) foreach (Control d in Tree(k)) yield return d;
        }

        /// <summary>Runs the message loop (BeginInvoke'd replies) for the given time.</summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>Pumps until the condition holds or the time is up.</summary>
        public static bool PumpUntil(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                try { if (done()) return true; } catch (Exception) { }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>Calls a (private) method; its exception is rethrown as it was.</summary>
        public static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(All).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try { return m.Invoke(o, args); }
                    catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                }
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null) return p.GetValue(o, null);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static T Get<T>(object o, string name) { return (T)Get(o, name); }

        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) { f.SetValue(o, value); return; }
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null) { p.SetValue(o, value, null); return; }
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public virtual void Dispose()
        {
            try { Host.Close(); Host.Dispose(); } catch (Exception) { }
            T2.Dispose();
            Server.Dispose();
            File.Delete(configFile);
        }
    }
}
