/*
 * Handles the H5 SDK session callbacks that run the quote connection: start, TCP connect, SDK
 * login, error, failover, close, received packets and wake-up. The handlers share state through
 * GlobalData, chiefly ConnectFlag, isReConnectSuc, loginIp/loginPort, ipList/portList and
 * websiteCount. They reach the views only through static events, several of which are raised
 * without a null check, so those need subscribers before the session starts.
 * session_OnConnectEvent records the peer, which the close and failover handlers skip when they
 * pick the next server and which wakeup_Change reconnects to. Received packets are routed by
 * function number to AnswerProcess or Subscribe, and a login answer releases the six wait handles.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alnonex.H5.SDK;
using static AddIns_Global_View.H5sdkLog;
using System.Threading;

namespace AddIns_Global_View
{
    /// <summary>
    /// Instance event type used by ReInitData.
    /// </summary>
    // public delegate void ReInitHandle();  (declared once, in basicClass.cs)
    
    public class SdkCallback
    {

        /// <summary>
        /// Each Set releases one waiting thread, or stays signalled until a thread waits, and then
        /// resets. Setting all six when a 1001 answer arrives lets a separate waiter on each handle
        /// resume.
        /// </summary>
        public static AutoResetEvent connectedEvent = new AutoResetEvent(false);
        public static AutoResetEvent connectedEvent1 = new AutoResetEvent(false);
        public static AutoResetEvent connectedEvent2 = new AutoResetEvent(false);
        public static AutoResetEvent connectedEvent3 = new AutoResetEvent(false);
        public static AutoResetEvent connectedEvent4 = new AutoResetEvent(false);
        public static AutoResetEvent connectedEvent5 = new AutoResetEvent(false);

        /// <summary>
        /// Incremented at the end of session_OnStartEvent. On the first start it is 0, so
        /// ConnectInitQuote is skipped; from the second start on, that event is raised.
        /// </summary>
        public static int conCount = 0; //连接次数，除第一次

        public event ReInitHandle ReInitData; 

        /// <summary>
        /// 刷新画面的请求
        /// </summary>
        public static event EventHandler CallInitEvent;
        /// <summary>
        /// CallInitEvent, CallTimeInitEvent, CallStockInfoInitEvent and CallKineInitEvent are
        /// raised without a null check and chosen by GlobalData.TimeKLineQuoteVisible, so whichever
        /// ones that value selects need a subscriber, or the call throws NullReferenceException.
        /// </summary>
        public static event EventHandler CallTimeInitEvent;
        public static event EventHandler CallStockInfoInitEvent;
        public static event EventHandler CallKineInitEvent;

        /// <summary>
        /// Raised with the string "Connect" or "UnConnect" as sender and null arguments, so
        /// listeners read the status from the sender.
        /// </summary>
        public static event EventHandler ConnectStatusChange;

        public static event EventHandler reInitQuoteInfo;

        public static event EventHandler CallCodeListEvent;

        /// <summary>
        /// Receives error text for display. It is invoked without a null check when login fails and
        /// in session_OnErrorEvent.
        /// </summary>
        public static event Action<string> loginAnsinfoEvent;
        public static event EventHandler ConnectInitQuote;
        /// <summary>
        /// 启动SDK（创建Session会话）成功
        /// </summary>
        /// <param name="session"></param>
        public static void session_OnStartEvent(Alnonex.H5.SDK.ISession session)
        {
            // Builds a login request with the user name and token tags, queues it with AsyncSend
            // and disposes it at once. Any answer carrying function 1001 is handled in
            // session_OnReceivedEvent.
            IHsCommMessage sendSdkProtMsg = session.CreateMessage((int)RequestNo.BIZ_H5PROTO,
                           (int)RequestNo.H5SDK_MSG_LOGIN, (int)RequestNo.REQUEST);

            sendSdkProtMsg.GetItem((int)RequestNo.H5SDK_TAG_USER_NAME).SetString("demo_user", 0);
            sendSdkProtMsg.GetItem((int)RequestNo.H5SDK_TAG_HQ_TOKEN).SetString("1", 0);
            session.AsyncSend(sendSdkProtMsg);

            sendSdkProtMsg.Dispose();


             GlobalData.isReConnectSuc = 1; //协议恢复连接数据的标识
             GlobalData.ConnectFlag = true; //初始化连接状态


             // LoginByUser runs after the asynchronous send. On error the text is mapped and
             // reported, but the method does not return, so the refresh check and the conCount
             // update below still run.
             ILoginAnsInfo loginAns = session.LoginByUser("userName", "token", null/*fsID*/);

             if (loginAns.HasError)
             {
                 //登录失败，处理错误信息 loginAns.Error
                 String error = loginAns.Error;
                 // Both checks are case-sensitive: a message exactly equal to "Session Full" and
                 // one containing lowercase "login" each get their own display text, and any other
                 // message passes through unchanged.
                 if (error.Equals("Session Full"))
                 {
                     error = "行情服务器人数已满";
                 }
                 if (error.Contains("login"))
                 {
                     error = "行情服务器登录超时";
                 }
                 loginAnsinfoEvent.Invoke(error);
                 GlobalData.isLoginSuc = false;
             }

             //暂时定为刷新行情数据的时间
             TimeSpan ts1 = DateTime.Now - GlobalData.lastDataReTime;
             // The log shows ts1.Hours, which is only the hour component, while the test uses the
             // total: a 25-hour gap logs 1 but counts as 25.
             GlobalData.WriteLogToWakeUp("最后一次请求时间" + GlobalData.lastDataReTime.ToString("HH:mm:ss") + " 时间数" + ts1.Hours);
             // Uses TimeSpan.TotalHours, so a gap of a day or more counts in full and triggers
             // the refresh.
             if (ts1.TotalHours >= GlobalData.initTime)
             {
                 GlobalData.WriteLogToWakeUp(DateTime.Now.ToString("HH:mm:ss") + "初始化请求 时间数" + ts1.Hours);
                 //插入市场列表
                 List<StockInitInformation> stockList = GlobalData.getStockInitInformationList(GlobalData.marketTypes);//获得市场列表
                 if (stockList.Count > 0)
                 {
                     GlobalData.insertStockInit(stockList);
                 }
                 // TimeKLineQuoteVisible picks the refresh. 0 raises CallInitEvent, 1 raises the
                 // time view plus stock info, and 2 raises the candle view plus stock info. Any
                 // other value raises none of them, though reInitQuoteInfo still fires.
                 if (GlobalData.TimeKLineQuoteVisible == 0)
                 {
                     CallInitEvent(null, null);
                 }
                 if (GlobalData.TimeKLineQuoteVisible == 1)
                 {
                     CallTimeInitEvent(null, null);
                     CallStockInfoInitEvent(null, null);
                 }
                 if (GlobalData.TimeKLineQuoteVisible == 2)
                 {
                     CallKineInitEvent(null, null);
                     CallStockInfoInitEvent(null, null);
                 }
                 if (reInitQuoteInfo != null)
                 {
                     reInitQuoteInfo(null, null);
                 }

                 // Stamped only after a refresh, so later starts within GlobalData.initTime hours
                 // of it skip the block.
                 GlobalData.lastDataReTime = DateTime.Now; //刷新请求时间
             }
             if (conCount > 0)//不为第一次重连的时候
             {
                 GlobalData.WriteLogToWakeUp(DateTime.Now.ToString("HH:mm:ss") + "重连");
                 if (ConnectInitQuote != null)
                     ConnectInitQuote(null, null);
             }
             conCount++;
        
        }

        /// <summary>
        /// TCP连接建立
        /// </summary>
        /// <param name="session"></param>
        /// <param name="peerIp"></param>
        /// <param name="peerPort"></param>
        /// <param name="localIp"></param>
        /// <param name="localPort"></param>
        public static void session_OnConnectEvent(Alnonex.H5.SDK.ISession session, string peerIp, int peerPort, string localIp, int localPort)
        {
            Console.WriteLine(String.Format("连接已建立: 使用本机的IP地址{0}端口{1}连接到远程IP地址{2}端口{3}\n", localIp, localPort, peerIp, peerPort));
            // Records the connected peer. The close and failover handlers skip the list entry
            // equal to this address and port, and wakeup_Change reconnects to it.
            GlobalData.isReConnectSuc = 1;
            GlobalData.loginIp = peerIp;
            GlobalData.loginPort = (ushort)peerPort;
        }
        /// <summary>
        /// 底层登录成功
        /// </summary>
        /// <param name="session"></param>
        public static void session_OnSdkLoginEvent(Alnonex.H5.SDK.ISession session)
        {

            String loginResultLog = "";

            Console.WriteLine(String.Format("H5SDK底层登录成功"));

            //发送协议
            IHsCommMessage sendSdkProtMsg = session.CreateMessage((int)RequestNo.BIZ_H5PROTO,
                      (int)RequestNo.H5SDK_MSG_LOGIN, (int)RequestNo.REQUEST);

            // Sends the same login message as session_OnStartEvent with different string values,
            // then marks the connection up before any answer has arrived.
            sendSdkProtMsg.GetItem((int)RequestNo.H5SDK_TAG_USER_NAME).SetString("userName", 0);
            sendSdkProtMsg.GetItem((int)RequestNo.H5SDK_TAG_HQ_TOKEN).SetString("token", 0);
            session.AsyncSend(sendSdkProtMsg);
            sendSdkProtMsg.Dispose();

            GlobalData.ConnectFlag = true; //初始化连接状态
            loginResultLog = "H5SDK底层登录成功";

            GlobalData.WriteLogToFile(loginResultLog);

        }
        /// <summary>
        /// 底层登录失败(网关服务器连接/网关服务器登录) 当底层登陆/重连失败达到阈值时会回调这个接口。
        /// </summary>
        /// <param name="session"></param>
        /// <param name="errorNo"></param>
        public static void session_OnErrorEvent(Alnonex.H5.SDK.ISession session, Alnonex.H5.SDK.H5SDK.ErrorCode errorNo)
        {
            // Marks the connection down, notifies listeners, and reports the error code through
            // loginAnsinfoEvent, which must have a subscriber.
            GlobalData.ConnectFlag = false; //初始化连接状态
            if (ConnectStatusChange != null)
                ConnectStatusChange("UnConnect", null);
            loginAnsinfoEvent(String.Format("行情连接发生错误: 错误信息{0}", errorNo));
        }

        /// <summary>
        /// 多次连接失败，改连下一个地址。
        /// </summary>
        /// <param name="session"></param>
        public static void session_OnCoreEvent(Alnonex.H5.SDK.ISession session)
        {

            if (ConnectStatusChange != null)
                ConnectStatusChange("UnConnect", null);
            GlobalData.ConnectFlag = false;
            // The value 2 marks this failover state; every received packet, and each start or
            // connect callback, sets it back to 1.
            GlobalData.isReConnectSuc = 2;
            Console.WriteLine(String.Format("尝试多次连接后仍然无法连接成功"));

            
            // The server switch runs on a new thread, so the callback returns at once.
            new Thread(delegate()
            {
                if (GlobalData.ipList.Count == 1)//不选时不需要多次重连
                { }
                else
                {
                    // websiteCount counts the switches made so far; once it reaches the list size
                    // it is reset to 0 so the search can start again.
                    if (GlobalData.websiteCount == GlobalData.ipList.Count)
                        GlobalData.websiteCount = 0;
                    // The loop variable is the index being tried and wraps to 0 past the end,
                    // while the condition tests GlobalData.websiteCount. The entry matching the
                    // current loginIp and loginPort is skipped, the first other entry gets
                    // AsyncConnect, websiteCount rises by one, and the loop ends. Example: with
                    // three entries, websiteCount 3 and the current server at index 0, the counter
                    // resets to 0, index 0 is skipped, index 1 is connected and websiteCount
                    // becomes 1.
                    for (int websiteCount = GlobalData.websiteCount; GlobalData.websiteCount < GlobalData.ipList.Count; websiteCount++)
                    {
                        if (websiteCount >= GlobalData.ipList.Count)
                            websiteCount = 0;
                        if (GlobalData.ipList[websiteCount] == GlobalData.loginIp && GlobalData.portList[websiteCount] == GlobalData.loginPort)
                            continue;
                        GlobalData.session.AsyncConnect(GlobalData.ipList[websiteCount], GlobalData.portList[websiteCount]);

                        GlobalData.websiteCount++;
                        break;
                    }
                }
            }).Start();
           
        }

        /// <summary>
        /// TCP连接断开。
        /// </summary>
        /// <param name="session"></param>
        public static void session_OnCloseEvent(Alnonex.H5.SDK.ISession session, Alnonex.H5.SDK.H5SDK.ErrorCode reason)
        {
            GlobalData.ConnectFlag = false; //初始化连接状态

            if (ConnectStatusChange != null)
                ConnectStatusChange("UnConnect", null);

            Console.WriteLine(String.Format("连接断开: 原因{0}", reason));
            // With a single configured address there is no other server to try, so nothing is done
            // here.
            if (GlobalData.ipList.Count == 1)//不选时不需要多次重连
            { }
            else
            {
                // This is the same search as in session_OnCoreEvent, but it runs on the calling
                // thread and has no reset. Once websiteCount equals ipList.Count the condition is
                // false, and no connect is issued from here.
                for (int websiteCount = GlobalData.websiteCount; GlobalData.websiteCount < GlobalData.ipList.Count; websiteCount++)
                {
                    if (websiteCount>= GlobalData.ipList.Count)
                        websiteCount=0;
                    if (GlobalData.ipList[websiteCount] == GlobalData.loginIp && GlobalData.portList[websiteCount] == GlobalData.loginPort)
                        continue;
                    GlobalData.session.AsyncConnect(GlobalData.ipList[websiteCount], GlobalData.portList[websiteCount]);

                    GlobalData.websiteCount++;
                    break;
                }
            }
        }
        /// <summary>
        /// 收到应答数据包
        /// </summary>
        /// <param name="session"></param>
        /// <param name="responseHsCommMessage"></param>
        public static void session_OnReceivedEvent(Alnonex.H5.SDK.ISession session, IHsCommMessage responseHsCommMessage)
        {
            // Any received packet is taken as proof that the link is up, so listeners are told
            // "Connect" before anything is parsed.
            if (ConnectStatusChange != null)
                ConnectStatusChange("Connect", null);
            uint functionId = responseHsCommMessage.FunctionID;
            uint headErrorNo = responseHsCommMessage.GetHead().GetItem((int)RequestNo.H5PROTO_TAG_HEAD_ERROR_NO).GetInt32(0);
            String headErrorInfo = responseHsCommMessage.GetHead().GetItem((int)RequestNo.H5PROTO_TAG_HEAD_ERROR_INFO).GetString(0);
            // A non-zero head error is only logged. The packet is still dispatched below, and for
            // 4001 the error also selects the failure log entry.
            if (headErrorNo != 0)
            {
                h5log.WriteLogFile(Properties.Resources.RedataError);
            }

            Subscribe subObj = new Subscribe();

            AnswerProcess rspObj = new AnswerProcess();

            IRecord body = responseHsCommMessage.GetBody();
            if (ConnectStatusChange != null)
                ConnectStatusChange("Connect", null);
            //数据恢复重连标示
            GlobalData.isReConnectSuc = 1;

           
            // The case labels are the literal values of the RequestNo function numbers, for
            // example 1004 for H5SDK_SERVER_INFO and 2002 for H5SDK_MSG_MARKET_TYPES. Unknown
            // functions fall to default and are only disposed.
            switch (functionId)
            {
                //初始化
                case 1004:
                    {
                        // Reloads the market list and refreshes the views as session_OnStartEvent
                        // does, but without its time check. An exception from any step, including
                        // a missing subscriber, is logged and ends the method.
                        try
                        {
                            List<StockInitInformation> stockList = GlobalData.getStockInitInformationList(GlobalData.marketTypes);//获得市场列表
                            if (stockList.Count > 0)
                            {
                                GlobalData.insertStockInit(stockList);
                            }
                            if (GlobalData.TimeKLineQuoteVisible == 0)
                            {
                                CallInitEvent( null,null);
                            }
                            if (GlobalData.TimeKLineQuoteVisible == 1)
                            {
                                CallTimeInitEvent(null,null);
                                CallStockInfoInitEvent(null, null);
                            }
                            if (GlobalData.TimeKLineQuoteVisible == 2)
                            {
                                CallKineInitEvent(null, null);
                                CallStockInfoInitEvent(null, null);
                            }
                            if (reInitQuoteInfo != null)
                                reInitQuoteInfo(null, null);
                        }
                        catch (Exception e)
                        {
                            GlobalData.WriteLogToFile(e.ToString());
                            return;
                        }

                    }//连接完成
                    break;
                case 1001://登录、重连
                    {
                        GlobalData.ConnectFlag = true;
                        // Releases the waiters on all six handles once the login answer arrives.
                        connectedEvent.Set();

                        connectedEvent1.Set();
                        connectedEvent2.Set();
                        connectedEvent3.Set();
                        connectedEvent4.Set();
                        connectedEvent5.Set();
                    }//登录完成
                    break;
                //报价类2003  2002
                case 2002://H5SDK_MSG_MARKET_TYPES
                case 3001://H5SDK_MSG_SNAPSHOT
                case 2003://H5SDK_MSG_MARKET_REFERENCE
                    {
                        // Only answers and pushes do any work here: answers go to
                        // AnswerProcess.getAsynQuote and pushed updates to Subscribe.getAsynResp,
                        // while request and internal types are ignored.
                        if (responseHsCommMessage.PacketType == (uint)RequestNo.H5_REQUEST)
                        {
                        }

                        if (responseHsCommMessage.PacketType == (uint)RequestNo.H5_ANSWER)
                        {
                            rspObj.getAsynQuote(responseHsCommMessage);
                        }

                        if (responseHsCommMessage.PacketType == (uint)RequestNo.H5_INTERNAL_REQUEST)
                        {
                        }

                        if (responseHsCommMessage.PacketType == (uint)RequestNo.H5_INTERNAL_ANSWER)
                        {
                        }
                        if (responseHsCommMessage.PacketType == (uint)RequestNo.H5_PUSH)
                        {
                            //推送数据处理
                            subObj.getAsynResp(responseHsCommMessage);
                        }
                    }//报价返回完成
                    break;
                case 2001://下载文件          
                    {
                        rspObj.getAsynDownFile(responseHsCommMessage);
                    }//下载文件完成
                    break;
                case 4001://主推订阅包
                    {                        
                        if (headErrorNo != 0)
                        {
                            h5log.WriteLogFile("主推异步订阅失败headErrorNo = " + headErrorNo);
                            if (CallCodeListEvent != null)
                            {
                            }
                        }
                        else
                        {
                            h5log.WriteLogFile("主推异步订阅成功");
                        }
                    }//订阅完成
                    break;
                //排序数据
                case 5001://H5SDK_MSG_SORT
                    {
                        rspObj.getAsynSort(responseHsCommMessage);
                    }
                    break;
                //K线数据
                case 6002://H5SDK_MSG_CANDLE_BY_OFFSET
                case 6003://H5SDK_MSG_CANDLE_BY_RANGE
                    {
                        rspObj.getAsynKine(responseHsCommMessage);
                    }
                    break;
                case 6001://分时图数据
                    {
                        
                        rspObj.getAsynTrend(responseHsCommMessage);
                    }
                    break;
                case 6005://H5SDK_MSG_TICK_DIRECTION
                    {
                       
                        rspObj.getAsynDirection(responseHsCommMessage);
                    }
                    break;//分笔数据

                default:
                    {
                    }
                    break;
            }

            // The message is disposed after the handlers return, so they must finish with it
            // synchronously.
            responseHsCommMessage.Dispose();

        }

        /// <summary>
        /// 更新用的接收反馈
        /// </summary>
        /// <param name="session"></param>
        /// <param name="responseHsCommMessage"></param>
        public static void session_OnReceivedEventUpDate(Alnonex.H5.SDK.ISession session, IHsCommMessage responseHsCommMessage)
        {


            uint functionId = responseHsCommMessage.FunctionID;
            // Only file download packets are handled here; a head error is logged and the packet
            // is skipped.
            if (functionId == 2001)//下载文件
            {
                uint headErrorNo = responseHsCommMessage.GetHead().GetItem((int)RequestNo.H5PROTO_TAG_HEAD_ERROR_NO).GetInt32(0);
                String headErrorInfo = responseHsCommMessage.GetHead().GetItem((int)RequestNo.H5PROTO_TAG_HEAD_ERROR_INFO).GetString(0);
                if (headErrorNo != 0)
                {
                    h5log.WriteLogFile(Properties.Resources.RedataError);
                }
                else
                {
                    AnswerProcess rspObj = new AnswerProcess();

                    IRecord body = responseHsCommMessage.GetBody();
                    if (ConnectStatusChange != null)
                        ConnectStatusChange("Connect", null);
                    //数据恢复重连标示
                    GlobalData.isReConnectSuc = 1;

                    // functionId is always 2001 at this point, so the switch always takes the
                    // download case.
                    switch (functionId)
                    {        
                        case 2001://下载文件          
                            {
                               
                                rspObj.getAsynDownFile(responseHsCommMessage);
                            }//下载文件完成
                            break;
                        
                        default:
                            {
                            }
                            break;
                    }

                    responseHsCommMessage.Dispose();
                }
            }

        }

        public static void wakeup_Change(object sender, EventArgs e)
        {
            GlobalData.WriteLogToWakeUp(DateTime.Now.ToString("HH:mm:ss") + "唤醒");
            // Reconnects to the last peer recorded by session_OnConnectEvent, not to the next
            // entry in the list.
            GlobalData.session.AsyncConnect(GlobalData.loginIp, GlobalData.loginPort);
          
        }
    }
}
