/*
 * Builds market snapshot requests on the shared session and turns the replies into QuoteData
 * objects. Asynchronous requests are kept in quoteAsynSendDic under asynLocker. setAsynSendDic
 * stores or refreshes an entry, sendAsynSend resends entries that have waited at least
 * asynSendTime seconds, and setAsynSendDicReturn removes an entry and disposes its message once a
 * reply arrives. getQuoteInfo and getOtherMarketIndexQuote make a blocking call with a 5000 ms
 * timeout. They divide raw integer fields by PriceScale, convert volumes to lots with
 * sharesPerHand, and record a one-time price difference per code in difPricelist. Both return null
 * when PriceScale is zero or when the call or reply check fails.
 */
using Alnonex.H5.SDK;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace AddIns_Global_View
{
    /// <summary>
    /// 保存全局数据媒介
    /// </summary>
    public partial class GlobalData
    {
        /// <summary>
        /// 初始化
        /// </summary>
        private static void initTradeTimeDT()
        {
            // The table is created on first use and reused afterwards, so every caller shares one
            // dtTradeTime instance.
            if (dtTradeTime == null)
            {
                dtTradeTime = new DataTable();
            }
            // Columns are cleared before they are added again because adding an existing column
            // name to a DataTable throws DuplicateNameException. This lets the method run more
            // than once.
            if (dtTradeTime.Columns.Count > 0 || dtTradeTime.Rows.Count > 0)
            {
                dtTradeTime.Columns.Clear();
            }

            // All six columns are typed as string, so trade times and minutes are stored as text
            // and readers must parse them.
            dtTradeTime.Columns.Add("MarketType", typeof(string));
            dtTradeTime.Columns.Add("StartTime", typeof(string));
            dtTradeTime.Columns.Add("StartMin", typeof(string));
            dtTradeTime.Columns.Add("EndTime", typeof(string));
            dtTradeTime.Columns.Add("EndMin", typeof(string));
            dtTradeTime.Columns.Add("BreakTime", typeof(string));

        }

        /// <summary>
        /// 用于存储异步发送请求
        /// </summary>
        /// <param name="AsynSendFlag"></param>
        /// <param name="AsynSendView"></param>
        /// <param name="requestMessage"></param>
        public static void setAsynSendDic(string AsynSendFlag, int AsynSendView, IHsCommMessage requestMessage)
        {
            // The dictionary is keyed by the flag string, so each flag has at most one pending
            // entry at a time.
            if (quoteAsynSendDic == null)
                quoteAsynSendDic = new System.Collections.Generic.Dictionary<string, quoteAsynSendData>();
            // Any exception while storing is swallowed, so the caller gets no error and the entry
            // may simply be missing.
            try
            {
                // asynLocker serialises this method with setAsynSendDicReturn and sendAsynSend,
                // which read, modify and remove the same entries.
                lock (asynLocker)
                {
                    quoteAsynSendData dic = null;
                    //当字典未存储数据时
                    if (!quoteAsynSendDic.ContainsKey(AsynSendFlag))
                    {
                        // A new entry starts with the current time, so sendAsynSend waits one full
                        // asynSendTime interval before its first resend.
                        dic = new quoteAsynSendData();
                        dic.AsynSendFlag = AsynSendFlag;
                        dic.AsynSendTime = DateTime.Now;
                        dic.AsynSendView = AsynSendView;
                        dic.isAsynSendReturn = false;
                        dic.requestMessage = requestMessage;
                        quoteAsynSendDic.Add(AsynSendFlag, dic);
                    }
                    else//当字典中存在数据时
                    {
                        // For an existing flag the timestamp is refreshed, which postpones the
                        // next timed resend of that entry.
                        dic = quoteAsynSendDic[AsynSendFlag];
                        dic.AsynSendTime = DateTime.Now;
                        // A null requestMessage keeps the stored message, so a caller can refresh
                        // the timer and view value without replacing the request.
                        if (requestMessage != null)
                        {
                            // The dictionary owns the stored message, so the old one is disposed
                            // before the new one takes its place.
                            if (dic.requestMessage != null)
                                dic.requestMessage.Dispose();

                            dic.requestMessage = null;
                            dic.requestMessage = requestMessage;
                        }
                        dic.AsynSendView = AsynSendView;
                        dic.isAsynSendReturn = false;
                        // Writing the value back under the same key keeps the stored entry current
                        // whether quoteAsynSendData is a class or a struct.
                        quoteAsynSendDic[AsynSendFlag] = dic;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 当行情返回后,修改对应发送为true,表示已经返回信息
        /// </summary>
        /// <param name="AsynSendFlag"></param>
        public static void setAsynSendDicReturn(string AsynSendFlag)
        {
            // When nothing is pending the method returns early. These checks run before the lock
            // is taken.
            if (quoteAsynSendDic == null)
                return;
            if (!(quoteAsynSendDic.Count > 0))
                return;
            try
            {
                lock (asynLocker)
                {
                    quoteAsynSendData dic = null;
                    // Unknown flags are ignored. A second reply for the same flag does nothing,
                    // because the first reply already removed the entry.
                    if (quoteAsynSendDic.ContainsKey(AsynSendFlag))
                    {
                        dic = quoteAsynSendDic[AsynSendFlag];
                        if (dic != null && dic.requestMessage != null)
                        {
                            // The stored request is disposed because the entry is dropped. The
                            // flag is no longer resent until setAsynSendDic stores it again.
                            dic.requestMessage.Dispose();
                        }
                        quoteAsynSendDic.Remove(AsynSendFlag);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 定时循环发送异步结构体
        /// </summary>
        public static void sendAsynSend()
        {
            if (quoteAsynSendDic == null)
                return;
            if (!(quoteAsynSendDic.Count > 0))
                return;
            try
            {
                lock (asynLocker)
                {
                    // Keys are copied into a list first so the loop can index entries by position
                    // inside the lock.
                    List<string> key = new List<string>(quoteAsynSendDic.Keys);
                    for (int i = 0; i < key.Count; i++)
                    {
                        DateTime AsynSendTime = quoteAsynSendDic[key[i]].AsynSendTime;
                        TimeSpan span = DateTime.Now - AsynSendTime;
                        // Elapsed seconds are built from the Minutes and Seconds parts only. A 90
                        // s wait gives 1*60+30 = 90, while a span of 1 h 0 min 10 s gives 10
                        // because hours and days are not counted.
                        if ((span.Minutes * 60 + span.Seconds) < GlobalData.asynSendTime)
                            continue;
                        //只发送窗口已经打开的异步请求
                        if (quoteAsynSendDic[key[i]].AsynSendView == GlobalData.TimeKLineQuoteVisible)
                        {
                            // If the session is not connected and logged on, the timestamp is left
                            // unchanged, so the entry stays due and is tried again on the next
                            // call. Entries whose view value differs from TimeKLineQuoteVisible
                            // stay stored but are not sent.
                            if (session != null && session.Connected && session.Logon)
                            {
                                // The same stored message object is sent again. It is not disposed
                                // here because the dictionary still owns it.
                                session.AsyncSend(quoteAsynSendDic[key[i]].requestMessage);
                                // Resetting the time restarts the asynSendTime interval for this
                                // entry.
                                quoteAsynSendDic[key[i]].AsynSendTime = DateTime.Now;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends a snapshot request without waiting for the reply. The flag string is encoded with
        /// Encoding.Default and written as raw bytes into the head's user key item, so it travels
        /// with the request.
        /// </summary>
        public static void AsyngetQuoteInfo(string stockCode, string flag)
        {

            // The code type and the market string are both derived from stockCode and compared to
            // normalise the type code before it is put in the request.
            string strCodeType = getCodeType(stockCode);

            //获取市场类型
            int LastMarketType = getMarketType(stockCode);
            //获取市场字符串
            string curMarketType = getStrMarket(LastMarketType);
            //如果代码以SH.00，SZ.00结尾则去掉.00
            if (strCodeType.Equals(curMarketType + ".00"))
                strCodeType = curMarketType;

            //创建请求包
            IHsCommMessage requestMessage = null;

            QuoteData box = new QuoteData();
            // Creating the message happens outside the try block, so an exception from session
            // here propagates to the caller instead of being logged.
            requestMessage = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_SNAPSHOT, RequestNo.REQUEST);
            byte[] tmp = System.Text.Encoding.Default.GetBytes(flag);
            requestMessage.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).SetRawData(tmp, tmp.Length);
            requestMessage.SetGroup(RequestNo.H5SDK_TAG_PROD_GRP).AddRecord().GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockCode, 0);
            // The product group was created just above, so the type code is written into the same
            // first record as the product code.
            if (requestMessage.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP) != null)
            {
                requestMessage.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP).GetRecord(0).GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(strCodeType, 0);
            }
            try
            {
                session.AsyncSend(requestMessage);
                // Only the "stockInfo" and "TIMEINFO" flags are stored for timed resend, with view
                // value 1; other flags are sent once and the message is released here.
                if (flag.Equals("stockInfo") || flag.Equals("TIMEINFO"))
                {
                    setAsynSendDic(flag, 1, requestMessage);
                }
                else
                {
                    requestMessage.Dispose();
                }

            }
            catch (H5SessionException e1)
            {
                // If sending fails, the message is disposed and the failure is logged.
                // setAsynSendDic is not reached, so the request is not stored for timed resend.
                requestMessage.Dispose();
                H5sdkLog.h5log.WriteLogFile(string.Format("异步发送单只行情快照失败!,({0})", e1.ToShortString()) + "行情请求接口为" + RequestNo.H5SDK_MSG_SNAPSHOT);
            }
            finally
            {

            }
        }

        #region 单只股票行情快照
        /// <summary>
        /// 取商品快照
        /// </summary>
        /// <param name="stockCode">商品代码</param>
        public static QuoteData getQuoteInfo(string stockCode)
        {
            // Every price below is divided by PriceScale, so a zero scale makes the method return
            // null before any request is built.
            if (PriceScale == 0)
                return null;
            string strCodeType = getCodeType(stockCode);

            //获取市场类型
            int LastMarketType = getMarketType(stockCode);
            //获取市场字符串
            string curMarketType = getStrMarket(LastMarketType);
            //如果代码以SH.00，SZ.00结尾则去掉.00
            if (strCodeType.Equals(curMarketType + ".00"))
                strCodeType = curMarketType;

            //创建请求包
            IHsCommMessage requestMessage = null;
            IHsCommMessage recvMessage = null;
            QuoteData box = new QuoteData();
            try
            {
                // The request carries one product record with the code and the normalised type
                // code, the same layout as AsyngetQuoteInfo.
                requestMessage = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_SNAPSHOT, RequestNo.REQUEST);
                requestMessage.SetGroup(RequestNo.H5SDK_TAG_PROD_GRP).AddRecord().GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockCode, 0);
                if (requestMessage.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP) != null)
                {
                    requestMessage.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP).GetRecord(0).GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(strCodeType, 0);
                }
                // SyncCall blocks the calling thread for up to 5000 ms while it waits for the
                // reply.
                recvMessage = session.SyncCall(requestMessage, 5000);
                //检查返回包是否正确
                if (!CheckSDK(recvMessage))
                {
                    // When the reply fails CheckSDK, ErrorInfo is called and both messages are
                    // disposed before the method returns null.
                    ErrorInfo();
                    if (recvMessage != null)
                    {
                        recvMessage.Dispose();
                    }
                    if (requestMessage != null)
                    {
                        requestMessage.Dispose();
                    }
                    return null;
                }
            }
            catch
            {
                // Any exception from building, sending or checking, a timeout included, disposes
                // whatever messages exist and returns null.
                if (requestMessage != null)
                {
                    requestMessage.Dispose();
                }
                if (recvMessage != null)
                {
                    recvMessage.Dispose();
                }
                return null;
            }
            // The request is no longer needed once a valid reply is held, so only recvMessage
            // stays alive from here on.
            if (requestMessage != null)
            {
                requestMessage.Dispose();
            }
            //获取应答包中商品域的组对象
            IGroup outGroup = recvMessage.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
            // A reply without a product group yields null. recvMessage is disposed first so it is
            // not left undisposed.
            if (outGroup == null)
            {
                recvMessage.Dispose();
                return null;
            }

            //获取记录对象
            IRecord recordItem = outGroup.GetRecord(0);
            // A zero lot size is replaced by 100 because every volume below is divided by it. For
            // example, 1500 shares at 100 per lot becomes 15.
            box.sharesPerHand = recordItem.GetItem(RequestNo.HSSDK_TAG_SHARES_PER_HAND).GetInt32(0);
            if (box.sharesPerHand == 0)
            {
                box.sharesPerHand = 100;
            }
            // The shared sharesPerHand is set only when it is still zero, so the first snapshot
            // that arrives fixes it for later users.
            if (sharesPerHand == 0)
            {
                sharesPerHand = box.sharesPerHand;
            }
            box.StockID = recordItem.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
            // The product name arrives as raw bytes and is turned into a string by changeEncoding.
            box.StockName = changeEncoding(recordItem.GetItem(RequestNo.H5SDK_TAG_PROD_NAME).GetRawData(0));
            // Prices arrive as scaled integers. With a PriceScale of 1000, a raw 12345 becomes
            // 12.345.
            box.close = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32(0)) / PriceScale;
            box.open = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_OPEN_PX).GetInt32(0)) / PriceScale;
            box.high = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_HIGH_PX).GetInt32(0)) / PriceScale;
            box.lastVol = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_CURRENT_AMOUNT).GetInt32(0)) / box.sharesPerHand;
            box.low = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_LOW_PX).GetInt32(0)) / PriceScale;
            box.preClose = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_PRECLOSE_PX).GetInt32(0)) / PriceScale;
            box.tradeStatus = recordItem.GetItem(RequestNo.H5SDK_TAG_TRADE_STATUS).GetString(0);

            #region 涨跌
            //如果存在preprePricelist集合
            if (preprePricelist.Keys.Contains(box.StockID))
            {
                //当difPricelist集合不包含的时候
                if (!difPricelist.Keys.Contains(box.StockID))
                {
                    // difPricelist gets one entry per code, only the first time the code is seen,
                    // and later snapshots never update it. The value is preClose minus the
                    // preprePricelist price, or 0 if either is zero. For example, 10.50 - 10.20 =
                    // 0.30.
                    if ((preprePricelist[box.StockID] == 0) || box.preClose == 0)
                        difPricelist.Add(box.StockID, 0);
                    else
                        difPricelist.Add(box.StockID, box.preClose - preprePricelist[box.StockID]);
                }
            }
            else
            {
                // Codes missing from preprePricelist still get a 0 entry, so difPricelist holds
                // every code that has been fetched.
                if (!difPricelist.Keys.Contains(box.StockID))
                    difPricelist.Add(box.StockID, 0);
            }
            #endregion

            // Record 0 of the bid and offer groups supplies buypx/buysize and sellpx/sellsize.
            // When a group is absent, those fields keep their defaults.
            IGroup bidGroup = recordItem.GetGroup(RequestNo.H5SDK_TAG_BID_GRP);
            IGroup offerGroup = recordItem.GetGroup(RequestNo.H5SDK_TAG_OFFER_GRP);
            if (bidGroup != null)
            {
                box.buypx = Convert.ToDecimal(bidGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                // This is long division before the cast, so partial lots are dropped. For example,
                // 250 shares at 100 per lot gives 2.
                box.buysize = (long)(bidGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / box.sharesPerHand);
            }
            if (offerGroup != null)
            {
                box.sellpx = Convert.ToDecimal(offerGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                box.sellsize = (long)(offerGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / box.sharesPerHand);
            }
            box.chg = Convert.ToDecimal((int)recordItem.GetItem(RequestNo.H5SDK_TAG_PX_CHANGE).GetInt32(0)) / PriceScale;
            // Rates are divided by 100 rather than PriceScale. A raw 256 becomes 2.56.
            box.chgPct = Convert.ToDecimal((int)recordItem.GetItem(RequestNo.H5SDK_TAG_PX_CHANGE_RATE).GetInt32(0)) / 100M;
            box.last = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_LAST_PX).GetInt32(0)) / PriceScale;
            box.amplitude = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_AMPLITUDE).GetInt32(0)) / 100M;
            box.orderPct = Convert.ToDecimal((int)recordItem.GetItem(RequestNo.H5SDK_TAG_ENTRUST_RATE).GetInt32(0)) / 100M;
            // The entrust difference is taken as is, with no scaling.
            box.orderDiff = Convert.ToDecimal((long)recordItem.GetItem(RequestNo.H5SDK_TAG_ENTRUST_DIFF).GetInt64(0));
            box.uppx = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_UP_PRICE).GetInt32(0)) / PriceScale;
            box.downpx = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_DOWN_PRICE).GetInt32(0)) / PriceScale;
            box.wavg = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) / PriceScale;
            // Inner and outer volume use decimal division, so fractional lots are kept, unlike
            // buysize and vol.
            box.invol = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_IN).GetInt64(0)) / box.sharesPerHand;
            box.outvol = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_OUT).GetInt64(0)) / box.sharesPerHand;
            box.circulationShares = Convert.ToDecimal(recordItem.GetItem(RequestNo.HSSDK_TAG_CIRCULATION_AMOUNT).GetInt64(0));
            box.totalShares = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_TOTAL_SHARES).GetInt64(0));
            box.marketValue = Convert.ToDecimal(recordItem.GetItem(RequestNo.HSSDK_TAG_MARKET_VALUE).GetInt64(0));
            box.circulationValue = Convert.ToDecimal(recordItem.GetItem(RequestNo.HSSDK_TAG_CIRCULATION_VALUE).GetInt64(0));
            box.turnoverRatio = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_TURNOVER_RATIO).GetInt32(0)) / 100M;
            box.pe = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_PE_RATE).GetInt32(0)) / PriceScale;
            box.dynPb = Convert.ToDecimal(recordItem.GetItem(RequestNo.HSSDK_TAG_DYN_PB_RATE).GetInt32(0)) / PriceScale;
            box.mins = recordItem.GetItem(RequestNo.H5SDK_TAG_TRADE_MINS).GetInt32(0);
            box.volRatio = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_VOL_RATIO).GetInt32(0)) / PriceScale;
            // vol uses integer division, so it truncates. For example, 1999 shares at 100 per lot
            // gives 19.
            box.vol = recordItem.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / box.sharesPerHand;
            // Without the balance-scale item, the raw turnover integer is used unscaled. With it,
            // the scaled value is used.
            if (!recordItem.IsExist(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE))
            {
                box.turnover = recordItem.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
            }
            else
            {
                box.turnover = (decimal)recordItem.GetItem(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE).GetInt64(0) / PriceScale;
                // A zero scaled turnover falls back to the raw turnover item. For INDEX code types
                // above banlanceValue, the value is rounded to a whole number through the "{0:0}"
                // format. For example, 1234.6 becomes 1235.
                if (box.turnover == 0 || (strCodeType.Contains("INDEX") && box.turnover > banlanceValue))
                {
                    if (box.turnover == 0)
                    {
                        box.turnover = recordItem.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
                    }
                    else
                    {
                        //30公斤的转换为整数。带小数的读不到
                        box.turnover = Convert.ToDecimal(String.Format("{0:0}", box.turnover));
                    }
                }
            }
            // Rise, fall and member counts and the total buy and sell amounts are copied without
            // scaling.
            box.fallCount = recordItem.GetItem(RequestNo.HSSDK_TAG_FALL_COUNT).GetInt32(0);
            box.riseCount = recordItem.GetItem(RequestNo.HSSDK_TAG_RISE_COUNT).GetInt32(0);
            box.memberCount = recordItem.GetItem(RequestNo.HSSDK_TAG_MEMBER_COUNT).GetInt32(0);
            box.tolBuyAmount = recordItem.GetItem(RequestNo.H5SDK_TAG_TOTAL_BUY_AMOUNT).GetInt32(0);
            box.tolSellAmount = recordItem.GetItem(RequestNo.H5SDK_TAG_TOTAL_SELL_AMOUNT).GetInt32(0);

            // The four depth lists are always created, so callers get empty lists rather than null
            // when no depth is filled.
            box.bidList = new List<long>();
            box.offerList = new List<long>();
            box.bidPriceList = new List<decimal>();
            box.offerPriceList = new List<decimal>();
            //获取买五简要
            if (bidGroup != null && bidGroup.RecordCount >= 5)
            {
                // Depth is copied only when the group has at least five records, and then every
                // record is copied. bidList and bidPriceList stay parallel, with index i coming
                // from the same record.
                for (int i = 0; i < bidGroup.RecordCount; i++)
                {
                    // Lots are truncated by long division, like buysize.
                    long hand = (long)bidGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / box.sharesPerHand;
                    decimal entrustPrice = Convert.ToDecimal(bidGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                    box.bidList.Add(hand);
                    box.bidPriceList.Add(entrustPrice);
                }
            }
            //获取卖五简报
            if (offerGroup != null && offerGroup.RecordCount >= 5)
            {

                // The offer side follows the same rule as the bid side. Fewer than five records
                // leaves offerList and offerPriceList empty.
                for (int i = 0; i < offerGroup.RecordCount; i++)
                {
                    long hand = (long)offerGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / box.sharesPerHand;
                    decimal entrustPrice = Convert.ToDecimal(offerGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                    box.offerList.Add(hand);
                    box.offerPriceList.Add(entrustPrice);
                }
            }

            // recvMessage is disposed here on success; requestMessage right after the call.
            if (recvMessage != null)
            {
                recvMessage.Dispose();
            }
            return box;
        }
        #endregion

        /// <summary>
        /// 取指数快照
        /// </summary>
        /// <returns></returns>
        private static QuoteData getOtherMarketIndexQuote()
        {
            if (PriceScale == 0)
                return null;
            // The code and type come from the shared fields indexZHCode and marketIndexType, not
            // from parameters. marketIndexType serves as both the market string and the type code
            // sent in the request.
            string stockCode = indexZHCode;
            string LastMarketType = marketIndexType;
            string hqType = marketIndexType;
            //创建请求包
            IHsCommMessage requestMessage = null;
            IHsCommMessage recvMessage = null;
            QuoteData box = new QuoteData();
            try
            {
                requestMessage = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_SNAPSHOT, RequestNo.REQUEST);
                requestMessage.SetGroup(RequestNo.H5SDK_TAG_PROD_GRP).AddRecord().GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockCode, 0);
                if (requestMessage.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP) != null)
                {
                    requestMessage.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP).GetRecord(0).GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(hqType, 0);
                }
                // This uses the same blocking call, 5000 ms timeout and disposal paths as
                // getQuoteInfo, and returns null on any failure.
                recvMessage = session.SyncCall(requestMessage, 5000);
                //检查返回包是否正确
                if (!CheckSDK(recvMessage))
                {
                    ErrorInfo();
                    if (recvMessage != null)
                    {
                        recvMessage.Dispose();
                    }
                    if (requestMessage != null)
                    {
                        requestMessage.Dispose();
                    }
                    return null;
                }
            }
            catch
            {
                if (requestMessage != null)
                {
                    requestMessage.Dispose();
                }
                if (recvMessage != null)
                {
                    recvMessage.Dispose();
                }
                return null;
            }
            if (requestMessage != null)
            {
                requestMessage.Dispose();
            }
            //获取应答包中商品域的组对象
            IGroup outGroup = recvMessage.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
            // A reply without a product group returns null after recvMessage is disposed.
            if (outGroup == null)
            {
                recvMessage.Dispose();
                return null;
            }

            //获取记录对象
            IRecord recordItem = outGroup.GetRecord(0);
            // The same lot-size default of 100 applies, and the shared sharesPerHand is filled
            // only if it is still zero.
            box.sharesPerHand = recordItem.GetItem(RequestNo.HSSDK_TAG_SHARES_PER_HAND).GetInt32(0);
            if (box.sharesPerHand == 0)
            {
                box.sharesPerHand = 100;
            }
            if (sharesPerHand == 0)
            {
                sharesPerHand = box.sharesPerHand;
            }
            box.StockID = recordItem.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
            box.StockName = changeEncoding(recordItem.GetItem(RequestNo.H5SDK_TAG_PROD_NAME).GetRawData(0));
            // Unlike getQuoteInfo, this method also copies the returned type code into hqTypeCode.
            box.hqTypeCode = recordItem.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0);
            box.close = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32(0)) / PriceScale;
            box.open = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_OPEN_PX).GetInt32(0)) / PriceScale;
            box.high = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_HIGH_PX).GetInt32(0)) / PriceScale;
            box.lastVol = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_CURRENT_AMOUNT).GetInt32(0)) / box.sharesPerHand;
            box.low = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_LOW_PX).GetInt32(0)) / PriceScale;
            box.preClose = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_PRECLOSE_PX).GetInt32(0)) / PriceScale;
            box.tradeStatus = recordItem.GetItem(RequestNo.H5SDK_TAG_TRADE_STATUS).GetString(0);

            #region 涨跌
            //如果存在preprePricelist集合
            if (preprePricelist.Keys.Contains(box.StockID))
            {
                //当difPricelist集合不包含的时候
                if (!difPricelist.Keys.Contains(box.StockID))
                {
                    // The same one-time rule fills difPricelist for the index code, keyed by the
                    // StockID returned in the reply.
                    if ((preprePricelist[box.StockID] == 0) || box.preClose == 0)
                        difPricelist.Add(box.StockID, 0);
                    else
                        difPricelist.Add(box.StockID, box.preClose - preprePricelist[box.StockID]);
                }
            }
            else
            {
                if (!difPricelist.Keys.Contains(box.StockID))
                    difPricelist.Add(box.StockID, 0);
            }
            #endregion

            IGroup bidGroup = recordItem.GetGroup(RequestNo.H5SDK_TAG_BID_GRP);
            IGroup offerGroup = recordItem.GetGroup(RequestNo.H5SDK_TAG_OFFER_GRP);
            // The top bid and offer come from record 0, with lots truncated by long division.
            if (bidGroup != null)
            {
                box.buypx = Convert.ToDecimal(bidGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                box.buysize = (long)(bidGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / box.sharesPerHand);
            }
            if (offerGroup != null)
            {
                box.sellpx = Convert.ToDecimal(offerGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                box.sellsize = (long)(offerGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / box.sharesPerHand);
            }
            box.chg = Convert.ToDecimal((int)recordItem.GetItem(RequestNo.H5SDK_TAG_PX_CHANGE).GetInt32(0)) / PriceScale;
            box.chgPct = Convert.ToDecimal((int)recordItem.GetItem(RequestNo.H5SDK_TAG_PX_CHANGE_RATE).GetInt32(0)) / 100M;
            box.last = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_LAST_PX).GetInt32(0)) / PriceScale;
            box.amplitude = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_AMPLITUDE).GetInt32(0)) / 100M;
            box.orderPct = Convert.ToDecimal((int)recordItem.GetItem(RequestNo.H5SDK_TAG_ENTRUST_RATE).GetInt32(0)) / 100M;
            box.orderDiff = Convert.ToDecimal((long)recordItem.GetItem(RequestNo.H5SDK_TAG_ENTRUST_DIFF).GetInt64(0));
            box.uppx = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_UP_PRICE).GetInt32(0)) / PriceScale;
            box.downpx = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_DOWN_PRICE).GetInt32(0)) / PriceScale;
            box.wavg = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) / PriceScale;
            box.invol = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_IN).GetInt64(0)) / box.sharesPerHand;
            box.outvol = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_OUT).GetInt64(0)) / box.sharesPerHand;
            box.circulationShares = Convert.ToDecimal(recordItem.GetItem(RequestNo.HSSDK_TAG_CIRCULATION_AMOUNT).GetInt64(0));
            box.totalShares = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_TOTAL_SHARES).GetInt64(0));
            box.marketValue = Convert.ToDecimal(recordItem.GetItem(RequestNo.HSSDK_TAG_MARKET_VALUE).GetInt64(0));
            box.circulationValue = Convert.ToDecimal(recordItem.GetItem(RequestNo.HSSDK_TAG_CIRCULATION_VALUE).GetInt64(0));
            box.turnoverRatio = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_TURNOVER_RATIO).GetInt32(0)) / 100M;
            box.pe = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_PE_RATE).GetInt32(0)) / PriceScale;
            box.dynPb = Convert.ToDecimal(recordItem.GetItem(RequestNo.HSSDK_TAG_DYN_PB_RATE).GetInt32(0)) / PriceScale;
            box.mins = recordItem.GetItem(RequestNo.H5SDK_TAG_TRADE_MINS).GetInt32(0);
            box.volRatio = Convert.ToDecimal(recordItem.GetItem(RequestNo.H5SDK_TAG_VOL_RATIO).GetInt32(0)) / PriceScale;
            box.vol = recordItem.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / box.sharesPerHand;
            if (!recordItem.IsExist(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE))
            {
                box.turnover = recordItem.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
            }
            else
            {
                box.turnover = (decimal)recordItem.GetItem(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE).GetInt64(0) / PriceScale;
                // The INDEX test here checks marketIndexType, not a type derived from the code,
                // before it rounds a large turnover to a whole number.
                if (box.turnover == 0 || (LastMarketType.Contains("INDEX") && box.turnover > banlanceValue))
                {
                    if (box.turnover == 0)
                    {
                        box.turnover = recordItem.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
                    }
                    else
                    {
                        //30公斤的转换为整数。带小数的读不到
                        box.turnover = Convert.ToDecimal(String.Format("{0:0}", box.turnover));
                    }
                }
            }
            box.fallCount = recordItem.GetItem(RequestNo.HSSDK_TAG_FALL_COUNT).GetInt32(0);
            box.riseCount = recordItem.GetItem(RequestNo.HSSDK_TAG_RISE_COUNT).GetInt32(0);
            box.memberCount = recordItem.GetItem(RequestNo.HSSDK_TAG_MEMBER_COUNT).GetInt32(0);
            box.tolBuyAmount = recordItem.GetItem(RequestNo.H5SDK_TAG_TOTAL_BUY_AMOUNT).GetInt32(0);
            box.tolSellAmount = recordItem.GetItem(RequestNo.H5SDK_TAG_TOTAL_SELL_AMOUNT).GetInt32(0);

            // As in getQuoteInfo, depth lists start empty and are filled only when a group has at
            // least five records.
            box.bidList = new List<long>();
            box.offerList = new List<long>();
            box.bidPriceList = new List<decimal>();
            box.offerPriceList = new List<decimal>();
            //获取买五简要
            if (bidGroup != null && bidGroup.RecordCount >= 5)
            {
                for (int i = 0; i < bidGroup.RecordCount; i++)
                {
                    long hand = (long)bidGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / box.sharesPerHand;
                    decimal entrustPrice = Convert.ToDecimal(bidGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                    box.bidList.Add(hand);
                    box.bidPriceList.Add(entrustPrice);
                }
            }
            //获取卖五简报
            if (offerGroup != null && offerGroup.RecordCount >= 5)
            {

                for (int i = 0; i < offerGroup.RecordCount; i++)
                {
                    long hand = (long)offerGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / box.sharesPerHand;
                    decimal entrustPrice = Convert.ToDecimal(offerGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                    box.offerList.Add(hand);
                    box.offerPriceList.Add(entrustPrice);
                }
            }

            // The reply is disposed only on this success path. The request was disposed right
            // after the call.
            if (recvMessage != null)
            {
                recvMessage.Dispose();
            }
            return box;
        }
    }
}
