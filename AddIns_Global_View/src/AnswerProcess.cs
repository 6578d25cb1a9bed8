/*
 * Turns quote-server replies into lists of QuoteData, TrendUnitEx, Kline and TickDirection objects
 * and hands them to subscribers through static events. Each get method takes one reply message and
 * reads its repeating group record by record. It scales raw integer prices by
 * GlobalData.PriceScale and volumes by the lot size, then picks which event to raise, often from
 * the request key in the message head. The methods share state through GlobalData: getAsynQuote
 * and getAsynSort seed sharesPerHandDic per product code, and the trend, K-line and tick handlers
 * read it later to convert volumes. Several handlers also call GlobalData.setAsynSendDicReturn
 * with the request key once a reply is handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Alnonex.H5.SDK;
using Alnonex.Framework.Communication;

namespace AddIns_Global_View
{
    /// <summary>
    /// The handlers are instance methods but publish through static events, so every subscriber
    /// receives replies handled by any AnswerProcess instance. Handlers run on whichever thread
    /// calls the get method, except AnswerSortList handlers, which run on thread-pool threads.
    /// </summary>
    public class AnswerProcess
    {

        /// <summary>
        /// Serializes getAsynQuote calls on one instance only; no other handler takes it, and
        /// separate instances each have their own lock.
        /// </summary>
        object ansy_Quotelock = new object();


        #region 事件通知
        /// <summary>
        /// Raised from getAsynQuote for replies whose request key is none of TIMEINFO, tradeInfo or
        /// tradeInfoFive, and only while GlobalData.TimeKLineQuoteVisible is 0.
        /// </summary>
        public static event Action<List<QuoteData>> AnswerQuoteList;
        /// <summary>
        /// getAsynSort runs each subscriber separately on a thread-pool thread, and all of them
        /// receive the same list instance.
        /// </summary>
        public static event Action<List<QuoteData>> AnswerSortList;
        /// <summary>
        /// Raised right after AnswerQuotePreClose for TIMEINFO replies, inside the same check, so
        /// it fires only when AnswerQuotePreClose has a subscriber.
        /// </summary>
        public static event Action<List<QuoteData>> AnswerStockInfoList;
        /// <summary>
        /// Raised by getAsynTrend with the trend points that passed its time filter and
        /// trailing-point trim.
        /// </summary>
        public static event Action<List<TrendUnitEx>> AnswerTimeList;
        /// <summary>
        /// getAsynKine picks one of these four K-line events by request key: initKLine,
        /// changeKLine, nextKLine and volumKLine, in the order they are declared here.
        /// </summary>
        public static event Action<List<Kline>> AnswerKineList;
        public static event Action<List<Kline>> AnswerKineListChange;
        public static event Action<List<Kline>> AnswerKineListNext;
        public static event Action<List<Kline>> AnswerKineListVolum;
        /// <summary>
        /// Raised by getAsynDirection for quoteStockInfo replies, with the product code as the
        /// second argument.
        /// </summary>
        public static event Action<List<TickDirection>, string> AnswerDirctionList;
        /// <summary>
        /// Gets the same tick list and code, but for tradeDetail replies, and nothing marks the
        /// request returned for it.
        /// </summary>
        public static event Action<List<TickDirection>, string> AnswerDirctionListTrade;

        /// <summary>
        /// Receives the reply message unparsed from getAsynDownFile.
        /// </summary>
        public static event Action<IHsCommMessage> AnswerDownFile;

        /// <summary>
        /// Raised first for TIMEINFO replies; whether it has subscribers also decides whether
        /// AnswerStockInfoList is raised.
        /// </summary>
        public static event Action<List<QuoteData>> AnswerQuotePreClose;
        /// <summary>
        /// The sender argument is the first QuoteData of a tradeInfo reply, and the EventArgs
        /// argument is null.
        /// </summary>
        public static event EventHandler tradeQuoteSuccess;
        /// <summary>
        /// Same shape as tradeQuoteSuccess, for tradeInfoFive replies.
        /// </summary>
        public static event EventHandler tradeQuoteFiveSuccess;
        #endregion

        /// <summary>
        /// Parses a snapshot reply into one QuoteData per product record and routes the list by the
        /// request key. Any exception is written to the SDK log and swallowed, and the lock is
        /// released on the way out, so a faulty reply raises no event at all.
        /// </summary>
        public void getAsynQuote(IHsCommMessage response)
        {
            // Held for the whole parse and dispatch, so quote-event subscribers run while it is
            // held; a handler that blocks delays the next getAsynQuote call on this instance.
            lock (ansy_Quotelock)
            {
                try
                {
                    if (response == null)
                        return;

                    // The request key attached to the message head decides below which event is
                    // raised. It is decoded with the system default code page, so the string
                    // comparisons depend on the sender using that same encoding.
                    string requType = Encoding.Default.GetString(response.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).GetRawData(0));
                    IGroup prodGrp = response.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
                    // A reply without the product group is dropped before lastDataReTime is
                    // touched, so that timestamp moves only for replies that carry quotes.
                    if (null == prodGrp)
                        return;
                    GlobalData.lastDataReTime = DateTime.Now;
                    List<QuoteData> quoteDataList = new List<QuoteData>();
                    // This first instance is never filled; the loop replaces it at the start of
                    // each pass.
                    QuoteData daObj = new QuoteData();
                    IRecord prodRecord = null;
                    #region 三方行情

                    for (int i = 0; i < prodGrp.RecordCount; i++)
                    {
                        daObj = new QuoteData();
                        prodRecord = prodGrp.GetRecord(i);
                        // A zero lot size is replaced by 100, so the divisions by sharesPerHand
                        // further down never divide by zero.
                        daObj.sharesPerHand = prodRecord.GetItem(RequestNo.HSSDK_TAG_SHARES_PER_HAND).GetInt32(0);
                        if (daObj.sharesPerHand == 0)
                        {
                            daObj.sharesPerHand = 100;
                        }
                        // These globals are overwritten on every record, so after the loop they
                        // hold the lot size of the last product in the reply. The trend, K-line
                        // and tick handlers fall back to sharesPerHandAmount for codes missing
                        // from sharesPerHandDic.
                        GlobalData.sharesPerHandAmount = daObj.sharesPerHand;
                        GlobalData.sharesPerHand = daObj.sharesPerHand;
                        daObj.StockID = prodRecord.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
                        string HqTypeCodeTemp = prodRecord.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0);
                        // Only the first lot size seen for a code is kept; later replies with a
                        // different value do not replace it.
                        if (!GlobalData.sharesPerHandDic.Keys.Contains(daObj.StockID))
                        {
                            GlobalData.sharesPerHandDic.Add(daObj.StockID, daObj.sharesPerHand);
                        }

                        daObj.StockName = GlobalData.changeEncoding(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_PROD_NAME).GetRawData(0));

                        // Prices arrive as scaled integers and decimal division keeps the
                        // fraction; for example a raw 12340 with a PriceScale of 1000 gives 12.34.
                        daObj.close = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32(0)) /  GlobalData.PriceScale;
                        daObj.open = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_OPEN_PX).GetInt32(0)) /  GlobalData.PriceScale;
                        daObj.high = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_HIGH_PX).GetInt32(0)) /  GlobalData.PriceScale;
                        // Dividing a decimal by the lot size keeps fractional lots: 250 shares at
                        // 100 per hand gives 2.5. The long divisions used for buysize and vol
                        // truncate the same input to 2.
                        daObj.lastVol = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_CURRENT_AMOUNT).GetInt32(0)) /  daObj.sharesPerHand;
                        daObj.low = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_LOW_PX).GetInt32(0)) /  GlobalData.PriceScale;
                        daObj.preClose = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_PRECLOSE_PX).GetInt32(0)) /  GlobalData.PriceScale;
                        // The first previous close seen for a code stays in prePricelist; later
                        // replies never change it.
                        if (!GlobalData.prePricelist.Keys.Contains(daObj.StockID))
                        {
                            GlobalData.prePricelist.Add(daObj.StockID, daObj.preClose); 
                        }
                        // difPricelist also gets exactly one entry per code, written once. It
                        // holds the change from the stored preprePricelist value to this previous
                        // close, or zero when either value is zero or no stored value exists; with
                        // 10.50 now and 10.20 stored, the entry is 0.30.
                        if (GlobalData.preprePricelist.Keys.Contains(daObj.StockID) && !GlobalData.difPricelist.Keys.Contains(daObj.StockID))
                        {
                            if (GlobalData.preprePricelist[daObj.StockID] == decimal.Zero || daObj.preClose == decimal.Zero)
                                GlobalData.difPricelist.Add(daObj.StockID, decimal.Zero);
                            else
                                GlobalData.difPricelist.Add(daObj.StockID, daObj.preClose - GlobalData.preprePricelist[daObj.StockID]);
                        }
                        else if (!GlobalData.difPricelist.Keys.Contains(daObj.StockID))
                                    GlobalData.difPricelist.Add(daObj.StockID, decimal.Zero);
                        // Either depth group may be absent, so each side is null-checked before
                        // any record is read.
                        IGroup prodBidGrp = prodRecord.GetGroup(RequestNo.H5SDK_TAG_BID_GRP);
                        IGroup prodOfferGrp = prodRecord.GetGroup(RequestNo.H5SDK_TAG_OFFER_GRP);
                        // buypx and buysize keep their defaults when the bid group is missing or
                        // empty.
                        if (prodBidGrp != null && prodBidGrp.RecordCount > 0)
                        {
                            // Only record 0, the best level, is read here.
                            daObj.buypx = Convert.ToDecimal(prodBidGrp.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) /  GlobalData.PriceScale;//买一档价格;
                            // A long divided by the lot size is integer division, so partial lots
                            // are dropped: 250 shares at 100 per hand gives 2.
                            daObj.buysize = (prodBidGrp.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / daObj.sharesPerHand);
                        }
                        // sellpx and sellsize likewise keep their defaults when the offer group is
                        // missing or empty.
                        if (prodOfferGrp != null && prodOfferGrp.RecordCount > 0)
                        {
                            daObj.sellpx = Convert.ToDecimal(prodOfferGrp.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) /  GlobalData.PriceScale;//卖一档价格
                            daObj.sellsize = (prodOfferGrp.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / daObj.sharesPerHand);
                        }
                        daObj.chg = Convert.ToDecimal((Int32)prodRecord.GetItem((int)RequestNo.H5SDK_TAG_PX_CHANGE).GetInt32(0)) /  GlobalData.PriceScale;
                        // Rates and ratios are divided by 100 rather than by PriceScale, so a raw
                        // 523 becomes 5.23.
                        daObj.chgPct = Convert.ToDecimal((Int32)prodRecord.GetItem((int)RequestNo.H5SDK_TAG_PX_CHANGE_RATE).GetInt32(0)) / 100;
                        daObj.last = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_LAST_PX).GetInt32(0)) /  GlobalData.PriceScale;
                        daObj.amplitude = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_AMPLITUDE).GetInt32(0)) / 100;

                        daObj.orderPct = Convert.ToDecimal((Int32)prodRecord.GetItem((int)RequestNo.H5SDK_TAG_ENTRUST_RATE).GetInt32(0)) / 100;
                        daObj.orderDiff = Convert.ToDecimal((Int32)prodRecord.GetItem((int)RequestNo.H5SDK_TAG_ENTRUST_DIFF).GetInt64(0));
                        daObj.uppx = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_UP_PRICE).GetInt32(0)) /  GlobalData.PriceScale;
                        daObj.downpx = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_DOWN_PRICE).GetInt32(0)) /  GlobalData.PriceScale;
                        daObj.wavg = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) /  GlobalData.PriceScale;
                        daObj.invol = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_IN).GetInt64(0)) / daObj.sharesPerHand;
                        daObj.outvol = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_OUT).GetInt64(0)) / daObj.sharesPerHand;
                        daObj.circulationShares = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_CIRCULATION_AMOUNT).GetInt64(0));
                        daObj.totalShares = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TOTAL_SHARES).GetInt64(0));
                        daObj.marketValue = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_MARKET_VALUE).GetInt64(0));
                        daObj.circulationValue = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_CIRCULATION_VALUE).GetInt64(0));
                        daObj.hqTypeCode = prodRecord.GetItem((int)RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0);
                        daObj.turnoverRatio = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TURNOVER_RATIO).GetInt32(0)) / 100;
                        daObj.pe = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_PE_RATE).GetInt32(0)) /  GlobalData.PriceScale;
                        daObj.dynPb = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_DYN_PB_RATE).GetInt32(0)) /  GlobalData.PriceScale;
                        daObj.tolBuyAmount = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TOTAL_BUY_AMOUNT).GetInt32(0));
                        daObj.tolSellAmount = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TOTAL_SELL_AMOUNT).GetInt32(0));
                        daObj.riseCount = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_RISE_COUNT).GetInt32(0));
                        daObj.fallCount = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_FALL_COUNT).GetInt32(0));
                        daObj.memberCount = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_MEMBER_COUNT).GetInt32(0));
                        // The timestamp is scaled by PriceScale like a price, and its text form is
                        // passed to tradeBizUnity.setSubCodeTime as the latest time for this code.
                        daObj.timestamp = prodRecord.GetItem((int)RequestNo.H5SDK_TAG_DATA_TIMESTAMP).GetInt32(0) / GlobalData.PriceScale;
                        tradeBizUnity.setSubCodeTime(daObj.StockID, daObj.timestamp.ToString());
                        daObj.mins = prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TRADE_MINS).GetInt32(0);
                        daObj.volRatio = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_VOL_RATIO).GetInt32(0)) /  GlobalData.PriceScale;
                        // Total volume uses the same truncating integer division as buysize.
                        daObj.vol = (prodRecord.GetItem((int)RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / daObj.sharesPerHand);


                        //增加判断当数据中包含成交金额单位系数的时候，基金和指数的成交金额用的是元为单位的值。当不包含时，使用的是万元为单位的值
                        if (prodRecord.IsExist(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE) == false)
                        {
                            // Without the scale item, the raw turnover is used as it arrives.
                            daObj.turnover = prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
                        }
                        else
                        {
                            // With the scale item present, the scaled balance is used. A zero
                            // result falls back to the raw turnover. For types whose hq type code
                            // contains INDEX, a value above GlobalData.banlanceValue is rounded to
                            // a whole number, so 1234.6 becomes 1235; other products keep the
                            // fraction.
                            daObj.turnover = (Decimal)prodRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE).GetInt64(0) /  GlobalData.PriceScale;
                            if (daObj.turnover == decimal.Zero ||  (HqTypeCodeTemp.Contains("INDEX") && daObj.turnover > GlobalData.banlanceValue))
                            {
                                if (daObj.turnover == decimal.Zero)
                                {
                                    daObj.turnover = (Decimal)prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);

                                }
                                else
                                {
                                    // Formatting with {0:0} and parsing the text back rounds to a
                                    // whole number under the current culture.
                                    daObj.turnover = Convert.ToDecimal(string.Format("{0:0}", daObj.turnover));
                                }
                            }
                        }
                        //成交金额处理算法

                        //增加五档买卖价格和量
                        daObj.bidList = new List<long>();
                        // The four lists are always created, so subscribers get empty lists rather
                        // than null when depth is short or missing.
                        daObj.offerList = new List<long>();
                        daObj.bidPriceList = new List<decimal>();
                        daObj.offerPriceList = new List<decimal>();
                        if (prodBidGrp != null)
                        {
                            // Depth is copied only when a side has at least five levels, and then
                            // every level is copied. A side with three levels therefore yields
                            // empty lists, while buypx and buysize above still hold its level 0.
                            if (prodBidGrp.RecordCount >= 5)
                            {
                                for (int j = 0; j < prodBidGrp.RecordCount; j++)
                                {
                                    long vol = (long)prodBidGrp.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / daObj.sharesPerHand;
                                    decimal price = Convert.ToDecimal(prodBidGrp.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) /  GlobalData.PriceScale;
                                    daObj.bidList.Add(vol);
                                    daObj.bidPriceList.Add(price);
                                }
                            }
                        }
                        if (prodOfferGrp != null)
                        {
                            if (prodOfferGrp.RecordCount >= 5)
                            {
                                // The offer side follows the same five-level rule on its own, so
                                // the bid and offer lists can differ in length.
                                for (int j = 0; j < prodOfferGrp.RecordCount; j++)
                                {
                                    long vol = (long)prodOfferGrp.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / daObj.sharesPerHand;
                                    decimal price = Convert.ToDecimal(prodOfferGrp.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) /  GlobalData.PriceScale;
                                    daObj.offerList.Add(vol);
                                    daObj.offerPriceList.Add(price);
                                }
                            }
                        }
                        quoteDataList.Add(daObj);
                        daObj = null;
                    }
                    // TIMEINFO replies are marked returned even when no one subscribes, and only
                    // then are the two events raised.
                    if (requType == "TIMEINFO")
                    {
                        GlobalData.setAsynSendDicReturn(requType);
                        if (AnswerQuotePreClose != null)
                        {
                            AnswerQuotePreClose(quoteDataList);
                            AnswerStockInfoList(quoteDataList);
                        }
                    }
                    else if (requType == "tradeInfo")
                    {
                        // Only the first quote is passed on, as the event sender; the rest of the
                        // list is not used.
                        if (tradeQuoteSuccess != null && quoteDataList.Count > 0)
                        {
                            tradeQuoteSuccess(quoteDataList[0], null);
                        }
                    }
                    else if (requType == "tradeInfoFive")
                    {
                        if (tradeQuoteFiveSuccess != null && quoteDataList.Count > 0)
                        {
                            tradeQuoteFiveSuccess(quoteDataList[0], null);
                        }
                    }
                    else
                    {
                        // Raising AnswerQuoteList and marking the request returned both depend on
                        // a subscriber existing and TimeKLineQuoteVisible being 0; otherwise this
                        // request key is never marked here.
                        if (AnswerQuoteList != null && GlobalData.TimeKLineQuoteVisible == 0)
                        {
                            // Invoke runs the handlers synchronously, so the request is marked
                            // returned only after all of them have finished.
                            AnswerQuoteList.Invoke(quoteDataList);                            
                            GlobalData.setAsynSendDicReturn(requType);
                        }
                        // QuoteInfoVisible is reset from 1 to 0 when an AnswerStockInfoList
                        // subscriber exists, but that event is not raised in this branch.
                        if (GlobalData.QuoteInfoVisible == 1 && AnswerStockInfoList != null)
                        {
                            GlobalData.QuoteInfoVisible = 0;
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // The exception is only logged, so the caller never learns that the reply
                    // failed.
                    H5sdkLog.h5log.WriteLogFile(ex.ToString());
                    return;
                }
            }
 
        }

        /// <summary>
        /// 行情推送
        /// </summary>
        /// <param name="response"></param>
        public void getAsynSort(IHsCommMessage response)
        {
            // Parses a sorted push into QuoteData the same way getAsynQuote does, but from the
            // sort product group. It takes no lock and leaves lastDataReTime and the sharesPerHand
            // globals unchanged. The whole parse sits in one try, so a single bad record drops the
            // entire push after logging.
            try
            {
                var quoteDataList = new List<QuoteData>();

                // The sort reply keeps its products in a different group tag from the snapshot
                // reply.
                IGroup prodGrp = response.GetGroup(RequestNo.H5SDK_TAG_SORT_PROD_GRP);
                if (null == prodGrp)
                    return;
                int pgNum = prodGrp.RecordCount;

                QuoteData daObj = null;
                IRecord prodRecord = null;
                #region 三方行情
                for (int i = 0; i < pgNum; i++)
                {
                    prodRecord = prodGrp.GetRecord(i);

                    daObj = new QuoteData();
                    // As in getAsynQuote, a zero lot size becomes 100 so later divisions cannot
                    // divide by zero.
                    daObj.sharesPerHand = prodRecord.GetItem(RequestNo.HSSDK_TAG_SHARES_PER_HAND).GetInt32(0);
                    if (daObj.sharesPerHand == 0)
                    {
                        daObj.sharesPerHand = 100;
                    }
                    daObj.StockID = prodRecord.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
                    string HqTypeCodeTemp = prodRecord.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0);
                    // The first lot size seen for a code is kept, whichever of the two quote
                    // handlers sees it first.
                    if (!GlobalData.sharesPerHandDic.Keys.Contains(daObj.StockID))
                    {
                        GlobalData.sharesPerHandDic.Add(daObj.StockID, daObj.sharesPerHand);
                    }
                    daObj.StockName = GlobalData.changeEncoding(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_PROD_NAME).GetRawData(0));
                    daObj.close = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.open = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_OPEN_PX).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.high = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_HIGH_PX).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.lastVol = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_CURRENT_AMOUNT).GetInt32(0)) /  daObj.sharesPerHand;
                    daObj.low = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_LOW_PX).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.preClose = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_PRECLOSE_PX).GetInt32(0)) /  GlobalData.PriceScale;
                    // The same write-once rules for prePricelist and difPricelist apply as in
                    // getAsynQuote, so whichever handler sees a code first fixes its entries.
                    if (!GlobalData.prePricelist.Keys.Contains(daObj.StockID))
                    {
                        GlobalData.prePricelist.Add(daObj.StockID, daObj.preClose);
                    }
                    if (GlobalData.preprePricelist.Keys.Contains(daObj.StockID) && !GlobalData.difPricelist.Keys.Contains(daObj.StockID))
                    {
                        if (GlobalData.preprePricelist[daObj.StockID] == decimal.Zero || daObj.preClose == decimal.Zero)
                            GlobalData.difPricelist.Add(daObj.StockID, decimal.Zero);
                        else
                            GlobalData.difPricelist.Add(daObj.StockID, daObj.preClose - GlobalData.preprePricelist[daObj.StockID]);
                    }
                    else if (!GlobalData.difPricelist.Keys.Contains(daObj.StockID))
                        GlobalData.difPricelist.Add(daObj.StockID, decimal.Zero);
                    IGroup prodBidGrp = prodRecord.GetGroup(RequestNo.H5SDK_TAG_BID_GRP);
                    IGroup prodOfferGrp = prodRecord.GetGroup(RequestNo.H5SDK_TAG_OFFER_GRP);
                    // Only bid level 0 fills buypx and buysize; deeper levels go to the lists
                    // further down.
                    if (prodBidGrp != null && prodBidGrp.RecordCount > 0)
                    {
                        daObj.buypx = Convert.ToDecimal(prodBidGrp.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) /  GlobalData.PriceScale;//买一档价格;
                        daObj.buysize = (prodBidGrp.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / daObj.sharesPerHand);
                    }
                    if (prodOfferGrp != null)
                    {
                        // The offer side checks for an empty group before reading level 0, as the
                        // bid side above does.
                        if (prodOfferGrp.RecordCount > 0)
                        {
                            daObj.sellpx = Convert.ToDecimal(prodOfferGrp.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) /  GlobalData.PriceScale;//卖一档价格
                            daObj.sellsize = (prodOfferGrp.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / daObj.sharesPerHand);
                        }
                    }
                    //增加判断服务器推送的时间
                    daObj.timestamp = prodRecord.GetItem(RequestNo.H5SDK_TAG_DATA_TIMESTAMP).GetInt32(0) / GlobalData.PriceScale;
                    // The scaled timestamp is handed to tradeBizUnity.setSubCodeTime for this
                    // code, as in getAsynQuote.
                    tradeBizUnity.setSubCodeTime(daObj.StockID, daObj.timestamp.ToString());
                    daObj.chg = Convert.ToDecimal((Int32)prodRecord.GetItem((int)RequestNo.H5SDK_TAG_PX_CHANGE).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.chgPct = Convert.ToDecimal((Int32)prodRecord.GetItem((int)RequestNo.H5SDK_TAG_PX_CHANGE_RATE).GetInt32(0)) / 100;
                    daObj.last = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_LAST_PX).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.amplitude = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_AMPLITUDE).GetInt32(0)) / 100;

                    daObj.orderPct = Convert.ToDecimal((Int32)prodRecord.GetItem((int)RequestNo.H5SDK_TAG_ENTRUST_RATE).GetInt32(0)) / 100;
                    daObj.orderDiff = Convert.ToDecimal((Int32)prodRecord.GetItem((int)RequestNo.H5SDK_TAG_ENTRUST_DIFF).GetInt64(0));
                    daObj.uppx = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_UP_PRICE).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.downpx = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_DOWN_PRICE).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.wavg = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.invol = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_IN).GetInt64(0)) / daObj.sharesPerHand;
                    daObj.outvol = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_OUT).GetInt64(0)) / daObj.sharesPerHand;
                    daObj.circulationShares = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_CIRCULATION_AMOUNT).GetInt64(0));
                    daObj.totalShares = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TOTAL_SHARES).GetInt64(0));
                    daObj.marketValue = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_MARKET_VALUE).GetInt64(0));
                    daObj.circulationValue = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_CIRCULATION_VALUE).GetInt64(0));
                    daObj.hqTypeCode = prodRecord.GetItem((int)RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0);
                    daObj.turnoverRatio = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TURNOVER_RATIO).GetInt32(0)) / 100;
                    daObj.pe = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_PE_RATE).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.dynPb = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_DYN_PB_RATE).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.tolBuyAmount = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TOTAL_BUY_AMOUNT).GetInt32(0));
                    daObj.tolSellAmount = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TOTAL_SELL_AMOUNT).GetInt32(0));
                    daObj.riseCount = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_RISE_COUNT).GetInt32(0));
                    daObj.fallCount = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_FALL_COUNT).GetInt32(0));
                    daObj.memberCount = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.HSSDK_TAG_MEMBER_COUNT).GetInt32(0));
                    daObj.mins = prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TRADE_MINS).GetInt32(0);
                    daObj.volRatio = Convert.ToDecimal(prodRecord.GetItem((int)RequestNo.H5SDK_TAG_VOL_RATIO).GetInt32(0)) /  GlobalData.PriceScale;
                    daObj.vol = (prodRecord.GetItem((int)RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / daObj.sharesPerHand);
                    // tradeStatus is filled only by this handler; getAsynQuote does not set it.
                    daObj.tradeStatus = prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TRADE_STATUS).GetString(0);

                    //增加判断当数据中包含成交金额单位系数的时候，基金和指数的成交金额用的是元为单位的值。当不包含时，使用的是万元为单位的值
                    if (prodRecord.IsExist(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE) == false)
                    {
                        daObj.turnover = prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
                    }
                    else
                    {
                        // Turnover follows the same scale-item, zero-fallback and INDEX-rounding
                        // rule as in getAsynQuote.
                        daObj.turnover = (Decimal)prodRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE).GetInt64(0) /  GlobalData.PriceScale;
                        if (daObj.turnover == decimal.Zero || (HqTypeCodeTemp.Contains("INDEX") && daObj.turnover > GlobalData.banlanceValue))
                        {
                            if (daObj.turnover == decimal.Zero)
                            {
                                daObj.turnover = (Decimal)prodRecord.GetItem((int)RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);

                            }
                            else
                            {
                                daObj.turnover = Convert.ToDecimal(string.Format("{0:0}", daObj.turnover));
                            }
                        }
                    }
                    //成交金额处理算法

                    //增加五档买卖价格和量
                    daObj.bidList = new List<long>();
                    daObj.offerList = new List<long>();
                    daObj.bidPriceList = new List<decimal>();
                    daObj.offerPriceList = new List<decimal>();
                    if (prodBidGrp != null)
                    {
                        // The five-level rule is the same as in getAsynQuote: fewer than five
                        // levels on a side leaves that side's lists empty.
                        if (prodBidGrp.RecordCount >= 5)
                        {
                            for (int j = 0; j < prodBidGrp.RecordCount; j++)
                            {
                                long vol = (long)prodBidGrp.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / daObj.sharesPerHand;
                                decimal price = Convert.ToDecimal(prodBidGrp.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) /  GlobalData.PriceScale;
                                daObj.bidList.Add(vol);
                                daObj.bidPriceList.Add(price);
                            }
                        }
                    }
                    if (prodOfferGrp != null)
                    {
                        if (prodOfferGrp.RecordCount >= 5)
                        {
                            for (int j = 0; j < prodOfferGrp.RecordCount; j++)
                            {
                                long vol = (long)prodOfferGrp.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / daObj.sharesPerHand;
                                decimal price = Convert.ToDecimal(prodOfferGrp.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) /  GlobalData.PriceScale;
                                daObj.offerList.Add(vol);
                                daObj.offerPriceList.Add(price);
                            }
                        }
                    }
                    quoteDataList.Add(daObj);
                }
                #endregion
                // Each subscriber is queued as its own thread-pool work item, so handlers run
                // concurrently with each other and with later replies, in no fixed order, and all
                // receive the same list instance.
                if (AnswerSortList != null)
                {
                    foreach (Delegate dele in AnswerSortList.GetInvocationList())
                    {
                        ThreadPool.QueueUserWorkItem(o =>
                        {
                            try
                            {
                                // DynamicInvoke wraps any handler exception and the empty catch
                                // drops it. "sort" is marked returned once for each handler that
                                // completes, and is skipped for a handler that throws.
                                dele.DynamicInvoke(new object[] { quoteDataList });
                                GlobalData.setAsynSendDicReturn("sort");
                            }
                            catch (Exception)
                            {
                            }
                        });
                    }
                }

            }
            catch (Exception ex)
            {
                // Only parsing failures reach here; handler failures are caught inside the queued
                // work items.
                H5sdkLog.h5log.WriteLogFile(ex.ToString());
            }

        }

        /// <summary>
        /// Builds the intraday trend list for one product and raises AnswerTimeList. Unlike the
        /// quote handlers it has no try block, so an exception from reading the message reaches the
        /// caller.
        /// </summary>
        public void getAsynTrend(IHsCommMessage response)
        {
            if (response == null)
                return;
            //读取股票代码
            var stockCode = response.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);

            // A reply with no trend group raises nothing and leaves the request unmarked.
            IGroup trendGrp = response.GetGroup(RequestNo.H5SDK_TAG_TREND_GRP);	// 时间常用数据组
            if (trendGrp == null)
                return;
            int trendGrpNum = trendGrp.RecordCount;
            List<TrendUnitEx> trendUnitList = new List<TrendUnitEx>();

            TrendUnitEx trendunit = null;
            IRecord trendGrpRecord = null;
            uint time = 0;//分时时间
            // The server time is read once before the loop and is used only for the trailing-point
            // check further down.
            decimal timeNum = GlobalData.getSeversTime();//判断是否是之前的时间
            decimal timet = default(decimal);
            UInt64 time12 = 0;
            // Uses the lot size stored for this code by a quote or sort reply, or else the last
            // lot size any getAsynQuote call saw.
            UInt32 sharesPerHand = GlobalData.sharesPerHandAmount;
            if (GlobalData.sharesPerHandDic.Keys.Contains(stockCode))
            {
                sharesPerHand = GlobalData.sharesPerHandDic[stockCode];
            }
            for (int i = 0; i < trendGrpNum; i++)
            {
                trendGrpRecord = trendGrp.GetRecord(i);
                trendunit = new TrendUnitEx();
                // AveragePrice and LastPrice are scaled by PriceScale, while DealBalance keeps the
                // raw turnover.
                trendunit.AveragePrice = Convert.ToDecimal(trendGrpRecord.GetItem(RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) /  GlobalData.PriceScale;
                trendunit.LastPrice = Convert.ToDecimal(trendGrpRecord.GetItem(RequestNo.H5SDK_TAG_HQ_PRICE).GetInt32(0)) /  GlobalData.PriceScale;
                // This is integer division by the lot size, so partial lots are dropped.
                trendunit.DealVolume = trendGrpRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / sharesPerHand;
                trendunit.DealBalance = Convert.ToDecimal(trendGrpRecord.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0));
                time = trendGrpRecord.GetItem(RequestNo.H5SDK_TAG_MIN_TIME).GetInt32(0);
                // Points whose minute lies strictly between closeTimeList[0] and openTimeList[1]
                // are skipped, and points exactly on either bound are kept. With bounds 1130 and
                // 1300, a point at 1200 is dropped while 1130 and 1300 stay.
                if (time > GlobalData.closeTimeList[0] && time < GlobalData.openTimeList[1])
                {
                }
                else
                {
                    trendUnitList.Add(trendunit);
                    trendunit = null;
                }
            }


            // Without a subscriber nothing is raised and "timeQuote" is not marked returned.
            if (AnswerTimeList != null)
            {

                //当网络有推送分时，并且时间不等于之前时间的时候，把之前时间删除掉，然后把服务器返回的分时数据加进去
                if (timeNum.ToString().Length == 6)
                {
                    // The bounds are multiplied by 100 to line up with the six-digit server time;
                    // with a bound of 1130 the threshold becomes 113000. Inside that window, if
                    // the list holds more points than getFenShiCount(), its last point is removed
                    // before the list is raised. A server time that does not print as exactly six
                    // digits skips this trim.
                    if (timeNum > GlobalData.closeTimeList[0] * 100 && timeNum < GlobalData.openTimeList[1] * 100 && trendUnitList.Count > GlobalData.getFenShiCount())
                    {
                        trendUnitList.Remove(trendUnitList.Last());
                    }
                }
                AnswerTimeList(trendUnitList);
                // The event runs synchronously, so "timeQuote" is marked returned only after the
                // subscribers return.
                GlobalData.setAsynSendDicReturn("timeQuote");

            }
        }

        //k线数据
        public void getAsynKine(IHsCommMessage response)
        {
            //股票代码
            if (response == null)
                return;
            // Converts a candle reply into Kline objects and raises one of four events chosen by
            // the request key. The request is marked returned before dispatch, even when the key
            // matches none of the four or no one subscribes. There is no try block, so exceptions
            // reach the caller.
            var stockCode = response.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
            string requType = Encoding.Default.GetString(response.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).GetRawData(0));

            // A reply without the candle group returns before anything is marked returned.
            IGroup candleGrp = response.GetGroup(RequestNo.H5SDK_TAG_CANDLE_GRP);
            if (null == candleGrp)
                return;
            int cgNum = candleGrp.RecordCount;
            //1 1分钟；2 5分钟；3 15分钟；4 30分钟；5 60分钟；6 日线；7 周线；8 月线；9 年线；(RequestNo.H5SDK_ENUM_PEROID_*)

            int KlineTime = Convert.ToInt32(response.GetItem(RequestNo.H5SDK_TAG_CANDLE_PEROID).GetInt32(0));

            List<Kline> listkline = new List<Kline>();
            Kline kline = null;
            IRecord candleRecord = null;
            UInt64 dateKLine = 0;
            String Timem = "";
            String Timed = "";
            // Lot size lookup works as in getAsynTrend: the stored value for this code first, then
            // the last global lot size.
            UInt32 sharesPerHand = GlobalData.sharesPerHandAmount;
            if (GlobalData.sharesPerHandDic.Keys.Contains(stockCode))
            {
                sharesPerHand = GlobalData.sharesPerHandDic[stockCode];
            }
            for (var i = 0; i < cgNum; i++)
            {
                candleRecord = candleGrp.GetRecord(i);
                kline = new Kline();
                dateKLine = candleRecord.GetItem(RequestNo.H5SDK_TAG_DATE).GetInt64(0);
                // Periods 1 to 5 (1 to 60 minute bars, RequestNo.H5SDK_ENUM_PEROID_1MIN to _60MIN)
                // take this branch; day (6) and longer bars keep the date alone.
                if (KlineTime <= 5)
                {
                    // For minute periods the first candle's date is stored in
                    // GlobalData.dateKLineData; day and longer periods leave it untouched.
                    if (i == 0)
                    {
                        GlobalData.dateKLineData = dateKLine;
                    }
                    // Minute times are padded to four digits, so 930 becomes 0930 and 0 becomes
                    // 0000.
                    Timem = Convert.ToString(candleRecord.GetItem(RequestNo.H5SDK_TAG_MIN_TIME).GetInt64(0));//日期改变;
                    if (Timem.Length == 3)
                        Timem = "0" + Timem;
                    if (Timem.Equals("0"))
                        Timem = "0000";
                    Timed = Convert.ToString(dateKLine);
                    if (Timed == "0")
                    {
                        // A zero date is replaced by the current date, formatted with the text of
                        // GlobalData.TradeDate as the format string.
                        Timed = DateTime.Now.ToString(Convert.ToString(GlobalData.TradeDate));
                    }
                    // Date and time text are joined and then parsed, so an eight-digit date
                    // followed by 0930 gives a twelve-digit number ending in 0930.
                    kline.Time = UInt64.Parse(Timed + Timem);
                }
                else
                {
                    kline.Time = dateKLine;
                }
                // A zero result, possible for day and longer periods when the date is zero, is
                // replaced by the current date formatted with TradeDate.
                if (kline.Time == 0)
                {
                    kline.Time = Convert.ToUInt64(Convert.ToDecimal(DateTime.Now.ToString(Convert.ToString(GlobalData.TradeDate))));
                }
                // Candle prices are scaled by PriceScale in the same way as the quote prices.
                kline.HighPrice = Convert.ToDecimal(candleRecord.GetItem(RequestNo.H5SDK_TAG_HIGH_PX).GetInt32(0)) /  GlobalData.PriceScale;
                kline.LowPrice = Convert.ToDecimal(candleRecord.GetItem(RequestNo.H5SDK_TAG_LOW_PX).GetInt32(0)) /  GlobalData.PriceScale;
                kline.OpenPrice = Convert.ToDecimal(candleRecord.GetItem(RequestNo.H5SDK_TAG_OPEN_PX).GetInt32(0)) /  GlobalData.PriceScale;
                kline.ClosePrice = Convert.ToDecimal(candleRecord.GetItem(RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32(0)) /  GlobalData.PriceScale;
                // TotalVolume uses integer division by the lot size, dropping partial lots.
                kline.TotalVolume = candleRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / sharesPerHand;
                kline.AvgPrice = Convert.ToDecimal(candleRecord.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0));
                listkline.Add(kline);
                kline = null;
            }
            // Marking happens before any event, so a request counts as returned even if its key
            // has no matching event below.
            GlobalData.setAsynSendDicReturn(requType);
            if (requType == "initKLine")
            {
                if (AnswerKineList != null)
                {
                    AnswerKineList.Invoke(listkline);
                }
            }
            else if (requType == "changeKLine")
            {
                if (AnswerKineListChange != null)
                {
                    AnswerKineListChange.Invoke(listkline);
                }
            }
            else if (requType == "nextKLine")
            {
                if (AnswerKineListNext != null)
                {
                    AnswerKineListNext.Invoke(listkline);
                }
            }
            else if (requType == "volumKLine")
            {
                if (AnswerKineListVolum != null)
                {
                    AnswerKineListVolum.Invoke(listkline);
                }
            }
                    
               

            
        }
        /// <summary>
        /// Starts unsignaled; an AutoResetEvent lets one waiting thread through per Set and then
        /// resets itself.
        /// </summary>
        public static AutoResetEvent downFileEvent = new AutoResetEvent(false);

        /// <summary>
        /// Turns a tick reply into TickDirection rows with time text, price, volume in lots, a
        /// buy/sell flag and a colour flag from the price move, then raises the plain or trade
        /// event by request key. Exceptions are logged and swallowed.
        /// </summary>
        public void getAsynDirection(IHsCommMessage response)
        {
            
            try
            {
                if (response == null)
                    return;
                
                // The request key chooses between the quoteStockInfo and tradeDetail events at the
                // end.
                string requType = Encoding.Default.GetString(response.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).GetRawData(0));
                IGroup tickGrp = response.GetGroup(RequestNo.H5SDK_TAG_TICK_GRP);
                if (null == tickGrp)
                    return;
                // The product code is read only after the tick group check, and is used both for
                // the lot-size lookup and as the event argument.
                var stockCode = response.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
                int pgNum = tickGrp.RecordCount;

                List<TickDirection> TickDI = new List<TickDirection>();
                TickDirection daObj = null;
                IRecord tickGrpRecord = null;
                IRecord tickGrpRecord2 = null;
                UInt32 sharesPerHand = GlobalData.sharesPerHandAmount;
                if (GlobalData.sharesPerHandDic.Keys.Contains(stockCode))
                {
                    sharesPerHand = GlobalData.sharesPerHandDic[stockCode];
                }
                for (int i = 0; i < pgNum; i++)
                {
                    tickGrpRecord = tickGrp.GetRecord(i);
                    daObj = new TickDirection();
                    // The raw business time is divided by PriceScale before it is printed; if
                    // PriceScale were 1000, a raw 93005000 would give 93005.
                    String Time_Temp = Convert.ToString(tickGrpRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_TIME).GetInt32(0) / GlobalData.PriceScale);
                    // These checks run in sequence and each one pads straight to six digits, so at
                    // most one of them applies to any value: 93005 becomes 093005.
                    if (Time_Temp.Length == 5)
                    {
                        Time_Temp = "0" + Time_Temp;
                    }
                    if (Time_Temp.Length == 4)
                    {
                        Time_Temp = "00" + Time_Temp;
                    }
                    if (Time_Temp.Length == 3)
                    {
                        Time_Temp = "000" + Time_Temp;
                    }
                    if (Time_Temp.Length == 2)
                    {
                        Time_Temp = "0000" + Time_Temp;
                    }
                    if (Time_Temp.Length == 1)
                    {
                        Time_Temp = "00000" + Time_Temp;
                    }
                    if (Time_Temp.Equals("0"))
                        Time_Temp = "000000";
                    // The six digits are split into pairs, so 093005 is shown as 09:30:05.
                    String TimeHour = Time_Temp.Substring(0, 2) + ":" + Time_Temp.Substring(2, 2) + ":" + Time_Temp.Substring(4, 2);
                    daObj.Time = TimeHour;
                    daObj.TradePrice = Convert.ToDecimal(tickGrpRecord.GetItem(RequestNo.H5SDK_TAG_HQ_PRICE).GetInt32(0)) /  GlobalData.PriceScale;
                    // Volume is integer-divided by the lot size before it is converted to UInt64,
                    // so partial lots are dropped.
                    daObj.TradeVolume = Convert.ToUInt64(tickGrpRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / sharesPerHand);
                    // Direction 0 maps to S and 1 maps to B; any other value gives the text none.
                    if (Convert.ToString(tickGrpRecord.GetItem(RequestNo.HSSDK_TAG_BUSINESS_DIRECTION).GetInt32(0)).Equals("0"))
                    {
                        daObj.BuyAndSellFlag = "S";
                    }
                    else if (Convert.ToString(tickGrpRecord.GetItem(RequestNo.HSSDK_TAG_BUSINESS_DIRECTION).GetInt32(0)).Equals("1"))
                    {
                        daObj.BuyAndSellFlag = "B";
                    }
                    else { daObj.BuyAndSellFlag = "none"; }
                    // The first tick of each reply never gets a flag, since the last tick of an
                    // earlier reply is not kept.
                    if (i == 0)
                    {
                        daObj.SanJiaoFlag = "";
                    }
                    else
                    {
                        // Compares with the previous record's price (the local named time holds a
                        // price): a higher price gives red, a lower one green, and an equal one an
                        // empty flag.
                        tickGrpRecord2 = tickGrp.GetRecord(i - 1);
                        Decimal time = Convert.ToDecimal(tickGrpRecord2.GetItem(RequestNo.H5SDK_TAG_HQ_PRICE).GetInt32(0)) /  GlobalData.PriceScale;
                        if (daObj.TradePrice > time)
                        {
                            daObj.SanJiaoFlag = "red";
                        }
                        else if (daObj.TradePrice < time)
                        {
                            daObj.SanJiaoFlag = "green";
                        }
                        else
                        {
                            daObj.SanJiaoFlag = "";
                        }
                    }
                    // maxPriceLength only ever grows, so it holds the widest price text seen by
                    // any tick reply so far.
                    if (daObj.TradePrice.ToString().Length > GlobalData.maxPriceLength)
                    {
                        GlobalData.maxPriceLength = daObj.TradePrice.ToString().Length;
                            
                    }
                    TickDI.Add(daObj);
                    daObj = null;
                }
                // The two checks are independent. Only the quoteStockInfo path marks the request
                // returned, and it does so before raising its event.
                if (AnswerDirctionList != null && requType.Equals("quoteStockInfo"))
                {
                    GlobalData.setAsynSendDicReturn(requType);
                    AnswerDirctionList(TickDI, stockCode);
                }
                if (AnswerDirctionListTrade != null && requType.Equals("tradeDetail"))
                {
                    AnswerDirctionListTrade(TickDI, stockCode);
                }
            }
            catch (Exception ex)
            {
                H5sdkLog.h5log.WriteLogFile(ex.ToString());
            }
        }
		
		  /// <summary>
		  /// Passes the reply straight to AnswerDownFile subscribers with no parsing; with no
		  /// subscriber the reply is ignored.
		  /// </summary>
		  public void getAsynDownFile(IHsCommMessage response)
        {
            if (AnswerDownFile != null)
            {
                AnswerDownFile(response);
            }
        }
    }
};
