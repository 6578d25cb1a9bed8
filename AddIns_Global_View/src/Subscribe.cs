/*
 * Turns each pushed quote message from the H5 SDK into QuoteData objects and fans them out to
 * static event subscribers. getAsynResp runs under one static lock and reads every record of the
 * product group into a list. It records first-seen per-stock values in GlobalData dictionaries,
 * then dispatches. Trade, index, K-line and stock-info listeners run on the thread pool, while the
 * realtime list and time-line listeners are called directly on the pushing thread. Only the first
 * record drives the trade, time-line, K-line and stock-info paths; the index path receives the
 * whole list. getInitData separately asks each init subscriber to run with a null quote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alnonex.H5.SDK;
using System.Threading;



namespace AddIns_Global_View
{
    /// <summary>
    /// 执行实时行情请求的后续方法
    /// </summary>
    public class Subscribe
    {
        /// <summary>
        /// Shared by every Subscribe instance, so pushes arriving on different threads are parsed
        /// and dispatched one at a time; listeners queued on the thread pool run outside it.
        /// </summary>
        private static object refresh_lock = new object();

        // 实时行情关联的委托
        //主要是推送公共数据的。
        public static event Action<List<QuoteData>> CallBackEvent;

        //分时走势关联的委托  
        public static event Action<QuoteData> CallBackEventTime;

        //K线关联的委托
        public static event Action<QuoteData> CallBackEventKLine;

        //个股信息关联的委托
        public static event Action<QuoteData> CallBackEventStockInfo;

        //成交明细关联的委托
        public static event Action<QuoteData> CallBackEventTrade;

        //Tick方向关联的委托
        public static event Action<QuoteData> CallInitEvent;

        //分笔成交
        public static event Action<QuoteData> CallFenBi;

        //指数推送数据
        public static event Action<List<QuoteData>> CallIndex;

        /// <summary>
        /// 实时行情异步响应
        /// </summary>
        /// <param name="response"></param>
        public void getAsynResp(IHsCommMessage response)
        {
            lock (refresh_lock)
            {
                // A main form status of 2 makes every push be dropped before any parsing or state
                // change.
                if (GlobalData.mainFormStatus == 2)
                {
                    return;
                }
                //避免推送数据为空的情况弹窗
                if (response == null) return;
                // Pushes without a product group are ignored, and lastDataReTime below is only
                // stamped once a group is present.
                IGroup grp = response.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
                if(grp == null) return;

                GlobalData.lastDataReTime = DateTime.Now;
                List<QuoteData> quoteDataList = new List<QuoteData>();
                QuoteData data = null;

                bool indexZH = false; //如果是上证指数而不是上证综合指数，那么在最后需要推送一次综合

                for (int i = 0; i < grp.RecordCount; i++)
                {
                    data = new QuoteData();
                    IRecord record = grp.GetRecord(i);

                    //每手股数  指令行情不返回该参数 默认是100
                    data.sharesPerHand = record.GetItem(RequestNo.HSSDK_TAG_SHARES_PER_HAND).GetInt32(0);
                    // A zero lot size would make every volume division below throw, so it falls
                    // back to 100; a raw volume of 25000 shares then reads as 250 hands.
                    if (data.sharesPerHand == 0)
                    {
                        data.sharesPerHand = 100;
                    }
                    // The global shares-per-hand is taken from a record only while it is still
                    // zero, then left alone. The per-stock entries in sharesPerHandDic,
                    // prePricelist and difPricelist are likewise added only the first time a stock
                    // appears, so later pushes never change them.
                    if (0 == GlobalData.sharesPerHand)
                    {
                        GlobalData.sharesPerHand = data.sharesPerHand;

                        //保证GlobalData.sharesPerHandAmount在实时的时候用的是最新的每手股数，即使写死一样也要完成赋值(个股档位信息请求用到)
                        GlobalData.sharesPerHandAmount =  data.sharesPerHand;
                    }
                    //自选股H5SDK_TAG_PROD_CODE为6位股票代码,个股信息为8位商品代码  
                    data.StockID = record.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
                    //判断如果是上证指数，提前告诉自己
                    if (data.StockID == GlobalData.indexZHCode)
                    {
                        indexZH = true;
                    }

                    // Kept locally for the INDEX test in the turnover calculation further down.
                    string stype = (record.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0));

                    if (!GlobalData.sharesPerHandDic.Keys.Contains(data.StockID))
                    {
                        GlobalData.sharesPerHandDic.Add(data.StockID, data.sharesPerHand);
                    }

                    data.StockName = GlobalData.changeEncoding(record.GetItem(RequestNo.H5SDK_TAG_PROD_NAME).GetRawData(0));
                    // Prices arrive as scaled integers and are turned back into decimals by
                    // dividing by GlobalData.PriceScale; every other price field below follows the
                    // same rule.
                    data.close = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32(0)) / GlobalData.PriceScale;
                    data.open = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_OPEN_PX).GetInt32(0)) / GlobalData.PriceScale;
                    data.high = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_HIGH_PX).GetInt32(0)) / GlobalData.PriceScale;

                    //市场现量  
                    data.lastVol = Convert.ToDecimal((uint)record.GetItem(RequestNo.H5SDK_TAG_CURRENT_AMOUNT).GetInt32(0)) / data.sharesPerHand;
                    // 推送没有（特殊处理）
                    data.low = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_LOW_PX).GetInt32(0)) / GlobalData.PriceScale;
                    data.preClose = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_PRECLOSE_PX).GetInt32(0)) / GlobalData.PriceScale;

                    //来自主推
                    if (!GlobalData.prePricelist.Keys.Contains(data.StockID))
                    {
                        GlobalData.prePricelist.Add(data.StockID, data.preClose);
                    }

                    //差直处理start
                    if (GlobalData.preprePricelist.Keys.Contains(data.StockID)
                        && !GlobalData.difPricelist.Keys.Contains(data.StockID))
                    {
                        // The difference is stored once per stock: preClose minus the earlier
                        // price in preprePricelist, or 0 when either side is zero. An earlier
                        // 10.00 and a preClose of 10.50 store 0.50. Stocks with no earlier price
                        // get 0 in the branch below.
                        if (GlobalData.preprePricelist[data.StockID] == 0 || data.preClose == 0)
                        {
                            GlobalData.difPricelist.Add(data.StockID, 0);
                        }
                        else
                        {
                            GlobalData.difPricelist.Add(data.StockID, data.preClose - GlobalData.preprePricelist[data.StockID]);
                        }
                    }
                    else if (!GlobalData.difPricelist.Keys.Contains(data.StockID))
                    {
                        GlobalData.difPricelist.Add(data.StockID, 0);
                    }
                    //差值处理end

                    //买卖盘每档的总量和挂单买卖价（买卖1档）
                    IGroup purchaseGroup = record.GetGroup(RequestNo.H5SDK_TAG_BID_GRP);//买盘
                    IGroup sellGroup = record.GetGroup(RequestNo.H5SDK_TAG_OFFER_GRP);//卖盘
                    // Only level one of each side is read here, and the full depth is built
                    // further down. Sizes use integer division by the lot size, so 250 shares at
                    // 100 per hand become 2.
                    if (purchaseGroup != null && purchaseGroup.RecordCount > 0)
                    {
                        data.buypx = Convert.ToDecimal(purchaseGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / GlobalData.PriceScale;
                        data.buysize = purchaseGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / data.sharesPerHand;
                    }
                    if (sellGroup != null && sellGroup.RecordCount > 0)
                    {
                        data.sellpx = Convert.ToDecimal(sellGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / GlobalData.PriceScale;
                        data.sellsize = sellGroup.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / data.sharesPerHand;
                    }

                    data.chg = Convert.ToDecimal((Int32)record.GetItem(RequestNo.H5SDK_TAG_PX_CHANGE).GetInt32(0)) / GlobalData.PriceScale;
                    // Rate fields are stored in hundredths, so a raw 253 becomes 2.53. Amplitude,
                    // order ratio and turnover ratio below follow the same rule.
                    data.chgPct = Convert.ToDecimal((Int32)record.GetItem(RequestNo.H5SDK_TAG_PX_CHANGE_RATE).GetInt32(0)) / 100;
                    data.last = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_LAST_PX).GetInt32(0)) / GlobalData.PriceScale;
                    data.amplitude = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_AMPLITUDE).GetInt32(0)) / 100;
                    //身买入比  SAVE_DIVIDE(data.buy_order_amount，data.buy_order_amount + data.sell_order_amount)*100
                    data.orderPct = Convert.ToDecimal((Int32)record.GetItem(RequestNo.H5SDK_TAG_ENTRUST_RATE).GetInt32(0)) / 100;
                    data.orderDiff = Convert.ToDecimal((Int32)record.GetItem(RequestNo.H5SDK_TAG_ENTRUST_DIFF).GetInt64(0));
                    //当前上下限价格
                    data.uppx = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_UP_PRICE).GetInt32(0)) / GlobalData.PriceScale;
                    data.downpx = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_DOWN_PRICE).GetInt32(0)) / GlobalData.PriceScale;

                    data.mins = record.GetItem(RequestNo.H5SDK_TAG_TRADE_MINS).GetInt32(0); //交易发生分钟  

                    data.timestamp = record.GetItem(RequestNo.H5SDK_TAG_DATA_TIMESTAMP).GetInt32(0) / GlobalData.PriceScale; //时间戳  
                    //发交易时间
                    tradeBizUnity.setSubCodeTime(data.StockID, data.timestamp.ToString());

                    data.wavg = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) / GlobalData.PriceScale;//加权平均价      
                    data.invol = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_IN).GetInt64(0)) / data.sharesPerHand;//内盘量
                    data.outvol = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_OUT).GetInt64(0)) / data.sharesPerHand;//外盘量

                    data.circulationShares = Convert.ToDecimal(record.GetItem(RequestNo.HSSDK_TAG_CIRCULATION_AMOUNT).GetInt64(0));//流通股本
                    data.totalShares = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_TOTAL_SHARES).GetInt64(0));
                    data.marketValue = Convert.ToDecimal(record.GetItem(RequestNo.HSSDK_TAG_MARKET_VALUE).GetInt64(0));
                    data.circulationValue = Convert.ToDecimal(record.GetItem(RequestNo.HSSDK_TAG_CIRCULATION_VALUE).GetInt64(0));

                    data.hqTypeCode = record.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0);//证券业务类型   

                    data.turnoverRatio = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_TURNOVER_RATIO).GetInt32(0)) / 100;
                    data.pe = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_PE_RATE).GetInt32(0)) / GlobalData.PriceScale;
                    data.dynPb = Convert.ToDecimal(record.GetItem(RequestNo.HSSDK_TAG_DYN_PB_RATE).GetInt32(0)) / GlobalData.PriceScale;
                    data.tolBuyAmount = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_TOTAL_BUY_AMOUNT).GetInt32(0));
                    data.tolSellAmount = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_TOTAL_SELL_AMOUNT).GetInt32(0));
                    data.riseCount = Convert.ToDecimal(record.GetItem(RequestNo.HSSDK_TAG_RISE_COUNT).GetInt32(0));
                    data.fallCount = Convert.ToDecimal(record.GetItem(RequestNo.HSSDK_TAG_FALL_COUNT).GetInt32(0));
                    data.memberCount = Convert.ToDecimal(record.GetItem(RequestNo.HSSDK_TAG_MEMBER_COUNT).GetInt32(0));
                    data.volRatio = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_VOL_RATIO).GetInt32(0)) / GlobalData.PriceScale;

                    // Total volume in hands, truncated by integer division before assignment.
                    data.vol = record.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / data.sharesPerHand;
                    data.tradeStatus = record.GetItem(RequestNo.H5SDK_TAG_TRADE_STATUS).GetString(0);

                    //按成交金额单位的两种情况用相应的方法算
                    if (!record.IsExist(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE))//不是成交金额单位的
                    {
                        // Without the scale tag, the plain TURNOVER integer is used as is.
                        data.turnover = record.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
                    }
                    else
                    {
                        // With the scale tag present, turnover is that value divided by
                        // PriceScale. A zero result falls back to the plain TURNOVER field. For an
                        // INDEX type above banlanceValue, the value is rounded to a whole number
                        // through the "{0:0}" format, so 1234.56 becomes 1235.
                        data.turnover = record.GetItem(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE).GetInt64(0) / (decimal)GlobalData.PriceScale;
                        if (data.turnover == 0 || ((stype.Contains("INDEX")) && (data.turnover > GlobalData.banlanceValue)))
                        {
                            if (data.turnover == 0)
                            {
                                data.turnover = record.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
                            }
                            else
                            {
                                data.turnover = Convert.ToDecimal(string.Format("{0:0}", data.turnover)); //指数处理乘以10000得到的数据不能用成交金额方法算
                            }
                        }
                    }

                    //买一档到十档的
                    #region 买一档到十档数据
                    data.bidList = new List<long>();
                    data.offerList = new List<long>();
                    data.bidPriceList = new List<decimal>();
                    data.offerPriceList = new List<decimal>();
                    // The depth lists are always created but filled only when a side has at least
                    // five levels. With fewer levels they stay empty, while buypx/sellpx above
                    // still hold level one. Each level's amount is integer-divided by the lot
                    // size.
                    if (purchaseGroup != null && purchaseGroup.RecordCount >= 5)
                        for (int j = 0; j < purchaseGroup.RecordCount; j++)
                        {
                            long item = (long)purchaseGroup.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / data.sharesPerHand;
                            decimal price = Convert.ToDecimal(purchaseGroup.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / GlobalData.PriceScale;
                            data.bidList.Add(item);
                            data.bidPriceList.Add(price);
                        }
                    if (sellGroup != null && sellGroup.RecordCount >= 5)
                        for (int j = 0; j < sellGroup.RecordCount; j++)
                        {
                            long item = (long)sellGroup.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / data.sharesPerHand;
                            decimal price = Convert.ToDecimal(sellGroup.GetRecord(j).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / GlobalData.PriceScale;
                            data.offerList.Add(item);
                            data.offerPriceList.Add(price);
                        }
                    #endregion
                    quoteDataList.Add(data);
                    data = null;
                }

                //添加指数业务
                try
                {
                    // Everything from here reads quoteDataList[0]. If the group had no records,
                    // the list is empty, the index throws, and the outer catch ends the call
                    // without notifying anyone.
                    if (CallBackEventTrade != null)
                    {
                        foreach (Action<QuoteData> dele in CallBackEventTrade.GetInvocationList())
                        {
                            // 不点后退即使切换页面依然会走这块代码
                            // 这里三个发送时间同一个时间因为成交明细主推的时间不准确所以成交明细单独用一套方法
                            // 增加非交易时间交易逻辑
                            QuoteData dataTrade = tradeBizUnity.Clone<QuoteData>(quoteDataList[0]);

                            // 当前是否是交易时间
                            bool isTradeTime = GlobalData.GetMarketState(Convert.ToString(dataTrade.timestamp)) == MarketState.OPEN;

                            // 是否是上证综指
                            bool isIndex = dataTrade.StockID == GlobalData.indexZHCode;

                            // 如果是交易时间，那么就正常调用startFenbi方法
                            // 如果是非交易时间，那么判断是否是上证综指，如果是上证综指的话，就继续调用startFenbi方法
                            bool isUpdateFenbi = false;
                            // Trade listeners get the first record during market hours, judged by
                            // GlobalData.GetMarketState on its timestamp. Outside those hours they
                            // get it only when that record's code equals GlobalData.indexZHCode.
                            if (isTradeTime)
                            {
                                isUpdateFenbi = true;
                            }
                            else
                            {
                                if (isIndex)
                                {
                                    isUpdateFenbi = true;
                                }
                            }

                            // 更新分笔数据
                            if (isUpdateFenbi)
                            {
                                // Each listener runs in its own pool work item with the clone made
                                // for it, so a slow or throwing listener neither holds the lock
                                // nor stops the others.
                                ThreadPool.QueueUserWorkItem((o) =>
                                {
                                    try
                                    {
                                        dele(dataTrade);
                                    }
                                    catch (Exception e1)
                                    {

                                    }
                                });
                            }
                        }
                    }
                    // Index listeners fire only if some record in this push matched indexZHCode.
                    // Each gets its own clone of the whole list, not just that record.
                    if (CallIndex != null && indexZH)
                    {
                        foreach (Action<List<QuoteData>> dele in CallIndex.GetInvocationList())
                        {
                            List<QuoteData> quoteDataIndex = tradeBizUnity.Clone<List<QuoteData>>(quoteDataList);
                            ThreadPool.QueueUserWorkItem((o) =>
                            {
                                try
                                {
                                    dele(quoteDataIndex);
                                }
                                catch(Exception e1)
                                {

                                }
                            });
                        }
                    }


                    // Every path below reads and rewrites this clone rather than quoteDataList.
                    List<QuoteData> cloneQuoteDataList = tradeBizUnity.Clone<List<QuoteData>>(quoteDataList);

                    bool isRefreshStockInfo = true;

                    // Stock-info refresh is turned off outside market hours unless the first
                    // record is the index. The same false flag also switches on the timestamp and
                    // volume rewrite below.
                    if (GlobalData.GetMarketState(Convert.ToString(cloneQuoteDataList[0].timestamp)) != MarketState.OPEN
                        && cloneQuoteDataList[0].StockID != GlobalData.indexZHCode) //交易不在交易时间段直接走实时行情
                    {
                        isRefreshStockInfo = false;
                    }

                    // With TimeKLineQuoteVisible at 0, only CallBackEvent can run; the time-line,
                    // K-line and stock-info listeners are skipped for this push.
                    if (GlobalData.TimeKLineQuoteVisible == 0)
                    {
                        if (CallBackEvent != null)
                        {
                            // The list is delivered synchronously, while the lock is held, and
                            // only when its first stock is in StockCodeVisibleList and
                            // isSizeChange is false. A log line with time, code and last price is
                            // written first.
                            if (GlobalData.StockCodeVisibleList.Contains(cloneQuoteDataList[0].StockID) && !GlobalData.isSizeChange)
                            {
                                string a = System.DateTime.Now.ToString("HH:mm:ss") + "  " + cloneQuoteDataList[0].StockID + "  " + cloneQuoteDataList[0].last;
                                GlobalData.WriteLogToSubBJPFile(a);

                                CallBackEvent(cloneQuoteDataList);
                            }
                        }
                    }
                    else
                    {
                        string extraInfoToLog = "";
                        //非交易时间段收到non整分钟存到文件中
                        if (!isRefreshStockInfo)
                        {
                            ////硬分钟数据
                            string tempString = Convert.ToString(cloneQuoteDataList[0].timestamp);
                            extraInfoToLog = "主推分钟1:" + cloneQuoteDataList[0].StockID + " " + cloneQuoteDataList[0].mins; //硬分钟
                            GlobalData.WriteLogToFile(extraInfoToLog);

                            //当前休市时间段的总量
                            ulong closeTimecloneQuoteDataList = (Convert.ToUInt64(cloneQuoteDataList[0].vol) - GlobalData.totalTradedVolume);
                            // Logs the volume gap, which is the current total minus
                            // GlobalData.totalTradedVolume, with closeTimeList[0] and
                            // openTimeList[1] each multiplied by 100. closeTimeList needs at least
                            // one entry and openTimeList two, or the outer catch ends the call
                            // here.
                            extraInfoToLog = cloneQuoteDataList[0].StockID + ":" + "  当前主推时间：" + cloneQuoteDataList[0].timestamp
                                            + "  当前休市时间差为：" + GlobalData.closeTimeList[0] * 100
                                            + "  " + GlobalData.openTimeList[1] * 100
                                            + " 当前总量：" + cloneQuoteDataList[0].vol
                                            + " 之前总量：" + GlobalData.totalTradedVolume
                                            + " 当前现量:" + cloneQuoteDataList[0].lastVol
                                            + " 差值现量:" + closeTimecloneQuoteDataList;


                            GlobalData.WriteLogToTimeFile(extraInfoToLog);

                            //补交易时间，盘中第一刷新为整分，如09:30:22自动补为09:30:00

                            if (tempString.Length == 6)
                            {
                                // A six-digit timestamp goes straight to GlobalData.getTrueTime;
                                // shorter ones are left as they are.
                                cloneQuoteDataList[0].timestamp = GlobalData.getTrueTime(cloneQuoteDataList[0].timestamp, cloneQuoteDataList[0].StockID);
                            }
                            //从主推获取的时间有可能会是八位数(有可能是时间片)
                            if (tempString.Length > 6)
                            {
                                // Longer timestamps are cut to their first six digits before the
                                // same call, so 14350012 is passed on as 143500.
                                tempString = tempString.Substring(0, 6);
                                uint time = (uint)Convert.ToInt32(tempString);
                                cloneQuoteDataList[0].timestamp = GlobalData.getTrueTime(time, cloneQuoteDataList[0].StockID);
                            }
                            // Outside market hours, the volume is replaced by
                            // GlobalData.totalTradedVolume unless that total is still zero.
                            if (GlobalData.totalTradedVolume != 0)
                            {
                                cloneQuoteDataList[0].vol = GlobalData.totalTradedVolume;
                            }
                        }

                        //分时只接受单支股票的主推
                        if (CallBackEventTime != null)
                        {
                            // Time-line listeners are called synchronously through the one
                            // multicast call, and only when the first record's stock equals
                            // Sbtimelinestock.
                            QuoteData dataTrade = tradeBizUnity.Clone<QuoteData>(cloneQuoteDataList[0]);
                            if (GlobalData.Sbtimelinestock == dataTrade.StockID)
                            {
                                CallBackEventTime(dataTrade);//分笔获取硬分钟数据才推送分时的硬分钟数据
                                string tempString = "主推分钟2:" + dataTrade.StockID + " " + dataTrade.mins; //硬分钟

                                GlobalData.WriteLogToFile(tempString);
                            }
                        }
                        if (CallBackEventKLine != null)
                        {

                            // One clone is made before the loop, so every K-line listener receives
                            // the same object. The stock-info path instead clones per listener.
                            // Only pushes for the stock in SbKinelinestock get this far.
                            QuoteData dataTrade = tradeBizUnity.Clone<QuoteData>(cloneQuoteDataList[0]);

                            if (GlobalData.SbKinelinestock == dataTrade.StockID)
                            {
                                foreach (Action<QuoteData> dele in CallBackEventKLine.GetInvocationList())
                                {
                                    // Like the other pooled callbacks, a throwing K-line listener
                                    // is caught here.
                                    ThreadPool.QueueUserWorkItem((o) =>
                                    {
                                        try
                                        {
                                            dele(dataTrade);
                                        }
                                        catch (Exception e1)
                                        {

                                        }
                                    });

                                }
                            }
                        }
                        if (CallBackEventStockInfo != null)
                        {
                            // Stock-info listeners are skipped outside market hours unless the
                            // first record is the index. Each one that runs gets its own clone in
                            // a pool work item.
                            if (isRefreshStockInfo) //交易不在交易时间段直接走实时行情
                            {
                                foreach (Action<QuoteData> dele in CallBackEventStockInfo.GetInvocationList())
                                {
                                    QuoteData dataTrade = tradeBizUnity.Clone<QuoteData>(cloneQuoteDataList[0]);
                                    ThreadPool.QueueUserWorkItem((o) =>
                                    {
                                        try
                                        {
                                            dele(dataTrade);
                                        }
                                        catch (Exception e1)
                                        {

                                        }

                                    });

                                }
                            }
                        }
                    }
                }
                catch (Exception ee)
                {
                    // Any exception from the dispatch section, including an empty record list,
                    // ends the call silently; listeners already queued keep running.
                    return;
                }
            }
        }

        /// <summary>
        /// 获取维度信息
        /// </summary>
        public static void getInitData()
        {
            // Each init subscriber is queued on the thread pool and called with a null quote, so
            // handlers must accept null. This runs without taking refresh_lock.
            if (CallInitEvent != null)
            {
                foreach (Action<QuoteData> dele in CallInitEvent.GetInvocationList())
                {
                    ThreadPool.QueueUserWorkItem((o) =>
                    {
                        dele(null);
                    });
                }
            }
        }

    }
}
