/*
 * GlobalData is a static hub shared by the add-in's forms: it holds the current listing and trade
 * units, the session and adapter handles, cached stock tables, and static events that pass window
 * actions (resize, move, code change, minimise, close) between the info, FenBi, time and K-line
 * forms. Each raise method checks that the event has subscribers and, for most resize, move and
 * code methods, that the form's isShow flag is set, then invokes it with a null or string sender.
 * insertStockInit fills stockInfoDataT, which the range and lookup methods read, so it has to run
 * before them. Optional-stock codes come from the local SQLite file Quotation.db3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Alnonex.Framework.Communication;
using Alnonex.H5.SDK;
using Alnonex.H5.SDK.Proto;
using Alnonex.Framework.HSControls;
using System.Runtime.ExceptionServices;
using AddIns_Global_View;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace AddIns_Global_View
{
    public partial class GlobalData
    {

        #region 弹框操作区域
      
        /// <summary>
        /// Shows a modal box with one OK button and a warning icon, and blocks the calling thread
        /// until the user closes it.
        /// </summary>
        public static void showTip(string str)
        {
            MessageBox.Show(str, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region 用于委托区域

        /// <summary>
        /// These fields have no initializer, so they stay null until other code assigns them.
        /// </summary>
        public static String curDelistDirection;
        public static String curListingCode;
        public static String curListingName;
        public static LeftBtnNameEnum curItemID;
        public static decimal sellUnit = 0;//卖出交易单位
        public static decimal buyUnit = 0;//买入交易单位
        public static decimal buyFloatnum = 0;//买入浮点数
        public static decimal sellFloatnum = 0;//卖出浮点数
        /// <summary>
        /// Also null until assigned; quoteAsynSendDic is a shared dictionary, so a lookup before
        /// assignment throws.
        /// </summary>
        public static QuoteData marketIndexTypeQuoteData;
        public static Dictionary<string, quoteAsynSendData> quoteAsynSendDic;

        public static DataTable dtTradeTime;
        public static Dictionary<string, string> accountBankNoDic;

        /// <summary>
        /// 用来装入股票的第一天涨跌幅
        /// </summary>
        public static Dictionary<string, decimal> codeFirstDayTimeChgPct = new Dictionary<string, decimal>();

        /// <summary>
        /// tickDirectionFenJiaDic is keyed by a decimal value, so two entries with an equal decimal
        /// key fall into one slot.
        /// </summary>
        public static List<TickDirection> tickDirectionList = new List<TickDirection>();
        public static Dictionary<decimal, FenJiaData> tickDirectionFenJiaDic = new Dictionary<decimal, FenJiaData>();

        public static List<decimal> fenJiaPriceList = new List<decimal>();

        public static DataTable fenBiDT;
        public static DataTable fenJiaDT;


        /// <summary>
        /// Shared connection handles start null, so anything that uses them must run after they are
        /// assigned.
        /// </summary>
        public static ISession updateSession = null;
        public static IH5Adapter H5 = null;
        public static IT2DataHandler T2 = null;
        /// <summary>
        /// Set once when the class is first used, not when the login button is pressed, unless
        /// other code later resets it.
        /// </summary>
        public static DateTime loginBtnLockStartTime = DateTime.Now;
        /// <summary>
        /// A static event keeps a reference to every subscribed handler, and so to the form that
        /// owns it, until the handler is removed or one of the clear methods below wipes the list.
        /// </summary>
        public static event EventHandler loginOutEvent;
        public static event EventHandler infoChangeSize;
        public static event EventHandler infoChangeLocation;
        public static event EventHandler infoFromSuccess;
        public static event EventHandler infoFromMin;
        public static event EventHandler fenBiFromMin;
        public static event EventHandler infoChangeCode;
        public static event KeyEventHandler infoChangePage;
        public static event KeyEventHandler fenBiChangePage;

        public static event EventHandler fenBiChangeSize;
        public static event EventHandler fenBiChangeLocation;
        public static event EventHandler fenBiChangeCode;
        public static event EventHandler FenBiFromSuccess;
        public static event EventHandler CallFenBi;
        public static event EventHandler timeFromMin;
        public static event EventHandler timeChangeLocation;
        public static event EventHandler kLineChangeLocation;
        public static event EventHandler timeCloseFromSuccess;
        public static event EventHandler KLineFromMin;
        public static event EventHandler KLineCloseFromSuccess;
        public static event EventHandler hideTimeFormSuccess;
        public static event EventHandler hideKLineFormSuccess;

        public static event EventHandler SendSuccess;
        #endregion

        #region  退出
        /// <summary>
        /// Raises the logout event with a null sender and null args, so handlers cannot rely on
        /// either; with no subscribers it does nothing.
        /// </summary>
        public static void LoginOutEvent()
        {
            if (loginOutEvent != null)
            {
                loginOutEvent(null, null);
            }
        }
        #endregion

        #region Realate FenBi
        /// <summary>
        /// Setting an event to null inside its declaring class drops all of its subscribers at
        /// once, so no FenBi handler fires again until a form subscribes anew. This includes
        /// fenBiChangePage.
        /// </summary>
        public static void clearFenBiEvent()
        {
            fenBiChangePage = null;
            FenBiFromSuccess = null;
            fenBiChangeCode = null;
            fenBiChangeSize = null;
            fenBiChangeLocation = null;
            CallFenBi = null;
            fenBiFromMin = null;
        }
        /// <summary>
        /// Drops every subscriber of the six info-form events in one step.
        /// </summary>
        public static void clearInfoEvent()
        {

            infoChangeSize = null;
            infoChangeLocation = null;
            infoFromSuccess = null;
            infoFromMin = null;
            infoChangePage = null;
            infoChangeCode = null;
        }
        /// <summary>
        /// Drops the time-form subscribers; hideTimeFormSuccess is not included, so its handlers
        /// survive this call.
        /// </summary>
        public static void clearTimeInfoEvent()
        {
            timeChangeLocation = null;
            timeFromMin = null;
            timeCloseFromSuccess = null;
        }
        /// <summary>
        /// Drops the K-line subscribers; hideKLineFormSuccess is left as it is.
        /// </summary>
        public static void clearKLineInfoEvent()
        {
            kLineChangeLocation = null;
            KLineFromMin = null;
            KLineCloseFromSuccess = null;
        }
        /// <summary>
        /// Fires only when handlers exist and isShowInfoForm is true; when the info form is hidden,
        /// the resize is dropped and not queued.
        /// </summary>
        public static void InfoChangeSize()
        {
            if (infoChangeSize != null)
            {
                if (isShowInfoForm)
                {
                    infoChangeSize(null, null);
                }
            }
        }
        public static void InfoChangeLocation()
        {
            if (infoChangeLocation != null)
            {
                if (isShowInfoForm)
                {
                    infoChangeLocation(null, null);
                }
            }
        }
        /// <summary>
        /// The stock code travels as the sender argument, so handlers have to cast sender to string
        /// to read it.
        /// </summary>
        public static void InfoChangeCode(string stockCode)
        {
            if (infoChangeCode != null)
            {
                if (isShowInfoForm)
                {
                    infoChangeCode(stockCode, null);
                }
            }
        }
        /// <summary>
        /// strInfo is passed as the sender and is delivered only while isShowFenBi is true.
        /// </summary>
        public static void callFenBi(string strInfo)
        {
            if (CallFenBi != null)
            {
                if (isShowFenBi)
                {
                    CallFenBi(strInfo, null);
                }
            }
        }
        /// <summary>
        /// The same visibility gate as callFenBi; the new code is the sender.
        /// </summary>
        public static void FenBiChangeCode(string stockCode)
        {
            if (fenBiChangeCode != null)
            {
                if (isShowFenBi)
                {
                    fenBiChangeCode(stockCode, null);
                }
            }
        }
        public static void FenBiChangeSize()
        {
            if (fenBiChangeSize != null)
            {
                if (isShowFenBi)
                {
                    fenBiChangeSize(null, null);
                }
            }
        }
        public static void FenBiChangeLocation()
        {
            if (fenBiChangeLocation != null)
            {
                if (isShowFenBi)
                {
                    fenBiChangeLocation(null, null);
                }
            }
        }
        /// <summary>
        /// Close requests carry no visibility check, so subscribers are told to close even when the
        /// FenBi form is not shown.
        /// </summary>
        public static void closeFenBiForm()
        {
            if (FenBiFromSuccess != null)
            {
                FenBiFromSuccess(null, null);
            }
        }
        public static void closeInfoForm()
        {
            if (infoFromSuccess != null)
            {
                infoFromSuccess(null, null);
            }
        }
        /// <summary>
        /// The flag string is the sender; minimising is not gated by isShowInfoForm.
        /// </summary>
        public static void MinInfoForm(String flag)
        {
            if (infoFromMin != null)
            {
                infoFromMin(flag, null);
            }
        }
        #endregion

        /// <summary>
        /// Passes flag as the sender to the FenBi minimise handlers; there is no visibility check.
        /// </summary>
        public static void MinFenBiForm(String flag)
        {
            if (fenBiFromMin != null)
            {
                fenBiFromMin(flag, null);
            }
        }

        /// <summary>
        /// Minimise for the time form; the flag is the sender and is sent whether or not the form
        /// is shown.
        /// </summary>
        public static void MinTimeForm(String flag)
        {
            if (timeFromMin != null)
            {
                timeFromMin(flag, null);
            }
        }

        /// <summary>
        /// A move reaches the time form only while isShowTimeInfoForm is true.
        /// </summary>
        public static void TimeChangeLocation()
        {
            if (timeChangeLocation != null)
            {
                if (isShowTimeInfoForm)
                {
                    timeChangeLocation(null, null);
                }
            }
        }

        /// <summary>
        /// Close for the time form, raised whenever there is a subscriber.
        /// </summary>
        public static void closeTimeForm()
        {
            if (timeCloseFromSuccess != null)
            {
                timeCloseFromSuccess(null, null);
            }
        }

        /// <summary>
        /// Minimise for the K-line form; the flag is the sender.
        /// </summary>
        public static void MinKLineForm(String flag)
        {
            if (KLineFromMin != null)
            {
                KLineFromMin(flag, null);
            }
        }

        /// <summary>
        /// A move reaches the K-line form only while isShowKLineInfoForm is true.
        /// </summary>
        public static void KLineChangeLocation()
        {
            if (kLineChangeLocation != null)
            {
                if (isShowKLineInfoForm)
                {
                    kLineChangeLocation(null, null);
                }
            }
        }

        /// <summary>
        /// Close for the K-line form, with no visibility gate.
        /// </summary>
        public static void closeKLineForm()
        {
            if (KLineCloseFromSuccess != null)
            {
                KLineCloseFromSuccess(null, null);
            }
        }
        /// <summary>
        /// Raises hideTimeFormSuccess with a null sender and null args.
        /// </summary>
        public static void hideTimeForm()
        {
            if (hideTimeFormSuccess != null)
            {
                hideTimeFormSuccess(null, null);
            }
        }

        /// <summary>
        /// 缓存股票初始化信息
        /// </summary>
        /// <param name="list"></param>
        public static void insertStockInit(List<StockInitInformation> list)
        {
            // The schema is built only the first time; later calls reuse the same table and
            // columns and only replace the rows.
            if (stockInfoDataT == null)
            {
                stockInfoDataT = new DataTable();
                stockInfoDataT.Columns.Add("Count", typeof(int));
                stockInfoDataT.Columns.Add("StockID", typeof(string));
                stockInfoDataT.Columns.Add("StockName", typeof(string));
                stockInfoDataT.Columns.Add("MarketType", typeof(int));
                stockInfoDataT.Columns.Add("CodeType", typeof(string));
                stockInfoDataT.Columns.Add("StockStatus", typeof(int));
                stockInfoDataT.Columns.Add("StockEnName", typeof(string));
            }

            // The optional-stock table gets its ID, StockID and StockName columns once, in the
            // same lazy way.
            if (OptionalStocksDT == null)
            {
                OptionalStocksDT = new DataTable();
                OptionalStocksDT.Columns.Add("ID", typeof(int));
                OptionalStocksDT.Columns.Add("StockID", typeof(string));
                OptionalStocksDT.Columns.Add("StockName", typeof(string));
            }
            // Cleared first so that a repeated call rebuilds the list and does not append
            // duplicate rows.
            if (OptionalStocksDT.Rows.Count > 0)
            {
                OptionalStocksDT.Clear();
            }
            // Any failure while reading the database, such as a missing file or table, is
            // swallowed, so OptionalStocksDT is simply left empty and the stock rows below are
            // still loaded.
            try
            {
                DataTable dt = new DataTable();
                SQLiteDataHandler DBHandler = new SQLiteDataHandler("Quotation.db3", "DB_PASSWORD_PLACEHOLDER");
                // The Chinese-named columns ID, 代码 and 名称 map to ID, StockID and StockName, and
                // the ascending ID order is kept in OptionalStocksDT.
                string strSql = " Select ID, 代码, 名称 From OptionalStocks Order By ID Asc";
                dt = DBHandler.ExecuteDataTable(strSql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = OptionalStocksDT.NewRow();
                        dr["ID"] = dt.Rows[i]["ID"];
                        dr["StockID"] = dt.Rows[i]["代码"];
                        dr["StockName"] = dt.Rows[i]["名称"];
                        OptionalStocksDT.Rows.Add(dr);
                    }
                }
            }
            catch (Exception e)
            {
            }

            // Old rows are removed so that the table mirrors exactly the list passed in, in its
            // order.
            if (stockInfoDataT.Rows.Count > 0) stockInfoDataT.Clear();
            DataRow row = null;
            StockInitInformation stockInfo = null;
            // drawRowList is reset together with the table, so that entry i of drawRowList and row
            // i of stockInfoDataT describe the same stock.
            if (drawRowList.Count>0)
               drawRowList.Clear();
            // A null list throws at list.Count; an empty list leaves both stockInfoDataT and
            // drawRowList empty.
            for(int i = 0;i < list.Count;i++)
            {
                stockInfo = list[i];
                row = stockInfoDataT.NewRow();
                // Count holds the row's position, so with three stocks the rows get Count 0, 1 and
                // 2; the index ranges built by getStockIndexCount depend on this row order.
                row["Count"] = i;
                row["StockID"] = stockInfo.StockID;
                drawRowList.Add(stockInfo.StockID);   //增加行情涨跌许别
                row["StockName"] = stockInfo.StockName;
                row["MarketType"] = stockInfo.MarketType;
                row["CodeType"] = stockInfo.CodeType;
                row["StockStatus"] = stockInfo.StockStatus;
                row["StockEnName"] = stockInfo.StockEnName;
                stockInfoDataT.Rows.Add(row);
                row = null;
            }
        }

        /// <summary>
        /// Only starts an asynchronous connect to loginIp and loginPort; true means the call did
        /// not throw H5SessionException, not that the connection is up. Other exception types are
        /// not caught here.
        /// </summary>
        public static bool Modifysession()
        {
            try
            {
                session.AsyncConnect(loginIp, loginPort);
                return true;
            }
            catch (H5SessionException e)
            {
                H5sdkLog.h5log.WriteLogFile(e.ToShortString());
                return false;
            }
        }

        /// <summary>
        /// Builds a two-column string table with one row per comma-separated money code; each name
        /// comes from TradeDataDic.getEnMoneyType.
        /// </summary>
        public static DataTable moneyTypeDT(string moneyType)
        {
            // An empty argument falls back to "0,1,2", giving three rows; a null argument is not
            // handled and makes Split throw.
            if (moneyType == "")
                moneyType = "0,1,2";
            DataTable dt = new DataTable();

            DataColumn dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "money_type";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "money_name";
            dt.Columns.Add(dc);

            // Parts are not trimmed, so "0, 1" yields the codes "0" and " 1", with its space
            // passed on to the name lookup.
            string[] moneyTypeArr = moneyType.Split(',');
            int moneytypeLen = moneyTypeArr.Length;
            DataRow row = null;
            string moneyName = "";
            for (int i = 0; i < moneytypeLen; i++)
            {
                row = dt.NewRow();
                moneyName = TradeDataDic.getEnMoneyType(moneyTypeArr[i]);
                row["money_type"] = moneyTypeArr[i];
                row["money_name"] = moneyName;
                dt.Rows.Add(row);
                row = null;
            }
            return dt;
        }
        /// <summary>
        /// An empty string gives 0. Any other text goes through Convert.ToDecimal with the current
        /// culture, which returns 0 for null and throws FormatException for text such as "abc".
        /// </summary>
        public static decimal stringToDecimal(string amount)
        {
            if (amount == "")
                return 0;
            return Convert.ToDecimal(amount);
        }

        /// <summary>
        /// Acts on the shared return code ret. Zero does nothing, -1 silently starts a reconnect,
        /// and each listed error code shows a tip and writes a log line prefixed with the line and
        /// source-file info. Any code not listed is ignored.
        /// </summary>
        public static void ErrorInfo()
        {
            if (ret == 0)
                return;
            else if (ret == -1)
            {
                session.AsyncConnect(loginIp, loginPort);
            }
            else if (ret == -2)//服务器端口未打开或listen队列满
            {
                MessageUtility.ShowTips("服务器端口未打开或listen队列满！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "服务器端口未打开或listen队列满！");
            }
            else if (ret == -3)//请求超时
            {
                MessageUtility.ShowTips("请求超时！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "请求超时！");
            }
            else if (ret == -4)//内存申请失败
            {
                MessageUtility.ShowTips("内存申请失败！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "内存申请失败！");
            }
            else if (ret == -5)//服务器端口未打开或listen队列满
            {
                MessageUtility.ShowTips("服务器端口未打开或listen队列满！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "服务器端口未打开或listen队列满！");
            }
            else if (ret == -14)
            {
                MessageUtility.ShowTips("request序列化之后的二进制太长，超过协议限制！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "request序列化之后的二进制太长，超过协议限制！");
            }
            else if (ret == -15)
            {
                MessageUtility.ShowTips("发送队列满！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "发送队列满！");
            }
            else if (ret == -99)
            {
                MessageUtility.ShowTips("socket()返回INVALID_SOCKET！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "socket()返回INVALID_SOCKET！");
            }
            else if (ret == -100)
            {
                MessageUtility.ShowTips("底层select/poll出错！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "底层select/poll出错！");
            }
            else if (ret == 1010)
            {
                MessageUtility.ShowTips("SDK登录返回失败！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "SDK登录返回失败！");
            }
            else if (ret == 1002)
            {
                MessageUtility.ShowTips("表示 request序列化失败！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "表示 request序列化失败！");
            }
            else if (ret == 1003)
            {
                MessageUtility.ShowTips("代理模式非法！");
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + "代理模式非法！");
            }
        }

        #region 判断返回数据是否正确
        /// <summary>
        /// 返回数组是否正确区分请求和推送
        /// </summary>
        /// <param name="responseHsCommMessage">IHsCommMessage</param>
        /// <returns>bool</returns>
        public static bool CheckSDK(IHsCommMessage responseHsCommMessage)
        {
            // Only H5SessionException is caught; any other exception raised while reading the head
            // reaches the caller.
            try
            {
                // A null message counts as a failed response, not as an exception.
                if (responseHsCommMessage == null)
                    return false;
                // Element 0 of the head's error-number tag decides the result; any nonzero value
                // logs the resource message RedataError and returns false.
                uint errorNo = responseHsCommMessage.GetHead().GetItem(RequestNo.H5PROTO_TAG_HEAD_ERROR_NO).GetInt32(0);
                string errorInfo = responseHsCommMessage.GetHead().GetItem(RequestNo.H5PROTO_TAG_HEAD_ERROR_INFO).GetString(0);
                if (errorNo != 0)
                {
                    H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + AddIns_Global_View.Properties.Resources.RedataError);
                    return false;
                }
                return true;
            }
            catch (H5SessionException e)
            {
                H5sdkLog.h5log.WriteLogFile(e.ToShortString());
                return false;
            }
        }

        /// <summary>
        /// 返回数组是否正确
        /// </summary>
        /// <param name="responseHsCommMessage">IHsCommMesssage</param>
        /// <returns>bool</returns>
        public static bool SendSDK(IHsCommMessage responseHsCommMessage)
        {
            // Runs the same head check as CheckSDK but has no null guard, so callers must pass a
            // non-null message.
            try
            {
                uint errorNo = responseHsCommMessage.GetHead().GetItem(RequestNo.H5PROTO_TAG_HEAD_ERROR_NO).GetInt32(0);
                string errorInfo = responseHsCommMessage.GetHead().GetItem(RequestNo.H5PROTO_TAG_HEAD_ERROR_INFO).GetString(0);
                if (errorNo != 0)
                {
                    H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + AddIns_Global_View.Properties.Resources.RedataError);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (H5SessionException e)
            {
                H5sdkLog.h5log.WriteLogFile(e.ToShortString());
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns the shared session object itself, so every caller works on the same connection.
        /// </summary>
        public static ISession GetSessioninfo()
        {
            return session;
        }

        #region 全局变量

        public static uint TradeDate;
        /// <summary>
        /// Defaults to 100 until it is reassigned.
        /// </summary>
        public static uint sharesPerHandAmount = 100;
        public static DataTable addressPackingDT;
        public static QuoteData TimeStockInfoQuote;

        public static string loginIp;

        /// <summary>
        /// RectangleF is a struct that compares by value, so adding a rectangle equal to an
        /// existing key throws, and indexer writes overwrite that key's text.
        /// </summary>
        public static Dictionary<RectangleF, String> dicDrawRectangle = new Dictionary<RectangleF, string>();
        public static Dictionary<RectangleF, String> dicDrawLableRectangle = new Dictionary<RectangleF, string>();

        /// <summary>
        /// 新股申购日自动弹出可申购新股股票代码
        /// </summary>
        public static List<string> StockCodeVisibleList = new List<string>();


        /// <summary>
        /// GET接口获取数据库
        /// </summary>
        /// <param name="codeTypeReq">板块代码</param>
        /// <returns></returns>
        public static DataTable getStockCodeTypeDt(string codeTypeReq)
        {

            // Returns null, not an empty table, when the request is empty or no stock table
            // exists, so callers have to check for null.
            if(codeTypeReq=="") return null;
            if (stockInfoDataT == null) return null;
            List<string> codeList = new List<string>(); //存放不同的代码
            // Clone copies only the columns, so the result starts empty with the same schema as
            // stockInfoDataT.
            DataTable codeTypeNewDT = stockInfoDataT.Clone();
            // The range comes back as "start,end", such as "1,2", or as "" or "none", and in those
            // two cases an empty table is returned.
            string countIndex = getStockIndexCount(codeTypeReq);
            if (countIndex.Equals("") || countIndex.Equals("none"))
            {
                return codeTypeNewDT;
            }
            int start = getIndexInt(countIndex, "start");
            int end = getIndexInt(countIndex, "end");
            // Loads the optional-stock codes on first use; a ZX request still returns null if that
            // load leaves OptionDataT null.
            if (OptionDataT == null) GetOptionStockID();
            if (codeTypeReq == (MarketType+".ZX") && OptionDataT == null) return null;
            // The loop is inclusive of end, so "0,4" visits five indices.
            for (int i = start; i <= end; i++)
            {
                // For ZX, i indexes OptionDataT rows, not stockInfoDataT. Each code is matched by
                // a linear scan of stockInfoDataT and only its first match is copied, while
                // codeList keeps a code listed twice from being added twice.
                if (codeTypeReq == (MarketType + ".ZX") && OptionDataT != null)
                {
                    string stockCode = Convert.ToString(OptionDataT.Rows[i]["代码"]);
                    if (!codeList.Contains(stockCode))
                    {
                        codeList.Add(stockCode);
                        foreach (DataRow dr in stockInfoDataT.Rows)
                        {
                            if (Convert.ToString(dr["StockID"]) == stockCode)
                            {
                                codeTypeNewDT.Rows.Add(dr.ItemArray);
                                break;
                            }
                        }
                    }
                    continue;
                }
                // For a block request, the whole codeDic is copied on the first pass. Later passes
                // find each code already in codeList and add nothing, so the output follows
                // dictionary order and not the index range.
                if (codeTypeReq.Contains(MarketType + blockCodeType))//"SH.S8"
                {
                    if (tradeBizUnity.nowBlockQuote != null && tradeBizUnity.nowBlockQuote.codeDic != null)
                    {
                        if (tradeBizUnity.nowBlockQuote.codeDic.Count > 0)
                        {
                            foreach (KeyValuePair<string, string> kv in tradeBizUnity.nowBlockQuote.codeDic)
                            {
                                string stockCode = kv.Key;
                                if (!codeList.Contains(stockCode))
                                {
                                    codeList.Add(stockCode);
                                    foreach (DataRow dr in stockInfoDataT.Rows)
                                    {
                                        if (Convert.ToString(dr["StockID"]) == stockCode)
                                        {
                                            codeTypeNewDT.Rows.Add(dr.ItemArray);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    continue;
                }
                // In the general case, i is a row index into stockInfoDataT.
                string  StockID = Convert.ToString(stockInfoDataT.Rows[i]["StockID"]);
                string codeType = getCodeType(StockID);
                // For the market-wide ".00" request, rows whose code type equals MarketType plus
                // "." plus one of the AllquoteCodeType entries are skipped, so those rows are left
                // out of the full list.
                if (codeTypeReq == (MarketType+".00"))
                {
                    if (AllquoteCodeType.Count>0)
                    {//市场板块代码
                        bool isReadityBlock = false;
                        for (int j = 0; j < AllquoteCodeType.Count;j++)
                        {
                            string bankCode = AllquoteCodeType[j];
                            if (codeType == (MarketType+ "." + bankCode))
                            {
                                isReadityBlock = true;
                                break;
                            }
                        }
                        if (isReadityBlock)
                        {
                            continue;
                        }
                    }
                }
                string newCodeType = "";
                // The suffix after the last dot is compared, so "SH.INDEX" gives "INDEX"; an empty
                // codeType leaves newCodeType empty.
                string stockCodeType = codeTypeReq.Substring(codeTypeReq.LastIndexOf(".") + 1);
                if (codeType != "")
                {
                    newCodeType = codeType.Substring(codeType.LastIndexOf(".") + 1);
                }
                // Index rows are kept only when the request itself ends in INDEX; a ".00" request,
                // for example, drops them.
                if (newCodeType.Equals("INDEX") && !stockCodeType.Equals("INDEX")) continue;

                DataRow row = stockInfoDataT.Rows[i];
                codeTypeNewDT.Rows.Add(row.ItemArray);
            }
            return codeTypeNewDT;
        }
        /// <summary>
        /// GET Color接口获取数据代码表
        /// </summary>
        /// <param name="codeType1"></param>
        /// <param name="codeType2"></param>
        /// <returns></returns>
        public static DataTable getGenerayCode(string codeType1, string codeType2)
        {
            // Keeps every row whose CodeType equals neither argument. The boxed strings compare by
            // value, and a null stockInfoDataT throws here.
            DataTable codeTypeNewDT = stockInfoDataT.Clone();
            DataRow row = null;
            for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
            {
                row = stockInfoDataT.Rows[i];
                if (!row["CodeType"].Equals(codeType1) && !row["CodeType"].Equals(codeType2))
                {
                    codeTypeNewDT.Rows.Add(row.ItemArray);
                }
            }
            return codeTypeNewDT;
        }

        /// <summary>
        /// 取得 于codeTypeReq 板块代码对应的索引段
        /// </summary>
        /// <param name="codeTypeReq"></param>
        /// <returns></returns>
        public static string getStockIndexCount(string codeTypeReq)
        {
            if (codeTypeReq == "")
            {
                return "none";
            }
            string codeType = "";
            string resultStr = "";
            // codeType is the market prefix before the first dot, so "SH.S8" gives "SH"; without a
            // dot the whole request is used.
            if (!codeTypeReq.Contains("."))
            {
                codeType = codeTypeReq;
            }
            else
            {
                int dotIndex = codeTypeReq.IndexOf(".");
                codeType = codeTypeReq.Substring(0, dotIndex);
            }
            DataRow row = null;
            bool isFound = false;
            // Records only the first run of consecutive rows whose CodeType equals the request.
            // For rows A,B,B,C and request B it writes "1," at i=1 and appends 2 at i=3, giving
            // "1,2". Later runs are ignored, because resultStr is no longer empty.
            for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
            {
                row = stockInfoDataT.Rows[i];

                if (row["CodeType"].Equals(codeTypeReq))
                {
                    if (resultStr.Equals(""))
                    {
                        isFound = true;
                        resultStr = i + ",";
                    }
                }
                else
                {
                    if (isFound)
                    {
                        isFound = false;
                        resultStr = resultStr + (i - 1);
                    }
                }
            }
            // If the run reaches the last row, no end was written, so the last index is appended:
            // rows A,B,B give "1,2".
            if (!resultStr.Equals("") && resultStr.Split(',')[1].Equals(""))
            {
                int lastIndex = stockInfoDataT.Rows.Count - 1;
                resultStr = resultStr + lastIndex;
            }
            if (resultStr.Equals(""))
            {
                resultStr = "none";
            }
            //上证指数
            if (codeTypeReq == (codeType + ".00"))
            {
                resultStr = 0 + "," + (stockInfoDataT.Rows.Count - 1);
            }
            // ZX reloads the optional-stock codes, and its range indexes OptionDataT: five codes
            // give "0,4", and none gives "none".
            if (codeTypeReq == (codeType + ".ZX"))  //SH.ZX
            {
                int count = GetOptionStockID();
                if (count == 0) resultStr = "none"; else
                    resultStr = 0 + "," + (count - 1);

            }
            // A block request is sized by codeDic, so three codes give "0,2". With no block data
            // it returns "0", which has no comma.
            if (codeTypeReq.Contains(codeType + blockCodeType))
            {
                if (tradeBizUnity.nowBlockQuote != null && tradeBizUnity.nowBlockQuote.codeDic != null)
                {
                    int count = tradeBizUnity.nowBlockQuote.codeDic.Count;
                    resultStr = 0 + "," + (count - 1);
                }
                else
                {
                    resultStr = "0";
                }
            }
            return resultStr;
        }

        /// <summary>
        /// 不做数据过滤直接返回的股票代码分站
        /// </summary>
        /// <returns></returns>
        public static int GetOptionStockID()
        {
            // The table is cleared and then replaced by a fresh query result. Any exception, such
            // as a missing database, makes the count 0, and OptionDataT keeps whatever state it
            // had reached.
            try
            {
                if (OptionDataT != null)
                {
                    OptionDataT.Clear();
                }
                SQLiteDataHandler DBHandler = new SQLiteDataHandler("Quotation.db3", "DB_PASSWORD_PLACEHOLDER");
                string sql = "Select 代码 From OptionalStocks";
                OptionDataT = DBHandler.ExecuteDataTable(sql);
                int count = OptionDataT.Rows.Count;
                return count;
            }
            catch (Exception e)
            {
                return 0;
            }
        }
        /// <summary>
        /// 获取自选股代码
        /// </summary>
        /// <returns></returns>
        public static List<string> GetOptionStocklist()
        {
            // Duplicate codes are dropped, and the first-seen order from the query is kept.
            List<string> codeList = new List<string>(); //存放不同的代码
            DataRow row = null;
            if (OptionDataT != null)
            { //清除后面的再使用
                OptionDataT.Clear();
            }
            // optionCode is rebuilt from scratch together with the returned list, so the two hold
            // the same codes.
            if (optionCode.Count > 0) optionCode.Clear();
            // This method has no try block, so database errors reach the caller, unlike in
            // GetOptionStockID.
            SQLiteDataHandler DBHandler = new SQLiteDataHandler("Quotation.db3", "DB_PASSWORD_PLACEHOLDER");
            string sql = "Select 代码 From OptionalStocks";
            OptionDataT = DBHandler.ExecuteDataTable(sql);

            for (int i = 0; i < OptionDataT.Rows.Count; i++)
            {
                row = stockInfoDataT.Rows[i];
                if (!codeList.Contains(Convert.ToString(OptionDataT.Rows[i]["代码"])))
                {
                    codeList.Add(Convert.ToString(OptionDataT.Rows[i]["代码"]));
                }
                if (!optionCode.Contains(Convert.ToString(OptionDataT.Rows[i]["代码"])))
                {
                    optionCode.Add(Convert.ToString(OptionDataT.Rows[i]["代码"]));
                }
            }
            return codeList;
        }

        /// <summary>
        /// 从数据库获取第一只股票的代码，这个函数只在开场走势图时候使用
        /// </summary>
        public static string GetFirstStockID()
        {
            // An empty firstStockCode falls back to the first loaded stock, or to the fixed code
            // "600001" when no stock table is loaded.
            if (firstStockCode == "")
            {
                if (stockInfoDataT != null && stockInfoDataT.Rows.Count > 0)
                {
                    return Convert.ToString(stockInfoDataT.Rows[0]["StockID"]);
                } else return "600001";
            }
            return firstStockCode;
        }
        /// <summary>
        /// 获取代码表数据
        /// </summary>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable getStockIDAndName()
        {
            // The table is built only while stockIDAndNameDt is null; once set it is returned as
            // it is, even after insertStockInit rebuilds stockInfoDataT, unless the field is
            // reset.
            if (stockIDAndNameDt == null)
            {
                stockIDAndNameDt = new DataTable();
                DataColumn dc = null;
                string[] tableStr = { "StockID", "StockName" };
                for (int i = 0; i < tableStr.Length; i++)
                {
                    dc = new DataColumn();
                    dc.DataType = Type.GetType("System.String");
                    dc.ColumnName = tableStr[i];
                    stockIDAndNameDt.Columns.Add(dc);
                }
                DataRow stockRow = null;
                DataRow row = null;
                // Copies StockID and StockName row by row in stockInfoDataT order; it needs
                // stockInfoDataT to be loaded.
                for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
                {
                    stockRow = stockInfoDataT.Rows[i];
                    row = stockIDAndNameDt.NewRow();
                    row["StockID"] = stockRow["StockID"];
                    row["StockName"] = stockRow["StockName"];
                    stockIDAndNameDt.Rows.Add(row);
                    row = null;
                }
            }
            return stockIDAndNameDt;
        }
        /// <summary>
        /// 获取代码表数据去英文名
        /// </summary>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable getStockIDAndEndName()
        {
            // Cached in the same way as getStockIDAndName, with the English name column added.
            if (stockIDAndEndNameDt == null)
            {
                stockIDAndEndNameDt = new DataTable();
                DataColumn dc = null;
                string[] tableStr = { "StockID", "StockName", "StockEnName" };
                for (int i = 0; i < tableStr.Length; i++)
                {
                    dc = new DataColumn();
                    dc.DataType = Type.GetType("System.String");
                    dc.ColumnName = tableStr[i];
                    stockIDAndEndNameDt.Columns.Add(dc);
                }
                DataRow stockRow = null;
                DataRow row = null;
                for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
                {
                    stockRow = stockInfoDataT.Rows[i];
                    row = stockIDAndEndNameDt.NewRow();
                    row["StockID"] = stockRow["StockID"];
                    row["StockName"] = stockRow["StockName"];
                    row["StockEnName"] = stockRow["StockEnName"];
                    stockIDAndEndNameDt.Rows.Add(row);
                    row = null;
                }
            }
            return stockIDAndEndNameDt;
        }

        /// <summary>
        /// Returns the live shared table, not a copy, so any change a caller makes is seen by every
        /// other reader.
        /// </summary>
        public static DataTable getStockInitDt()
        {
            return stockInfoDataT;
        }
        #endregion

        /// <summary>
        /// 三方支付调用日志
        /// </summary>
        /// <param name="text"></param>
        public static void writePayLog(string text)
        {
            FileStream file = null;
            // The path is built from the process's current working directory, which can differ
            // from the program's folder.
            String file_path = System.IO.Directory.GetCurrentDirectory() + "/ThreePayURL.log";
            try
            {
                // Append creates the file if it is missing and writes at its end; FileShare.Write
                // lets other writers open the file at the same time.
                file = new FileStream(file_path, FileMode.Append, FileAccess.Write, FileShare.Write);
                if (file.CanWrite)
                {
                    // The text plus a newline is encoded as GBK; empty text still produces the
                    // newline bytes.
                    byte[] buffer = System.Text.Encoding.GetEncoding("gbk").GetBytes(text + System.Environment.NewLine);
                    if (buffer.Length > 0)
                    {
                        file.Write(buffer, 0, buffer.Length);
                        file.Flush();
                    }
                }
            }
            finally
            {
                // The stream is closed even when writing throws, but the exception itself still
                // reaches the caller.
                if (file != null)
                {
                    file.Close();
                    file.Dispose();
                }
            }
        }
    }
}
