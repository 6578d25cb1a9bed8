/*
 * Fetches candlestick and intraday trend data for one product from the quote session and turns the
 * raw integer records into display objects. Each synchronous method builds a request message,
 * sends it with SyncCall, checks the reply, reads one record group, and disposes the messages on
 * failure and after reading. Prices are divided by PriceScale, and volumes by the lot size taken
 * from sharesPerHandDic or the default sharesPerHandAmount. The daily K-line fetch pages backwards
 * through the shared static dateKLineData cursor, with getKlineDate computing each earlier window.
 * getPreCloseData supplies the previous close that getTrendUnitInfo uses for its change
 * percentage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alnonex.Framework.Communication;
using Alnonex.H5.SDK;
using Alnonex.Framework.HSControls;
using System.Linq;

namespace AddIns_Global_View
{
    public partial class GlobalData
    {
        #region K线图数据获取 K线界面改造
        /// <summary>
        /// 获取日期历史K线
        /// </summary>
        /// <param name="stockID">个股代码</param>
        /// <param name="typeCode">行情类别代码</param>
        /// <param name="candleMode">K线周期</param>
        /// <param name="flagStr">用于取分页历史K线的UserKey</param>
        /// <param name="flag">是否是取第一次K线</param>
        /// <returns>K线数据</returns>
        public static List<Alnonex.Framework.Communication.Kline> getKLineInfoDay(string stockID, string typeCode, uint candleMode, string flagStr, bool flag)
        {
            // Both messages are declared outside the try block so that the failure paths and the
            // exit paths below can dispose whichever ones exist.
            IHsCommMessage requestMessage = null;
            IHsCommMessage returnMessage = null;
            //创建消息
            requestMessage = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_CANDLE_BY_RANGE, RequestNo.REQUEST);
            //设置必要的消息头
            byte[] UserKeyBytes = System.Text.Encoding.Default.GetBytes(flagStr);//list<byte>必须要把汉字用这种方法转换才能进行网络传输 
            // The user key goes into the message head as raw bytes in the system default code
            // page, which keeps Chinese text intact. A null flagStr makes GetBytes throw before
            // anything is sent.
            requestMessage.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).SetRawData(UserKeyBytes, UserKeyBytes.Length);
            uint EndDate;
            uint StartDate;   //截至日期 起始日期
            // When flag is true, the method always builds a fresh window ending at TradeDate and
            // resets the cursor. Without flag, a zero cursor does the same, and a non-zero cursor
            // moves the window back in front of the date saved by the previous call.
            if (flag)
            {
                //第一次取k线
                EndDate = TradeDate;
                // While TradeDate is still zero no window can be built, so the method returns null
                // before the request is sent.
                if (EndDate == 0)
                {
                    return null;
                }
                string LastTradeDateStr = tradeBizUnity.dealDate(EndDate.ToString());
                DateTime EndDateTime = Convert.ToDateTime(LastTradeDateStr);
                // The window counts calendar days, not trading days. With KlineDayCount 100 the
                // start is 100 days before the trade date, so it holds fewer than 100 bars.
                DateTime StartDateTime = EndDateTime.AddDays(0 - KlineDayCount);

                string StartStr = StartDateTime.ToString("yyyyMMdd");
                // StartDate first takes EndDate so that it is assigned on every path; the yyyyMMdd
                // digits of the computed start date then replace it.
                StartDate = EndDate;
                if (StartStr != "")
                {
                    StartDate = Convert.ToUInt32(StartStr);
                }
                // The cursor is cleared here and set again from the first returned record. If the
                // reply has no records, it stays zero and the next paged call starts over from
                // TradeDate.
                dateKLineData = 0;
            }
            else
            {
                // A zero cursor means nothing has been loaded yet, so this branch builds the same
                // first window as the flag branch.
                if (dateKLineData == 0)
                {
                    //第一次取k线
                    EndDate = TradeDate;
                    if (EndDate == 0)
                    {
                        return null;
                    }
                    string LastTradeDateStr = tradeBizUnity.dealDate(EndDate.ToString());
                    DateTime EndDateTime = Convert.ToDateTime(LastTradeDateStr);
                    DateTime StartDateTime = EndDateTime.AddDays(0 - KlineDayCount);
                    string StartStr = StartDateTime.ToString("yyyyMMdd");
                    StartDate = EndDate;
                    if (StartStr != "")
                    {
                        StartDate = Convert.ToUInt32(StartStr);
                    }
                    dateKLineData = 0;
                }
                else
                {
                    //非第一次取k线
                    System.Collections.Generic.List<uint> tmpList = getKlineDate(dateKLineData.ToString());
                    // getKlineDate returns the start at index 0 and the end at index 1. For a
                    // saved date D and KlineDayCount 100, the window runs from D minus 100 days to
                    // D minus 1 day, stopping one day short of D.
                    StartDate = tmpList[0];//之前的日期
                    EndDate = tmpList[1];//今天的日期
                }
            }

            int count = 1;
            List<Alnonex.Framework.Communication.Kline> list = new System.Collections.Generic.List<Alnonex.Framework.Communication.Kline>();
            requestMessage.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID, 0);
            requestMessage.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);
            // candleMode is also compared with 5 further down, and that comparison decides whether
            // Time carries a minute part.
            requestMessage.GetItem(RequestNo.H5SDK_TAG_CANDLE_PEROID).SetInt32(candleMode, 0);//填入需要周期：RequestNo.H5SDK_MARKET_PERIOD_60_MIN 代表60分钟，RequestNo.H5SDK_MARKET_PERIOD_1_DAY 代表1日线。
            requestMessage.GetItem(RequestNo.H5SDK_TAG_START_DATE).SetInt32(StartDate, 0);
            requestMessage.GetItem(RequestNo.H5SDK_TAG_END_DATE).SetInt32(EndDate, 0);
            requestMessage.GetItem(RequestNo.H5SDK_TAG_DIRECTION).SetInt32(RequestNo.H5SDK_ENUM_FORWARD, 0);
            //发送同步请求
            try
            {
                // The call blocks until a reply arrives or the 5000 timeout passes. A failed
                // CheckSDK or any exception disposes both messages and returns null.
                returnMessage = session.SyncCall(requestMessage, 5000);
                if (!CheckSDK(returnMessage))
                {
                    ErrorInfo(); // 当出现错误时获取错误信息

                    if (returnMessage != null)
                    {
                        returnMessage.Dispose();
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
                if (returnMessage != null)
                {
                    returnMessage.Dispose();
                }
                return null;
            }
            //读取返回值
            string prodCode = returnMessage.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
            IGroup kLineGroup = returnMessage.GetGroup(RequestNo.H5SDK_TAG_CANDLE_GRP);//获取K线
            // A missing candle group returns an empty list instead of null, so this case differs
            // from the failure paths above. The cursor stays zero.
            if (kLineGroup == null)
                // 没有数据,返回
            {
                if (requestMessage != null)
                {
                    requestMessage.Dispose();
                }
                if (returnMessage != null)
                {
                    returnMessage.Dispose();
                }
                return list;//返回个空的list 兼容
            }
            int num = kLineGroup.RecordCount;
            count = num;
            Alnonex.Framework.Communication.Kline kline = null;
            Alnonex.H5.SDK.IRecord record = null;
            ulong nDate = 0;
            uint shareCount = sharesPerHandAmount;
            // The product's own entry in sharesPerHandDic overrides the default lot size. Volumes
            // are divided with integer division, so 1050 with a lot of 100 gives 10.
            if (sharesPerHandDic.Keys.Contains(prodCode))
            {
                shareCount = sharesPerHandDic[prodCode];
            }
            for (int i = 0; i < num; i++)
            {
                record = kLineGroup.GetRecord(i);
                kline = new Alnonex.Framework.Communication.Kline();
                nDate = record.GetItem(RequestNo.H5SDK_TAG_DATE).GetInt64(0);
                //保存k线日期
                if (i == 0)
                {
                    // The first record's date becomes the paging cursor. The next call without
                    // flag passes it to getKlineDate.
                    dateKLineData = nDate;
                }
                //日线/周线/月线/季线/年线时， 返回时间（HHmm）无意义
                if (candleMode <= 5)//到4小时
                {
                    string nMinTime = System.Convert.ToString(record.GetItem(RequestNo.H5SDK_TAG_MIN_TIME).GetInt64(0));
                    if (nMinTime.Length == 3)
                        nMinTime = "0" + nMinTime;
                    if (nMinTime.Equals("0"))
                        nMinTime = "0000";
                    string date = System.Convert.ToString(nDate);
                    if (date == "0")
                        date = System.DateTime.Now.ToString(System.Convert.ToString(GlobalData.TradeDate));
                    // Concatenating the strings makes the last four digits of Time the minute. The
                    // date digits move four places to the left of what the longer periods store.
                    kline.Time = ulong.Parse(date + nMinTime);
                }
                else
                {
                    // Longer periods store the date alone, so their Time values have four fewer
                    // digits than the intraday ones.
                    kline.Time = nDate;
                }

                //防止客户端显示错误
                if (kline.Time == 0)
                {
                    kline.Time = (ulong) Convert.ToDecimal(System.DateTime.Now.ToString(System.Convert.ToString(GlobalData.TradeDate)));
                }

                // Prices arrive as integers scaled by PriceScale, and decimal division keeps the
                // fraction. For example, 10500 with a PriceScale of 1000 gives 10.5.
                kline.HighPrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_HIGH_PX).GetInt32(0)) / PriceScale;
                kline.LowPrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_LOW_PX).GetInt32(0)) / PriceScale;
                kline.OpenPrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_OPEN_PX).GetInt32(0)) / PriceScale;
                kline.ClosePrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32(0)) / PriceScale;
                // The raw amount is converted to lots here, and the remainder of the integer
                // division is dropped.
                kline.TotalVolume = record.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / shareCount;
                // AvgPrice receives the raw turnover value, without the PriceScale division
                // applied to the prices above.
                kline.AvgPrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0));

                list.Add(kline);
                kline = null;
            }
            // Both messages are released only after every record has been copied into Kline
            // objects, because the records are read from the reply.
            if (requestMessage != null)
            {
                requestMessage.Dispose();
            }
            if (returnMessage != null)
            {
                returnMessage.Dispose();
            }

            return list;
        }
        /// <summary>
        /// Parses date through dealDate and returns a two-element list of yyyyMMdd numbers. Index 0
        /// is the date minus KlineDayCount days and index 1 is the date minus one day. With
        /// KlineDayCount 100 and date D, the result is D-100 followed by D-1.
        /// </summary>
        public static System.Collections.Generic.List<uint> getKlineDate(string date)
        {
            System.Collections.Generic.List<uint> ret = new System.Collections.Generic.List<uint>();
            // If dealDate produces text that Convert.ToDateTime cannot parse, the exception
            // propagates. getKLineInfoDay calls this method outside its try block, so the
            // exception reaches its caller too.
            string LastTradeDateStr = tradeBizUnity.dealDate(date);
            DateTime EndDateTime = Convert.ToDateTime(LastTradeDateStr);
            DateTime StartDateTime = EndDateTime.AddDays(-1);
            DateTime LastStartDateTime = EndDateTime.AddDays(0 - KlineDayCount);
            string LastStartStr = LastStartDateTime.ToString("yyyyMMdd");
            string tmpTime = StartDateTime.ToString("yyyyMMdd");
            uint CurStartDate = 0;
            uint LastStartDate = 0;
            if (LastStartStr != "")
            {
                CurStartDate = Convert.ToUInt32(LastStartStr);
            }
            if (tmpTime != "")
            {
                LastStartDate = Convert.ToUInt32(tmpTime);
            }
            // The order of the entries matters: getKLineInfoDay reads index 0 as StartDate and
            // index 1 as EndDate.
            ret.Add(CurStartDate);
            ret.Add(LastStartDate);
            return ret;
        }
        #endregion 

        /// <summary>
        /// Requests the trend without a date field and returns one unit per record. Each unit holds
        /// scaled prices, the volume added in that record, the time from dealOutPortTime, the code,
        /// the name, and the percentage change against preClose.
        /// </summary>
        public static List<outPortTrendUnit> getTrendUnitInfo(string stockID, string typeCode, string Name, decimal preClose)
        {
            IHsCommMessage requestMessage = null;
            IHsCommMessage returnMessage = null;

            //创建消息
            requestMessage = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_TREND, RequestNo.REQUEST);
            //设置必要的填充字段
            requestMessage.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID, 0);
            requestMessage.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);
            //发送同步请求
            try
            {
                returnMessage = session.SyncCall(requestMessage, 5000);
                if (!CheckSDK(returnMessage))
                {
                    ErrorInfo(); // 当出现错误时获取错误信息

                    if (returnMessage != null)
                    {
                        returnMessage.Dispose();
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
                if (returnMessage != null)
                {
                    returnMessage.Dispose();
                }
                return null;
            }
            // The request is disposed as soon as the call succeeds. The reply stays alive until
            // all its records have been copied.
            if (requestMessage != null)
            {
                requestMessage.Dispose();
            }
            //读取返回值
            string prodCode = returnMessage.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
            IGroup trendGroup = returnMessage.GetGroup(RequestNo.H5SDK_TAG_TREND_GRP);
            // A missing trend group returns null here, unlike getKLineInfoDay, which returns an
            // empty list in that case.
            if (trendGroup == null)
                // 没有数据,返回
            {
                if (returnMessage != null)
                {
                    returnMessage.Dispose();
                }
                return null;
            }
            System.UInt32 tradeDate = returnMessage.GetItem(RequestNo.H5SDK_TAG_DATE).GetInt32(0);
            string dealedDate = tradeBizUnity.dealOutPortDate(Convert.ToString(tradeDate));
            int count = trendGroup.RecordCount;//分时数据个数

            System.Collections.Generic.List<outPortTrendUnit> list = new System.Collections.Generic.List<outPortTrendUnit>();
            outPortTrendUnit unit = null;
            Alnonex.H5.SDK.IRecord record = null;
            // prePoint holds the sum of the increments emitted so far, which equals the previous
            // record's total in lots.
            ulong prePoint = 0;//用于计算一分钟成交量的系数
            uint shareCount = sharesPerHandAmount;
            //根据prodcode获得每手数量
            if (sharesPerHandDic.Keys.Contains(prodCode))
            {
                shareCount = sharesPerHandDic[prodCode];
            }
            for (int i = 0; i < count; i++)
            {
                record = trendGroup.GetRecord(i);
                unit = new outPortTrendUnit();

                unit.AveragePrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) / PriceScale;
                unit.LastPrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_HQ_PRICE).GetInt32(0)) / PriceScale;
                // The amount is treated as a running total, and subtracting prePoint leaves the
                // volume of this record alone. Totals of 100, 150 and 180 lots become 100, 50 and
                // 30.
                unit.DealVolume = record.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / shareCount - prePoint;
                prePoint += unit.DealVolume;

                string nMinTime = Convert.ToString(record.GetItem(RequestNo.H5SDK_TAG_MIN_TIME).GetInt32(0));
                string dealedTime = tradeBizUnity.dealOutPortTime(nMinTime);
                unit.time = dealedTime;
                unit.code = stockID;
                unit.name = Name;
                // The change is a percentage: a preClose of 10 and a last price of 10.5 give 5. A
                // preClose of zero, which is what getPreCloseData returns when it finds no quote,
                // yields 0 instead of a division by zero.
                unit.zhangDie = preClose == 0 ? 0 : Convert.ToDecimal((unit.LastPrice - preClose) / preClose) * 100;
                list.Add(unit);
                unit = null;
            }
            if (returnMessage != null)
            {
                returnMessage.Dispose();
            }
            return list;
        }
        /// <summary>
        /// Sends the same trend request plus a date and a date offset. It returns units whose
        /// DealVolume is the running lot total and whose DealBalance is the raw turnover.
        /// </summary>
        public static System.Collections.Generic.List<TrendUnitEx> getHisTrendUnitInfo(string stockID, string typeCode, string Name,int date,int dateOffset)
        {
            IHsCommMessage requestMessage = null;
            IHsCommMessage returnMessage = null;

            //创建消息
            requestMessage = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_TREND, RequestNo.REQUEST);
            //设置必要的填充字段
            requestMessage.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID, 0);
            requestMessage.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);
            requestMessage.GetItem(RequestNo.H5SDK_TAG_DATE).SetInt32((uint)date, 0);
            // The offset is passed in as an int but written to the message as a double.
            requestMessage.GetItem(RequestNo.H5SDK_TAG_DATE_OFFSET).SetDouble((double)dateOffset, 0);

            //发送同步请求
            try
            {
                returnMessage = session.SyncCall(requestMessage, 5000);
                if (!CheckSDK(returnMessage))
                {
                    ErrorInfo(); // 当出现错误时获取错误信息

                    if (returnMessage != null)
                    {
                        returnMessage.Dispose();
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
                if (returnMessage != null)
                {
                    returnMessage.Dispose();
                }
                return null;
            }
            if (requestMessage != null)
            {
                requestMessage.Dispose();
            }
            //读取返回值
            string prodCode = returnMessage.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
            IGroup trendGroup = returnMessage.GetGroup(RequestNo.H5SDK_TAG_TREND_GRP);
            if (trendGroup == null)
                // 没有数据,返回
            {
                if (returnMessage != null)
                {
                    returnMessage.Dispose();
                }
                return null;
            }
            System.UInt32 tradeDate = returnMessage.GetItem(RequestNo.H5SDK_TAG_DATE).GetInt32(0);
            string dealedDate = tradeBizUnity.dealOutPortDate(Convert.ToString(tradeDate));
            int count = trendGroup.RecordCount;//分时数据个数

            System.Collections.Generic.List<TrendUnitEx> list = new System.Collections.Generic.List<TrendUnitEx>();
            TrendUnitEx unit = null;
            Alnonex.H5.SDK.IRecord record = null;
            ulong prePoint = 0;//用于计算一分钟成交量的系数
            uint shareCount = sharesPerHandAmount;
            //根据prodcode获得每手数量
            if (sharesPerHandDic.Keys.Contains(prodCode))
            {
                shareCount = sharesPerHandDic[prodCode];
            }
            for (int i = 0; i < count; i++)
            {
                record = trendGroup.GetRecord(i);
                unit = new TrendUnitEx();

                unit.AveragePrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) / PriceScale;
                unit.LastPrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_HQ_PRICE).GetInt32(0)) / PriceScale;
                // The increment computed here is only used to advance prePoint. The next two lines
                // overwrite DealVolume with the running sum, so totals of 100, 150 and 180 lots
                // stay 100, 150 and 180.
                unit.DealVolume = record.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / shareCount - prePoint;
                // The turnover is stored unscaled, the same way getKLineInfoDay treats its
                // AvgPrice.
                unit.DealBalance = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0));//计算的成交额
                prePoint += unit.DealVolume;
                unit.DealVolume = prePoint;
                list.Add(unit);
                unit = null;
            }
            if (returnMessage != null)
            {
                returnMessage.Dispose();
            }
            return list;
        }
        /// <summary>
        /// Sends the trend request asynchronously and reads no reply. The request is not disposed
        /// here; it is passed to setAsynSendDic.
        /// </summary>
        public static void AsyngetTrendUnitInfo(string stockID, string typeCode)
        {
            IHsCommMessage requestMessage = null;
            //创建消息
            requestMessage = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_TREND, RequestNo.REQUEST);
            //设置必要的填充字段
            requestMessage.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID, 0);
            requestMessage.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);

            try
            {
                //发送异步请求
                session.AsyncSend(requestMessage);
                // Registration under "timeQuote" with the value 1 happens only after AsyncSend
                // returns without throwing.
                GlobalData.setAsynSendDic("timeQuote", 1, requestMessage);
            }
            catch (H5SessionException ex)
            {
                // Only H5SessionException is caught and logged, together with the trend message
                // number. Any other exception reaches the caller.
                H5sdkLog.h5log.WriteLogFile(string.Format("异步发送分时失败!,({0})", ex.ToShortString()) + "行情分时请求接口为" + RequestNo.H5SDK_MSG_TREND);
            }
        }
        /// <summary>
        /// 拉取历史分时
        /// </summary>
        /// <param name="stockID">个股代码</param>
        /// <param name="typeCode">行情类别代码</param>
        /// <param name="historyDate">历史日期</param>
        /// <returns>分时数据</returns>
        public static List<Alnonex.Framework.Communication.TrendUnit> getHistoryTrend(string stockID, string typeCode, ulong historyDate)
        {
            IHsCommMessage requestMessage = null;
            IHsCommMessage returnMessage = null;
            // Convert.ToUInt32 throws an OverflowException for a historyDate above uint.MaxValue,
            // before any message is created.
            uint date = Convert.ToUInt32(historyDate);

            //创建消息
            requestMessage = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_TREND, RequestNo.REQUEST);
            //设置必要的填充字段
            requestMessage.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID, 0);
            requestMessage.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);
            // The date field selects the day to fetch; getTrendUnitInfo leaves this field out.
            requestMessage.GetItem(RequestNo.H5SDK_TAG_DATE).SetInt32(date, 0);
            //发送同步请求
            try
            {
                returnMessage = session.SyncCall(requestMessage, 5000);
                if (!CheckSDK(returnMessage))
                {
                    ErrorInfo(); // 当出现错误时获取错误信息

                    if (returnMessage != null)
                    {
                        returnMessage.Dispose();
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
                if (returnMessage != null)
                {
                    returnMessage.Dispose();
                }
                return null;
            }
            if (requestMessage != null)
            {
                requestMessage.Dispose();
            }
            //读取返回值
            string prodCode = returnMessage.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
            IGroup trendGroup = returnMessage.GetGroup(RequestNo.H5SDK_TAG_TREND_GRP);
            if (trendGroup == null)
                // 没有数据,返回
            {
                if (returnMessage != null)
                {
                    returnMessage.Dispose();
                }
                return null;
            }
            int count = trendGroup.RecordCount;//分时数据个数
            List<Alnonex.Framework.Communication.TrendUnit> list = new System.Collections.Generic.List<Alnonex.Framework.Communication.TrendUnit>();
            Alnonex.Framework.Communication.TrendUnit unit = null;
            Alnonex.H5.SDK.IRecord record = null;
            uint shareCount = sharesPerHandAmount;
            //根据prodcode获得每手数量
            if (sharesPerHandDic.Keys.Contains(prodCode))
            {
                shareCount = sharesPerHandDic[prodCode];
            }
            for (int i = 0; i < count; i++)
            {
                record = trendGroup.GetRecord(i);
                unit = new Alnonex.Framework.Communication.TrendUnit();

                unit.AveragePrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) / PriceScale;
                unit.LastPrice = Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_HQ_PRICE).GetInt32(0)) / PriceScale;
                // Here the amount is only divided by the lot size, with no differencing, so each
                // unit keeps the server value in lots. The two trend methods above produce
                // increments or running sums instead.
                unit.DealVolume = record.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / shareCount;
                list.Add(unit);
                unit = null;
            }
            if (returnMessage != null)
            {
                returnMessage.Dispose();
            }
            return list;
        }
        /// <summary>
        /// 获取个股昨收盘价，如若没有从初始化数据中获取，则再次发送行情请求
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static decimal getPreCloseData(string code)
        {
            // The cached price in prePricelist is used first. A miss calls getQuoteInfo, and the
            // result is not stored back, so every miss for the same code queries again.
            if (prePricelist.ContainsKey(code))
                return prePricelist[code];
            QuoteData quote = getQuoteInfo(code);
            // A missing quote gives 0, which getTrendUnitInfo treats as having no previous close.
            if (quote == null)
                return 0;
            return quote.preClose;
        }
    }
}
