using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.Communication;
using T2Server;

namespace Trade.View.Tests
{
    /// <summary>
    /// The trading view (aView) in a form, with the stand-in trade server started in-process on a
    /// free port and GlobalData.T2 connected to it. No one is logged in until Login is called.
    /// </summary>
    public sealed class ViewFixture : IDisposable
    {
        public readonly TradeServer Server;
        public readonly T2DataHandler T2;
        public readonly Form Host;
        public readonly aView View;
        readonly string configFile;

        public ViewFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Server = new TradeServer(new TradeEngine(Table.LoadAll(Path.Combine(dir, "seed.txt"))));
            Server.Start("127.0.0.1", 0);
            configFile = Path.Combine(Path.GetTempPath(), "t2view_" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(configFile, "[t2sdk]\nservers=" + Server.Address + "\nconnect_timeout=2000\nclient_name=test\n");
            T2 = new T2DataHandler(configFile);
            T2.Connect();
            GlobalData.T2 = T2;
            GlobalData.account = "";
            GlobalData.password = "";
            GlobalData.loginClickCount = 0;
            tradeBizUnity.loginAccount = null;
            Directory.SetCurrentDirectory(dir);
            tradeBizUnity.rootDirectory = dir.TrimEnd('/', '\\');
            // as Program.Main does (config.xml beside the running exe, which is the runner here)
            if (!tradeBizUnity.initSystemConfig() && !GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopBuy"))
                typeof(tradeBizUnity).GetMethod("initTradeTopBtnText", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { "买入,卖出,撤单,持仓,订单,成交" });
            // what the view's first load does (OnLoad does not run here)
            if (!tradeBizUnity.getTradeKuaiJieXML()) tradeBizUnity.initDicTradeKuaiJie();

            Host = new Form();
            Host.Size = new System.Drawing.Size(1280, 800);
            View = new aView();
            View.Dock = DockStyle.Fill;
            Host.Controls.Add(View);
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
            Set(View, "T2", t2);
            Call(View, "loadLayoutFromFile", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "ColumnLayout.xml"));
            Call(View, "initTradeDelegate");
            object cmb = Get(UcTrade, "CmbManyLoginAccount");
            cmb.GetType().GetProperty("DataSource").SetValue(cmb, tradeBizUnity.getLoginAccountDT(), null);
            Call(View, "initImage");
            Call(View, "initTrade");
            CallWithoutQuote(View, "showTradePanel");
            Pump(300);
        }

        /// <summary>
        /// Calls a handler that ends with tradeSuc. There is no quote server here, so only that
        /// last quote fetch (GlobalData.AsyngetQuoteInfo) may fail; anything else is rethrown.
        /// </summary>
        public static void CallWithoutQuote(object o, string name, params object[] args)
        {
            try
            {
                Call(o, name, args);
            }
            catch (Exception e)
            {
                if (!e.ToString().Contains("AsyngetQuoteInfo")) throw;
            }
        }

        public UCTrade UcTrade { get { return (UCTrade)Get(View, "ucTrade1"); } }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(All | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                    {
                        try { return m.Invoke(o, args); }
                        catch (TargetInvocationException e) { throw new Exception(name + ": " + e.InnerException, e.InnerException); }
                    }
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

        public void Dispose()
        {
            try { Host.Close(); Host.Dispose(); } catch (Exception) { }
            T2.Dispose();
            Server.Dispose();
            File.Delete(configFile);
            GlobalData.account = "";
            GlobalData.password = "";
        }
    }
}
