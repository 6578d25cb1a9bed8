// What the start program (Alnonex.Client/Program.cs, StartQuote and CheckUpdate) does to set up AddIns_Global_View's
// GlobalData for quotes: the quote server list, the market table, the H5 session with SdkCallback's
// handlers, the product list, IH5Adapter, and the update session. Not called from the Client: StartQuote
// is private, reads config.xml beside Application.StartupPath (the test runner's folder here) instead of
// taking the test server's free port, and also subscribes the watch list; CheckUpdate goes on to install
// a due update. A reference to the Client exe would also bring in its UI frame, quote and control stubs.
using System;
using System.Data;
using System.Threading;
using Alnonex.Framework.Communication;
using Alnonex.H5.SDKAdapter;

namespace AddIns_Global_View.Tests
{
    internal static class QuoteStart
    {
        /// <param name="quoteServer">config.xml &lt;quoteServer&gt;: ip:port[,ip:port...]</param>
        public static bool Run(string quoteServer)
        {
            foreach (string address in quoteServer.Split(','))
            {
                string[] ipPort = address.Trim().Split(':');
                GlobalData.ipList.Add(ipPort[0]);
                GlobalData.portList.Add(Convert.ToUInt16(ipPort[1]));
            }
            // market number <-> exchange code (the numbers of Communication's MarketType, as IH5Adapter uses them)
            GlobalData.maketTypeAndNub = new DataTable();
            GlobalData.maketTypeAndNub.Columns.Add("MaketTpye", typeof(string));
            GlobalData.maketTypeAndNub.Columns.Add("MarketNub", typeof(int));
            GlobalData.maketTypeAndNub.Rows.Add("XSHG", (int)MarketType.MARKET_SHSE);
            GlobalData.maketTypeAndNub.Rows.Add("XSHE", (int)MarketType.MARKET_SZSE);
            GlobalData.marketTypes.Add((int)MarketType.MARKET_SHSE);
            GlobalData.marketTypes.Add((int)MarketType.MARKET_SZSE);
            GlobalData.MarketType = "XSHG";

            H5Session session = new H5Session();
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
            session.AsyncConnect(GlobalData.ipList[0], GlobalData.portList[0]);
            if (!SdkCallback.connectedEvent.WaitOne(15000))
                return false;
            GlobalData.insertStockInit(GlobalData.getStockInitInformationList(GlobalData.marketTypes));

            // file downloads (auto-update) go through their own session, to config.xml <updateAddress>
            H5Session update = new H5Session();
            ManualResetEvent updateReady = new ManualResetEvent(false);
            update.OnStartEvent += s => updateReady.Set();
            update.OnReceivedEvent += SdkCallback.session_OnReceivedEventUpDate;
            GlobalData.updateSession = update;
            update.AsyncConnect(GlobalData.updateIP, GlobalData.updatePort);
            return updateReady.WaitOne(15000);
        }

        /// <summary>Auto-update: fetch the server's Versioninfo.xml to ./UpdateTemp and compare.</summary>
        public static bool UpdateDue()
        {
            if (!GlobalData.DownloadFile(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, GlobalData.UpdatePath + "/Versioninfo.xml"))
                return false;
            AutoUpdate update = new AutoUpdate();
            return !update.JudgeVersion();
        }
    }
}
