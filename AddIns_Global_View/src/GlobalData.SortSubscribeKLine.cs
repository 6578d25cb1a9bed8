/*
 * Builds quote-server requests on the shared static session and sends them. These are sort queries
 * over code types or over an explicit code list, real-time subscriptions, and candle (K-line)
 * queries that are either sent asynchronously or fetched synchronously into Kline lists.
 * Asynchronous sort and candle requests go to setAsynSendDic only after a successful send: sorts
 * under "sort" with 0, candles under the caller's flag string with 2. The candle methods share
 * dateKLineData. getKLineInfoByRange stores the first returned date in it, a flag-false
 * AsyngetKLineInfoDay narrows its window from it, and a full-window request resets it to 0.
 */
using System;
using System.Data;
using System.Text;
using Alnonex.Framework.Communication;
using System.Collections.Generic;
using Alnonex.H5.SDK;
using System.Linq;
using System.Globalization;
using DevExpress.XtraGrid.Columns;

namespace AddIns_Global_View
{
    public partial class GlobalData
    {
        //para1：起始位置 para2：合约类型 para3：排序字段 para4：排序方式 para5：获取数量

        public static void getSortQuoteInfoList(int startPos, string nowCodeType, string sortEnName, int sortType, int count)
        {
            // Asks for a page of quotes sorted by sortEnName, with startPos, count and sortType
            // passed through as they are. An empty code type sends nothing. Any other value must
            // contain a dot, because Substring(0, -1) throws when IndexOf finds none.
            if (nowCodeType == "")
            {
                return;
            }
            // A null sort field sends nothing. An empty one, which getSortEnName returns for an
            // unmatched column, is not caught here and goes out as the field name.
            if (sortEnName == null) { return; }
            int i_j = nowCodeType.IndexOf(".");
            string str_typename = nowCodeType.Substring(0, i_j);
            List<string> typestrlist = new List<string>();
            // When the text after the first dot is exactly "00" (so "X.00" but not "X.Y.00"), the
            // type means "all". It expands to every key of codeTypeCNameList, of any prefix, that
            // does not contain ".00", ".ZX" or ".INDEX". Any other code type is sent alone.
            if (nowCodeType.Equals(str_typename + ".00"))
            {
                foreach (string str in codeTypeCNameList.Keys)
                {
                    if (!str.Contains(".00") && !str.Contains(".ZX")&&!str.Contains(".INDEX"))
                    {

                        // A non-empty AllquoteCodeType acts as a list of suffixes to leave out.
                        // The key "X.ABC" is skipped when it holds "ABC". A null or empty
                        // AllquoteCodeType leaves nothing out.
                        if (AllquoteCodeType != null && AllquoteCodeType.Count > 0)
                        {
                            int indextype = str.IndexOf(".");
                            string swdetail = str.Substring(indextype + 1);
                            if (!AllquoteCodeType.Contains(swdetail))
                            {
                                typestrlist.Add(str);
                            }
                        }
                        else
                        {
                            typestrlist.Add(str);
                        }
                    }
                }

            }
            else
            {
                typestrlist.Add(nowCodeType);
            }

            List<QuoteData> datalist = new List<QuoteData>();

            IHsCommMessage msg = null;

            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_SORT, RequestNo.REQUEST);

           
            // typestrlist must hold at least one entry. If the filters removed every key,
            // typestrlist[0] throws ArgumentOutOfRangeException before any message is sent.
            if (typestrlist.Count <= 1)
            {
                // SetGroup creates the type group along with its first record. Both branches write
                // typestrlist[0] this same way.
                msg.SetGroup(RequestNo.H5SDK_TAG_SORT_TYPE_GRP).AddRecord().GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typestrlist[0]);
            }
            else
            {
                msg.SetGroup(RequestNo.H5SDK_TAG_SORT_TYPE_GRP).AddRecord().GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typestrlist[0]);
                // Later types are appended through GetGroup to that same group in list order, so
                // three types become records 0, 1 and 2.
                for (int j = 1; j < typestrlist.Count; j++)
                {

                    msg.GetGroup(RequestNo.H5SDK_TAG_SORT_TYPE_GRP).AddRecord().GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typestrlist[j]);
                    
                }
            }
            msg.GetItem(RequestNo.H5SDK_TAG_SORT_FIELD_NAME).SetString(sortEnName);
            // The int arguments are cast to uint, so a negative value wraps: a startPos of -1 goes
            // out as 4294967295.
            msg.GetItem(RequestNo.H5SDK_TAG_START_POS).SetInt32((uint)startPos);
            msg.GetItem(RequestNo.H5SDK_TAG_DATA_COUNT).SetInt32((uint)count);
            msg.GetItem(RequestNo.H5SDK_TAG_SORT_TYPE).SetInt32((uint)sortType);
            try
            {
                // The message reaches setAsynSendDic only if AsyncSend does not throw. On
                // H5SessionException the failure and the sort message number are written to the H5
                // log and the request is dropped without a retry.
                session.AsyncSend(msg);
                setAsynSendDic("sort", 0, msg);
            }
            catch (H5SessionException asyncEx)
            {
                H5sdkLog.h5log.WriteLogFile(string.Format("异步发送排序请求失败!,({0})", asyncEx.ToShortString()) + "行情排序请求接口为" + RequestNo.H5SDK_MSG_SORT);

                return;
            }
            finally
            {
            }
        }
        /// <summary>
        /// 用股票代码排序
        /// para1：起始位置 接口默认0
        /// para2:股票代码列表
        ///para3：排序字段
        ///para4：排序方式0为升序，1为降序
        ///para5：获取数量 
        /// </summary>
        public static void getSortZXList(int startPos, List<string> stockCode, string sortEnName, int sortType,int count)
        {

            List<QuoteData> datalist = new List<QuoteData>();
            string str_type = "";
            IHsCommMessage msg = null;

            // Unlike getSortQuoteInfoList, this writes no start position. Each product is listed
            // on its own in the product group, with its code and the type getCodeType derives from
            // it.
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_SORT, RequestNo.REQUEST);
            msg.GetItem(RequestNo.H5SDK_TAG_SORT_FIELD_NAME).SetString(sortEnName);

            msg.GetItem(RequestNo.H5SDK_TAG_SORT_TYPE).SetInt32((uint)sortType);

            msg.GetItem(RequestNo.H5SDK_TAG_DATA_COUNT).SetInt32((uint)count);

            IGroup Prodgroup = msg.SetGroup(RequestNo.H5SDK_TAG_SORT_PROD_GRP);

            // A null product group ends the call before anything is sent.
            if (Prodgroup == null) return;
            IGroup Typegroup = null;
            // stockCode must not be null. Each pass appends one record and then writes the type
            // into record i. That record is the one just added only because the group starts
            // empty, so two codes give records 0 and 1 in list order.
            for (int i = 0; i < stockCode.Count; i++)
            {
                str_type = getCodeType(stockCode[i]);
                Prodgroup.AddRecord().GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockCode[i]);

                Typegroup = msg.GetGroup(RequestNo.H5SDK_TAG_SORT_PROD_GRP);

                if (Typegroup != null)
                {
                    Typegroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(str_type);
                }
            }

            try
            {
                // As in getSortQuoteInfoList, registration under "sort" with 0 happens only after
                // a successful send, so both sort paths use the same key.
                session.AsyncSend(msg);
                setAsynSendDic("sort", 0, msg);
            }
            catch (H5SessionException asyncEx)
            {
                H5sdkLog.h5log.WriteLogFile(string.Format("异步发送排序请求失败!,({0})", asyncEx.ToShortString()) + "行情排序请求接口为" + RequestNo.H5SDK_MSG_SORT);

                return;
            }
            finally
            {
            }

        }
        /// <summary>
        /// Moves a quote time that falls inside a trading break, or after the last close, back to
        /// the close that began that break. time is HHMMSS while closeTimeList and openTimeList
        /// hold HHMM values, hence the ×100. The break after close k ends at open k+1. The branch
        /// taken depends on how many entries both lists share, and at most three sessions are
        /// checked.
        /// </summary>
        public static uint getTrueTime(uint time,string code)
        {
            string strlog = "";
            // With three or more sessions, a time after the third close maps to that close, and a
            // time inside the first or second break maps to the close that began it. Each change
            // is written to the sub log together with the code.
            if (closeTimeList.Count >= 3&&openTimeList.Count>=3)
            {
                if (time > (closeTimeList[2] * 100))
                {
                    strlog = code + ":  当前为休市期间，时间：" + time;
                    WriteLogToSubFile(strlog);
                    return dealFalseTime(closeTimeList[2]);
                }
                else if (time > (closeTimeList[1] * 100) && time < (openTimeList[2] * 100))
                {
                    strlog = code + ":  当前为休市期间，时间：" + time;
                    WriteLogToSubFile(strlog);
                    return dealFalseTime(closeTimeList[1]);
                }
                else if (time > (closeTimeList[0] * 100) && time < (openTimeList[1] * 100))
                {
                    strlog = code + ":  当前为休市期间，时间：" + time;
                    WriteLogToSubFile(strlog);
                    return dealFalseTime(closeTimeList[0]);
                }
                else
                {
                    return time;
                }

            }
            else if (closeTimeList.Count >= 2 && openTimeList.Count >= 2)
            {
                // Example with closes {1130, 1500} and opens {930, 1300}. 120000 lies between
                // 113000 and 130000, so it returns 113000. 150500 is past 150000, so it returns
                // 150000. 100000 comes back unchanged. The bounds are strict, so a time exactly at
                // a close or an open is not moved.
                if (time > (closeTimeList[1] * 100))
                {
                    strlog = code + ":  当前为休市期间，时间：" + time;
                    WriteLogToSubFile(strlog);
                    return dealFalseTime(closeTimeList[1]);
                }
                else if (time > (closeTimeList[0] * 100) && time < (openTimeList[1] * 100))
                {
                    strlog = code + ":  当前为休市期间，时间：" + time;
                    WriteLogToSubFile(strlog);
                    return dealFalseTime(closeTimeList[0]);
                }
                else
                {
                    return time;
                }

            }
            else if (closeTimeList.Count >= 1 && openTimeList.Count >= 1)
            {
                // With a single session only times after its close are moved; nothing before the
                // open is touched.
                if (time > (closeTimeList[0] * 100))
                {
                    strlog = code + ":  当前为休市期间，时间：" + time;
                    WriteLogToSubFile(strlog);
                    return dealFalseTime(closeTimeList[0]);
                }
                else
                {
                    return time;
                }

            }
            else
            {
                // If either list is empty, the time passes through unchanged.
                return time;
            }
        }

        /// <summary>
        /// Returns the given HHMM close time as an HHMMSS value.
        /// </summary>
        public static uint dealFalseTime(uint time)
        {
            // Example: a close of 1500 becomes 150000, the scale that getTrueTime compares
            // against.
            return time * 100;
        }

        /// <summary>
        /// Turns a column caption into the server's sort field name. tradeBizUnity.getQuoteStr maps
        /// the caption to a resource key, and the switch maps that key to the field. An unmatched
        /// key returns "" and leaves both counters as they were.
        /// </summary>
        public static string getSortEnName(string sortName)
        {
            string namekey = tradeBizUnity.getQuoteStr(sortName);

            string sortEnName = "";
            switch (namekey)
            {
                // SortStockId and SortStockName count repeated sorts on the code and name columns.
                // The code column increments SortStockId and zeroes SortStockName, the name column
                // does the reverse, and every other matched column zeroes both. Starting from
                // zero, the sequence code, code, name leaves SortStockId at 1, then 2, then 0,
                // with SortStockName ending at 1.
                case "DAIMAItemName":
                    sortEnName = "prod_code";//代码
                    SortStockId++;
                    SortStockName = 0;
                    break;
                case "MINGCHENGItemName":
                    sortEnName = "prod_name";//名称
                    SortStockName++;
                    SortStockId = 0;
                    break;
                case "ZHANGFUItemName":
                    sortEnName = "px_change_rate";//涨幅
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "ZHANGDIEItemName":
                    sortEnName = "px_change";//涨跌
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "XIANJIAItemName":
                    sortEnName = "last_px";//现价
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "ZONGLIANGItemName":
                    sortEnName = "business_amount";//总量
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "XIANLIANGItemName":
                    sortEnName = "current_amount";//现量
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "ZUOSHOUItemName":
                    sortEnName = "preclose_px";//昨收
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "KAIPANItemName":
                    sortEnName = "open_px";//开盘
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "ZUIGAOItemName":
                    sortEnName = "high_px";//最高
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "ZUIDIItemName":
                    sortEnName = "low_px";//最低
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "HUANSHOUItemName":
                    sortEnName = "turnover_ratio";//换手
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "LIUTONGItemName":
                    sortEnName = "circulation_amount";//流通
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "MAIJIAItemName":
                    sortEnName = "bid_price1";//买一价
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "MAIJIAMItemName":
                    sortEnName = "offer_price1";//卖一价
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "MAILIANGItemName":
                    sortEnName = "bid_qty1";//买量
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "MAILIANGMItemName":
                    sortEnName = "offer_qty1";//卖量
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "LIANGBIItemName":
                    sortEnName = "vol_ratio";//量比
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "WEIBIItemName":
                    sortEnName = "entrust_rate";//委比
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "ZHENFUItemName":
                    sortEnName = "amplitude";//振幅
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                case "ZONGEItemName":
                    sortEnName = "business_balance";//总额
                    SortStockId = 0;
                    SortStockName = 0;
                    break;
                default:
                    break;
            }
            return sortEnName;
        }


        //通过市场编号获取市场名称
        public static string getStrMarket(int marketIntType)
        {
            // Scans maketTypeAndNub row by row for the first MarketNub equal to the number and
            // returns that row's MaketTpye text. It returns "" when the table is null or no row
            // matches, and the first row wins if two rows share a number.
            DataRow row = null;
            string marketStr = "";
            if (maketTypeAndNub == null) return marketStr;

            for (int i = 0; i < maketTypeAndNub.Rows.Count; i++)
            {
                row = maketTypeAndNub.Rows[i];

                if (marketIntType.Equals(Convert.ToInt32(row["MarketNub"])))
                {
                    marketStr = Convert.ToString(row["MaketTpye"]);
                    break;
                }
            }

            return marketStr;
        }
        //通过市场名称获取市场编号
        public static int getNubMarket(string marketIntType)
        {
            // This is the reverse lookup, from MaketTpye text to MarketNub. The result is 0 both
            // when nothing matches or the table is null and when the matching market's number is
            // 0.
            DataRow row = null;
            int marketStr = 0;
            if (maketTypeAndNub == null) return 0;

            for (int i = 0; i < maketTypeAndNub.Rows.Count; i++)
            {
                row = maketTypeAndNub.Rows[i];

                if (marketIntType.Equals(Convert.ToString(row["MaketTpye"])))
                {
                    marketStr = Convert.ToInt32(row["MarketNub"]);
                    break;
                }
            }
            return marketStr;
        }
        /// <summary>
        /// 公有方法，解决订阅调用问题
        /// </summary>

        public static void subscribeCodes(List<string> stockList)
        {
            // The whole build and send runs under request_lock, so it never overlaps
            // subscribeCodesBJP. A null or empty list sends nothing.
            lock (request_lock)
            {
                if (stockList == null || stockList.Count <= 0)
                {
                    return;
                }
                // The caller's list is copied so that appending the index code leaves it
                // unchanged.
                List<string> stocklist_one = new List<string>();

                for (int i = 0; i < stockList.Count; i++)
                {

                    stocklist_one.Add(stockList[i]);

                }

                //添加上证代码

                string indexcodestrtype = getCodeType(indexZHCode);
                // indexZHCode is appended only when it is not already present and getCodeType
                // gives it a non-empty type, so it never appears twice because of this step.
                if (!stocklist_one.Contains(indexZHCode) && indexcodestrtype != "") stocklist_one.Add(indexZHCode);

                IHsCommMessage msg = null;
                msg = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_SUBSCRIBE, RequestNo.REQUEST);

                // The header user key carries BJPSubStr encoded with Encoding.Default, which is
                // platform dependent. subscribeCodesBJP sends the same key and differs only in
                // setting the sub type to 1 instead of 0.
                byte[] bytes = Encoding.Default.GetBytes(BJPSubStr);
                msg.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).SetRawData(bytes, bytes.Length);
                msg.GetItem(RequestNo.H5SDK_TAG_SUB_TYPE).SetInt32(0);
                IGroup group = msg.SetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
                // A null product group ends the call without sending.
                if (group == null) return;
                IGroup group2 = null;
                string strtype = "";
                try
                {
                    /*添加订阅代码*/
                    for (int i = 0; i < stocklist_one.Count; i++)
                    {
                        // A null code ends the whole call: nothing is sent, not even the codes
                        // already added. Because the return is inside try, the finally still
                        // disposes msg.
                        if (stocklist_one.Count <= 0 || stocklist_one == null)
                        {
                            return;
                        }
                        if (stocklist_one[i] == null) return;
                        strtype = getCodeType(stocklist_one[i]);

                        group.AddRecord().GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stocklist_one[i]);

                        group2 = msg.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);

                        if (group2 != null)
                        {
                            // Record i is the one just added, since the group starts empty and
                            // each pass adds exactly one record.
                            group2.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(strtype);
                        }

                        H5sdkLog.h5log.WriteLogFile("行情订阅代码：" + stocklist_one[i]);

                    }

                    /*异步发送订阅请求*/
                    session.AsyncSend(msg);

                }
            catch   (H5SessionException asyncEx)
                {

                    // Send failures go to the console rather than the H5 log. Unlike the sort and
                    // candle sends, subscriptions are never passed to setAsynSendDic.
                    Console.WriteLine(string.Format("异步发送订阅请求失败! ({0})", asyncEx.ToShortString()));
                    return;
                }
                finally
                {
                    // msg is disposed on every path that reaches the try, including straight after
                    // a successful AsyncSend.
                    if (msg != null) msg.Dispose();
                }
            }
        }


        /// <summary>
        /// 公有方法，解决包机票订阅问题 1
        /// </summary>
        /// <param name="stockList"></param>



        public static void subscribeCodesBJP(List<string> stockList)
        {
            // Repeats subscribeCodes step for step under the same lock, including the copy, the
            // added index code and the abandon-on-null rule.
            lock (request_lock)
            {
                if (stockList == null || stockList.Count <= 0)
                {
                    return;
                }
                List<string> stocklist_one = new List<string>();

                for (int i = 0; i < stockList.Count; i++)
                {

                    stocklist_one.Add(stockList[i]);

                }

                //添加上证代码

                string indexcodestrtype = getCodeType(indexZHCode);
                if (!stocklist_one.Contains(indexZHCode) && indexcodestrtype != "") stocklist_one.Add(indexZHCode);

                IHsCommMessage msg = null;
                msg = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_SUBSCRIBE, RequestNo.REQUEST);


                byte[] bytes = Encoding.Default.GetBytes(BJPSubStr);
                msg.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).SetRawData(bytes, bytes.Length);
                // This value, 1 rather than 0, is the only field that differs from subscribeCodes.
                msg.GetItem(RequestNo.H5SDK_TAG_SUB_TYPE).SetInt32(1);
                IGroup group = msg.SetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
                if (group == null) return;
                IGroup group2 = null;
                string strtype = "";
                try
                {
                    /*添加订阅代码*/
                    for (int i = 0; i < stocklist_one.Count; i++)
                    {
                        if (stocklist_one.Count <= 0 || stocklist_one == null)
                        {
                            return;
                        }
                        if (stocklist_one[i] == null) return;
                        strtype = getCodeType(stocklist_one[i]);

                        group.AddRecord().GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stocklist_one[i]);

                        group2 = msg.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);

                        if (group2 != null)
                        {
                            group2.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(strtype);
                        }

                        H5sdkLog.h5log.WriteLogFile("行情订阅代码：" + stocklist_one[i]);

                    }

                    /*异步发送订阅请求*/
                    session.AsyncSend(msg);

                }
                catch (H5SessionException asyncEx)
                {

                    Console.WriteLine(string.Format("异步发送订阅请求失败! ({0})", asyncEx.ToShortString()));
                    return;
                }
                finally
                {
                    if (msg != null) msg.Dispose();
                }
            }
        }



        /// <summary>
        /// Returns the trade date of the first MarketTradeDate pair whose key equals marketType, or
        /// 0 when the market has no entry.
        /// </summary>
        public static uint getTradeDate(int marketType)
        {
            uint groupNUb = 0;


            foreach (KeyValuePair<int, uint> d in MarketTradeDate)
            {
                if (d.Key == marketType)
                {
                    groupNUb = d.Value;
                    break;
                }
            }
            return groupNUb;

        }



        public static void AsyngetKLineInfo(string stockID, string typeCode, uint candleMode, string flag)
        {
            // Picks the candle request by period. Values up to KlineTypeReq go as a date-range
            // request through AsyngetKLineInfoDay with flag true, so the full KlineDayCount window
            // is used and dateKLineData is reset. Larger values go as the offset request built
            // below.
            if (candleMode <= KlineTypeReq)
            {
                AsyngetKLineInfoDay(stockID, typeCode, candleMode, flag,true);
            }
            else
            {
                IHsCommMessage reqMsg = null;
                reqMsg = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_CANDLE_BY_OFFSET, RequestNo.REQUEST);
                // flag goes into the header user key as Encoding.Default bytes and is also the key
                // passed to setAsynSendDic with 2.
                byte[] bytes = Encoding.Default.GetBytes(flag);
                reqMsg.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).SetRawData(bytes, bytes.Length);
                reqMsg.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID);   //代码
                reqMsg.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode);  //合约类型
                reqMsg.GetItem(RequestNo.H5SDK_TAG_CANDLE_PEROID).SetInt32(candleMode);  //周期
                // The date and time items are fetched but never given a value here. The request
                // asks for up to 100000 candles in the forward direction.
                reqMsg.GetItem(RequestNo.H5SDK_TAG_DATE);   //起始日期或者截至日期 
                reqMsg.GetItem(RequestNo.H5SDK_TAG_MIN_TIME);  //起始时间或者结束时间
                reqMsg.GetItem(RequestNo.H5SDK_TAG_DIRECTION).SetInt32(RequestNo.H5SDK_ENUM_FORWARD);   //0：向后  1：向前
                reqMsg.GetItem(RequestNo.H5SDK_TAG_DATA_COUNT).SetInt32(100000);   //向后或者向前的K线数据个数
                try
                {
                    session.AsyncSend(reqMsg);
                    // Registration happens only after a successful send. A failed send is printed
                    // to the console and nothing is registered.
                    setAsynSendDic(flag, 2, reqMsg);
                }
                catch (H5SessionException asyncEx)
                {
                    Console.WriteLine(string.Format("异步请求K线数据失败! ({0})", asyncEx.ToShortString()));
                    return;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// 获取K线信息
        /// </summary>
        /// <param name="stockID"></param>
        /// <param name="typeCode"></param>
        /// <param name="candleMode"></param>
        /// <returns></returns>
        public static List<Kline> getKLineInfo(string stockID, string typeCode, uint candleMode)
        {
            // This is the synchronous form of the offset request. It has the same fields but no
            // user key, and the caller blocks in SyncCall with a 5000 timeout. It returns null on
            // failure or when the reply has no candle group, and otherwise one Kline per record in
            // reply order.
            List<Kline> listKline = null;
            IHsCommMessage reqMsg = null;

            reqMsg = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_CANDLE_BY_OFFSET, RequestNo.REQUEST);

            reqMsg.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID);   //代码
            reqMsg.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode);  //合约类型
            reqMsg.GetItem(RequestNo.H5SDK_TAG_CANDLE_PEROID).SetInt32(candleMode);  //周期
            reqMsg.GetItem(RequestNo.H5SDK_TAG_DATE);   //起始日期或者截至日期 
            reqMsg.GetItem(RequestNo.H5SDK_TAG_MIN_TIME);  //起始时间或者结束时间
            reqMsg.GetItem(RequestNo.H5SDK_TAG_DIRECTION).SetInt32(RequestNo.H5SDK_ENUM_FORWARD);   //0：向后  1：向前
            reqMsg.GetItem(RequestNo.H5SDK_TAG_DATA_COUNT).SetInt32(100000);   //向后或者向前的K线数据个数

            IHsCommMessage msg = null;

            /*同步调用，请求K线数据*/
            try
            {
                msg = session.SyncCall(reqMsg, 5000);

                // When CheckSDK rejects the reply, ErrorInfo is called and both messages are
                // disposed before returning null. The catch does the same for any exception from
                // SyncCall or CheckSDK, but without ErrorInfo.
                if (!CheckSDK(msg))
                {
                    ErrorInfo();
                    if (reqMsg != null)
                    {
                        reqMsg.Dispose();
                    }
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    return null;
                }
            }
            catch
            {
                if (reqMsg != null)
                {
                    reqMsg.Dispose();
                }
                if (msg != null)
                {
                    msg.Dispose();
                }
                return null;
            }
            // The request is disposed once the reply is in hand. The reply stays alive until every
            // record has been read.
            if (reqMsg != null)
            {
                reqMsg.Dispose();
            }

            string stockIDEach = msg.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString();

            /*获取一组K线数据组  candle_grp*/

            IGroup group = msg.GetGroup(RequestNo.H5SDK_TAG_CANDLE_GRP);
            if (group == null) return null;

            int row_sum = group.RecordCount;

            listKline = new List<Kline>();
            Kline singleKLineData = null;
            IRecord rec = null;

            // Volumes are divided by a per-product lot size taken from sharesPerHandDic, keyed by
            // the product code echoed in the reply. Products without an entry use the global
            // sharesPerHandAmount.
            uint sharesPerHand = sharesPerHandAmount;
            if (sharesPerHandDic.Keys.Contains(stockIDEach))
            {
                sharesPerHand = sharesPerHandDic[stockIDEach];
            }

            for (int j = 0; j < row_sum; j++)
            {
                rec = group.GetRecord(j);
                singleKLineData = new Kline();

                // For candleMode up to 5 the time is the date digits followed by a four-digit
                // time: MIN_TIME 930 is padded to "0930" and 0 becomes "0000". Only three-digit
                // and zero values are padded. Larger modes use the date alone.
                if (candleMode <= 5)
                {
                    string strTime = Convert.ToString(rec.GetItem(RequestNo.H5SDK_TAG_MIN_TIME).GetInt64());
                    if (strTime.Length == 3) strTime = "0" + strTime;
                    if (strTime.Equals("0")) strTime = "0000";
                    string strDate = Convert.ToString(rec.GetItem(RequestNo.H5SDK_TAG_DATE).GetInt64());
                    if (strDate == "0") strDate = DateTime.Now.ToString(Convert.ToString(TradeDate));

                    singleKLineData.Time = UInt64.Parse(strDate + strTime);
                }
                else
                {
                    singleKLineData.Time = rec.GetItem(RequestNo.H5SDK_TAG_DATE).GetInt64();
                }
                if (singleKLineData.Time == 0)
                {
                    singleKLineData.Time = (UInt64)Convert.ToDecimal(DateTime.Now.ToString(Convert.ToString(TradeDate)));
                }

                // Prices arrive as integers and are divided by PriceScale as decimals. With a
                // scale of 1000, a raw 12345 becomes 12.345.
                singleKLineData.HighPrice = Convert.ToDecimal(rec.GetItem(RequestNo.H5SDK_TAG_HIGH_PX).GetInt32()) / PriceScale;   //最高价 
                singleKLineData.LowPrice = Convert.ToDecimal(rec.GetItem(RequestNo.H5SDK_TAG_LOW_PX).GetInt32()) / PriceScale;  //最低价 
                singleKLineData.OpenPrice = Convert.ToDecimal(rec.GetItem(RequestNo.H5SDK_TAG_OPEN_PX).GetInt32()) / PriceScale;  //开盘价
                singleKLineData.ClosePrice = Convert.ToDecimal(rec.GetItem(RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32()) / PriceScale;  //收盘价
                // Volume uses integer division and truncates, so 12345 with a lot size of 100
                // gives 123. AvgPrice receives the raw turnover, unscaled.
                singleKLineData.TotalVolume = rec.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64() / sharesPerHand;   //成交量
                singleKLineData.AvgPrice = Convert.ToDecimal(rec.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64());  //成交额
                listKline.Add(singleKLineData);
                singleKLineData = null;
            }
            if (msg != null)
            {
                msg.Dispose();
            }
            return listKline;
        }

        public static List<Kline> getKLineInfoByRange(string stockID, string typeCode, uint candleMode, string flagStr, bool flag)
        {
            // The request covers the reqMaxDayNum calendar days up to TradeDate. A trade date on
            // the 20th of a month gives a start date on the 5th, and AddDays handles month and
            // year boundaries.
            int reqMaxDayNum = 15; ;

            IHsCommMessage reqMsg = null;
            IHsCommMessage msg = null;
            reqMsg = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_CANDLE_BY_RANGE, RequestNo.REQUEST);
            UInt32 currTradeDate = TradeDate;
            // TradeDate must be a valid yyyyMMdd number. ParseExact throws on 0 or malformed
            // digits, and since this is outside the try, the exception reaches the caller.
            DateTime endDateTime = DateTime.ParseExact(Convert.ToString(currTradeDate), "yyyyMMdd", CultureInfo.CurrentCulture);
            DateTime startDateTime = endDateTime.AddDays(-reqMaxDayNum);
            DateTime StartYestodayTime = endDateTime.AddDays(-1);
            uint endDate = currTradeDate;
            currTradeDate = Convert.ToUInt32(startDateTime.ToString("yyyyMMdd"));
            int count = 1;

            List<Kline> listKline = new List<Kline>();

            reqMsg.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID);   //代码
            reqMsg.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode);  //合约类型
            reqMsg.GetItem(RequestNo.H5SDK_TAG_CANDLE_PEROID).SetInt32(candleMode);  //周期
            reqMsg.GetItem(RequestNo.H5SDK_TAG_START_DATE).SetInt32(currTradeDate);    //开始时间 
            reqMsg.GetItem(RequestNo.H5SDK_TAG_END_DATE).SetInt32(endDate);   //結束时间
            reqMsg.GetItem(RequestNo.H5SDK_TAG_DIRECTION).SetInt32(RequestNo.H5SDK_ENUM_FORWARD);   //0：向后  1：向前

            /*同步调用，请求K线数据*/
            try
            {
                msg = session.SyncCall(reqMsg, 5000);

                // Failures are handled as in getKLineInfo and return null. A reply with no candle
                // group returns an empty list instead, so callers can tell the two cases apart.
                if (!CheckSDK(msg))
                {
                    ErrorInfo();
                    if (reqMsg != null)
                    {
                        reqMsg.Dispose();
                    }
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    return null;
                }
            }
            catch
            {
                if (reqMsg != null)
                {
                    reqMsg.Dispose();
                }
                if (msg != null)
                {
                    msg.Dispose();
                }
                return null;
            }

            string stockIDEach = msg.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString();

            /*获取一组K线数据组  candle_grp*/
            IGroup group = msg.GetGroup(RequestNo.H5SDK_TAG_CANDLE_GRP);
            if (group == null)
            {
                if (reqMsg != null)
                {
                    reqMsg.Dispose();
                }
                if (msg != null)
                {
                    msg.Dispose();
                }
                return listKline;
            }

            int row_sum = group.RecordCount;
            count = row_sum;

            Kline singleKLineData = null;
            IRecord rec = null;

            ulong keyValue = 0;

            //获取每只证券的换算
            uint sharesPerHand = sharesPerHandAmount;
            if (sharesPerHandDic.Keys.Contains(stockIDEach))
            {
                sharesPerHand = sharesPerHandDic[stockIDEach];
            }

            for (int j = 0; j < row_sum; j++)
            {
                rec = group.GetRecord(j);
                singleKLineData = new Kline();

                keyValue = rec.GetItem(RequestNo.H5SDK_TAG_DATE).GetInt64();
                // The first record's date is stored in dateKLineData. A later flag-false
                // AsyngetKLineInfoDay call hands it to getKlineDate to get a narrower window than
                // the full KlineDayCount span.
                if (j == 0)
                {
                    dateKLineData = keyValue;
                }

                // Times, prices and volumes are built exactly as in getKLineInfo. The only
                // difference is that the date is read once into keyValue and reused.
                if (candleMode <= 5)
                {
                    string strTime = Convert.ToString(rec.GetItem(RequestNo.H5SDK_TAG_MIN_TIME).GetInt64());
                    if (strTime.Length == 3) strTime = "0" + strTime;
                    if (strTime.Equals("0")) strTime = "0000";
                    string strDate = Convert.ToString(keyValue);
                    if (strDate == "0") strDate = DateTime.Now.ToString(Convert.ToString(TradeDate));

                    singleKLineData.Time = UInt64.Parse(strDate + strTime);
                }
                else
                {
                    singleKLineData.Time = keyValue;
                }
                if (singleKLineData.Time == 0)
                {
                    singleKLineData.Time = (UInt64)Convert.ToDecimal(DateTime.Now.ToString(Convert.ToString(TradeDate)));
                }

                singleKLineData.HighPrice = Convert.ToDecimal(rec.GetItem(RequestNo.H5SDK_TAG_HIGH_PX).GetInt32()) / PriceScale;   //最高价 
                singleKLineData.LowPrice = Convert.ToDecimal(rec.GetItem(RequestNo.H5SDK_TAG_LOW_PX).GetInt32()) / PriceScale;  //最低价 
                singleKLineData.OpenPrice = Convert.ToDecimal(rec.GetItem(RequestNo.H5SDK_TAG_OPEN_PX).GetInt32()) / PriceScale;  //开盘价
                singleKLineData.ClosePrice = Convert.ToDecimal(rec.GetItem(RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32()) / PriceScale;  //收盘价
                singleKLineData.TotalVolume = rec.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64() / sharesPerHand;   //成交量
                singleKLineData.AvgPrice = Convert.ToDecimal(rec.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64());  //成交额
                listKline.Add(singleKLineData);

                singleKLineData = null;
            }
            // Both messages are disposed here because this method, unlike getKLineInfo, keeps the
            // request until all records have been read.
            if (reqMsg != null)
            {
                reqMsg.Dispose();
            }
            if (msg != null)
            {
                msg.Dispose();
            }
            return listKline;
        }

        public static void AsyngetKLineInfoDay(string stockID, string typeCode, uint candleMode, string flagStr,bool flag)
        {

            IHsCommMessage reqMsg = null;

            // Sends a date-range candle request with flagStr in the header user key and registers
            // it under flagStr with 2. flag true, or flag false while dateKLineData is still 0,
            // asks for the full window ending at TradeDate. Otherwise the window comes from
            // getKlineDate.
            reqMsg = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_CANDLE_BY_RANGE, RequestNo.REQUEST);
            byte[] bytes = Encoding.Default.GetBytes(flagStr);
            reqMsg.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).SetRawData(bytes, bytes.Length);

            uint endDate = TradeDate; ;
            uint startDate = endDate;

            if (flag)
            {
                endDate = TradeDate;

                // With TradeDate 0 the method returns before anything is sent.
                if (endDate == 0) return;

                // Convert.ToDateTime must be able to parse what dealDate returns. The start is
                // KlineDayCount calendar days earlier, so if KlineDayCount were 30, the 31st of a
                // month would start from the 1st.
                string oldDate = tradeBizUnity.dealDate(endDate.ToString());

                DateTime dateTime = Convert.ToDateTime(oldDate);

                DateTime newDate = dateTime.AddDays(0 - KlineDayCount);

                string dayDate = newDate.ToString("yyyyMMdd");

                startDate = endDate;

                if (dayDate != "")
                {
                    startDate = Convert.ToUInt32(dayDate);
                }

                // Resetting dateKLineData means the next flag-false call repeats the full window,
                // unless getKLineInfoByRange has stored a date in between.
                dateKLineData = 0;
            }
            else
            {
                if (dateKLineData == 0)
                {
                    endDate = TradeDate;

                    if (endDate == 0) return;

                    string oldDate = tradeBizUnity.dealDate(endDate.ToString());

                    DateTime dateTime = Convert.ToDateTime(oldDate);

                    DateTime newDate = dateTime.AddDays(0 - KlineDayCount);

                    string dayDate = newDate.ToString("yyyyMMdd");

                    startDate = endDate;

                    if (dayDate != "")
                    {
                        startDate = Convert.ToUInt32(dayDate);
                    }

                    dateKLineData = 0;
                }
                else
                {
                    //减少请求的数据
                    List<uint> dateList = getKlineDate(dateKLineData.ToString());
                    // getKlineDate must return at least two values, start then end. Fewer entries
                    // make this indexing throw before anything is sent.
                    startDate = dateList[0];
                    endDate = dateList[1];
                }

            }

            reqMsg.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID);   //代码
            reqMsg.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode);  //合约类型
            reqMsg.GetItem(RequestNo.H5SDK_TAG_CANDLE_PEROID).SetInt32(candleMode);  //周期
            reqMsg.GetItem(RequestNo.H5SDK_TAG_START_DATE).SetInt32(startDate);    //开始时间 
            reqMsg.GetItem(RequestNo.H5SDK_TAG_END_DATE).SetInt32(endDate);   //結束时间
            reqMsg.GetItem(RequestNo.H5SDK_TAG_DIRECTION).SetInt32(RequestNo.H5SDK_ENUM_FORWARD);   //0：向后  1：向前

            try
            {
                // A send failure is printed to the console and the method returns without
                // registering the request.
                session.AsyncSend(reqMsg);

                setAsynSendDic(flagStr, 2, reqMsg);
            }
            catch (H5SessionException asyncEx)
            {
                Console.WriteLine(string.Format("异步请求K线数据失败! ({0})", asyncEx.ToShortString()));
                return;
            }
            finally
            {
            }
        }
    }
}
