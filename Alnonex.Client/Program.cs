/*
 * Startup sequence: load the system config, open the quote session and wait for it, run the update
 * check on a second session, then build the trade data factory and the communication service and
 * show the main window until it closes. The steps share state through GlobalData, so their order
 * matters. StartQuote assigns GlobalData.H5 before the factory and the main form read it. The main
 * form receives its services as type/instance pairs. The factory is disposed only after
 * Application.Run returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AddIns_Global_View;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using Alnonex.H5.SDKAdapter;

namespace Alnonex.Client
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：读取 config.xml，建立通信 (T2 交易、H5 行情)，检查自动更新，打开主窗口。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // These two calls must come before any window is created, because WinForms rejects
            // SetCompatibleTextRenderingDefault once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 菜单、工具条的单击中未捕获的异常 (如 Help\*.chm 不存在) 只提示，程序继续运行。
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, Alnonex.Framework.Entity.ProductInfo.PRODUCT_NAME);

            tradeBizUnity.initSystemConfig();
            StartQuote();
            CheckUpdate();

            // The factory reads T2Config.ini from the executable's directory, not the working
            // directory.
            DBFactory factory = new DBFactory(Path.Combine(Application.StartupPath, "T2Config.ini"));
            factory.H5Adapter = GlobalData.H5;
            GlobalData.T2 = factory.GetT2Data();
            ICommunication communication = new CommunicationService(factory);

            // 读取 Style.xml 中选定的皮肤，作为当前主题 (BaseTheme.Theme)。
            new ControlTheme().Initialize();
            // 插件的 [Dependency] Theme 得到一份副本：插件换皮肤时把配色复制进它，不能改动 Dics 中的主题。
            ControlTheme theme = BaseTheme.Theme == null ? null : BaseTheme.Theme.Clone() as ControlTheme;
            // Services are keyed by type. The ControlTheme entry is null when no theme was loaded.
            MainForm form = new MainForm(new[]
            {
                new KeyValuePair<Type, object>(typeof(ICommunication), communication),
                new KeyValuePair<Type, object>(typeof(ControlTheme), theme),
                new KeyValuePair<Type, object>(typeof(IH5Adapter), GlobalData.H5),
            });
            // 交易登录设置身份后，重建菜单栏的“用户”项以显示它。
            factory.IdentityChanged += (s, e) => form.ReloadToolStripItem("UserInfo");
            Application.Run(form);
            factory.Dispose();
        }

        /// <summary>
        /// 按 config.xml 的行情服务器列表建立 H5 会话，登录后载入代码表并订阅自选股。
        /// </summary>
        private static void StartQuote()
        {
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(Application.StartupPath, "config.xml"));
            // quoteServer is a comma-separated list of host:port entries. For example, "q1:8001,
            // q2:8002" trims and splits into ipList [q1, q2] and portList [8001, 8002]. An entry
            // without ':' throws IndexOutOfRangeException, and a port above 65535 throws
            // OverflowException. The lists are appended to, never cleared.
            foreach (string address in config.SelectSingleNode("config/quoteServer").InnerText.Split(','))
            {
                string[] ipPort = address.Trim().Split(':');
                GlobalData.ipList.Add(ipPort[0]);
                GlobalData.portList.Add(Convert.ToUInt16(ipPort[1]));
            }
            // This table pairs each market code string with the numeric MarketType value. Its
            // column names are used as they stand.
            GlobalData.maketTypeAndNub = new DataTable();
            GlobalData.maketTypeAndNub.Columns.Add("MaketTpye", typeof(string));
            GlobalData.maketTypeAndNub.Columns.Add("MarketNub", typeof(int));
            GlobalData.maketTypeAndNub.Rows.Add("XSHG", (int)MarketType.MARKET_SHSE);
            GlobalData.maketTypeAndNub.Rows.Add("XSHE", (int)MarketType.MARKET_SZSE);
            GlobalData.marketTypes.Add((int)MarketType.MARKET_SHSE);
            GlobalData.marketTypes.Add((int)MarketType.MARKET_SZSE);
            GlobalData.MarketType = "XSHG";

            H5Session session = new H5Session();
            // All handlers are attached before AsyncConnect, so no early callback is lost.
            session.OnConnectEvent += SdkCallback.session_OnConnectEvent;
            session.OnStartEvent += SdkCallback.session_OnStartEvent;
            session.OnSdkLoginEvent += SdkCallback.session_OnSdkLoginEvent;
            session.OnErrorEvent += SdkCallback.session_OnErrorEvent;
            session.OnCoreEvent += SdkCallback.session_OnCoreEvent;
            session.OnCloseEvent += SdkCallback.session_OnCloseEvent;
            session.OnReceivedEvent += SdkCallback.session_OnReceivedEvent;
            SdkCallback.loginAnsinfoEvent += GlobalData.WriteLogToFile;
            GlobalData.session = session;
            GlobalData.H5 = new H5Adapter(session);
            // Only the first configured server is used. Any others stay in the lists.
            session.AsyncConnect(GlobalData.ipList[0], GlobalData.portList[0]);
            // This blocks the startup thread for up to 15 s until SdkCallback.connectedEvent is
            // signalled. On timeout, isQuoteConnect is left unchanged, no code table is loaded,
            // and startup continues.
            if (SdkCallback.connectedEvent.WaitOne(15000))
            {
                GlobalData.isQuoteConnect = true;
                // The code table is loaded before the subscription.
                GlobalData.insertStockInit(GlobalData.getStockInitInformationList(GlobalData.marketTypes));
                GlobalData.subscribeCodes(GlobalData.GetOptionStocklist());
            }
        }

        /// <summary>
        /// 从升级服务器下载版本文件，有新版本时按 AutoUpdate 的流程更新。
        /// </summary>
        private static void CheckUpdate()
        {
            // “立即更新”安装整个 UpdateTemp，每次检查从空目录开始，上次运行中断 (如强制更新时“取消”) 的下载不会被安装
            if (Directory.Exists(UpdateData.TEMP_PATH)) Directory.Delete(UpdateData.TEMP_PATH, true);
            // The update check uses its own session, separate from the quote session. Only the
            // start and receive events are hooked.
            H5Session update = new H5Session();
            ManualResetEvent updateReady = new ManualResetEvent(false);
            // The start callback signals a local event. This wait does not depend on
            // SdkCallback.connectedEvent.
            update.OnStartEvent += s => updateReady.Set();
            update.OnReceivedEvent += SdkCallback.session_OnReceivedEventUpDate;
            GlobalData.updateSession = update;
            update.AsyncConnect(GlobalData.updateIP, GlobalData.updatePort);
            // && short-circuits: the version file is requested only if the session started within
            // 15 s. Update runs only when DownloadFile returns true.
            if (updateReady.WaitOne(15000)
                && GlobalData.DownloadFile(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, GlobalData.UpdatePath + "/Versioninfo.xml"))
            {
                AutoUpdate autoUpdate = new AutoUpdate();
                // A false result leads to fetching the file list and updating. A true result ends
                // the check.
                if (!autoUpdate.JudgeVersion())
                {
                    // 新版本的文件清单 (AutoUpdate.GetFilelist 读 UpdateTemp/AutoUpdate.xml)
                    GlobalData.DownloadFile(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, GlobalData.UpdatePath + "/" + UpdateData.UPDATE_ATTOPUDATE);
                    // GetContent runs after the list download and before StartUpdate.
                    autoUpdate.GetContent();
                    autoUpdate.StartUpdate();
                }
            }
        }
    }
}
