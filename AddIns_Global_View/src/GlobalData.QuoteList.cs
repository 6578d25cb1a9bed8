/*
 * Builds market snapshot requests for batches of product codes over the shared session, and turns
 * the replies into QuoteData objects. AsynQuoteInfoList sends the request without waiting and
 * registers it under a caller-supplied flag. getQuoteInfoList takes a window of a code list, and
 * getQuoteInfoListEXCEL takes every row of stockInfoDataT. Both send with SyncCall, check the
 * reply with CheckSDK, and parse each reply record field by field in the same way. The parsing
 * also writes shared static state: sharesPerHandAmount is overwritten for each record, and
 * difPricelist gains one entry per code the first time that code is parsed.
 */
using Alnonex.Framework.Communication;
using Alnonex.H5;
using Alnonex.H5.SDK;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AddIns_Global_View
{
    /// <summary>
    /// 全局数据存储.
    /// </summary>
    public partial class GlobalData
    {
        /// <summary>
        /// Sends one snapshot request for every code in stockCodeList and returns without waiting
        /// for a reply, so it returns nothing. The flag is put into the message header as the user
        /// key and is also used to register the message after sending. If AsyncSend throws
        /// H5SessionException, the failure is logged and setAsynSendDic is never called for this
        /// flag.
        /// </summary>
        public static void AsynQuoteInfoList(List<string> stockCodeList, string flag)
        {
            IHsCommMessage iMsg = null;

            List<QuoteData> quoteDataInformationList = new List<QuoteData>();

            string typeCode = "";            //code类型
            #region  封装业务包

            iMsg = session.CreateMessage(
                     RequestNo.BIZ_H5PROTO, //内容工作组编号
                     RequestNo.H5SDK_MSG_SNAPSHOT, //内容功能编号(行情请求)
                      RequestNo.REQUEST);

            // Encoding.Default turns the flag into bytes, and the header item receives the raw
            // bytes with their explicit length. An empty flag gives a zero-length key.
            byte[] flg = System.Text.Encoding.Default.GetBytes(flag);
            iMsg.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).SetRawData(flg, flg.Length);


            IGroup iReqGrp = iMsg.SetGroup(RequestNo.H5SDK_TAG_PROD_GRP);

            #region CodeType设置

            IGroup tempGroup = null;

            // For each code, one record is appended with the product code, and then the record at
            // the same index gets the type code. GetRecord(i) matches the record just added
            // because the group starts empty and AddRecord appends in order.
            for (int i = 0; i < stockCodeList.Count; i++)
            {
                typeCode = getCodeType(stockCodeList[i]);
                //若为市场代码，则不传市场类型字段
                int marketType = getMarketType(stockCodeList[i]);
                string market = getStrMarket(marketType);
                // A type code that is only the market plus ".00" is cut back to the bare market
                // string. For example, if getStrMarket returns "M" and getCodeType returns "M.00",
                // "M" is sent; "M.01" would be sent unchanged.
                if (typeCode.Equals(market + ".00"))
                {
                    typeCode = market;
                }
                iReqGrp.AddRecord().GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockCodeList[i], 0);
                tempGroup = iMsg.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
                // If the group cannot be read back, the code is still sent, just without a type
                // code.
                if (tempGroup == null)
                {
                    continue;
                }
                tempGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);
            }
            #endregion
            #endregion
            #region 异步发送
            try
            {
                session.AsyncSend(iMsg);
                // The message is registered only after AsyncSend returned without throwing, so a
                // failed send leaves no entry under this flag.
                setAsynSendDic(flag, 0, iMsg);
            }
            catch (H5SessionException ex)
            {
                // The log line carries the short exception text and the snapshot function number,
                // so a failure can be matched to this request type.
                H5sdkLog.h5log.WriteLogFile("异步发送行情快照失败!,(" + ex.ToShortString() + ")" + "行情请求接口为" + RequestNo.H5SDK_MSG_SNAPSHOT);
            }
            finally
            {
            }
            #endregion
        }

        /**
         * 接口说明: 获取快照信息:交易行情(支持批量)--同步
         */

        public static List<QuoteData> getQuoteInfoList(int start, List<string> stockCodeList, int allowVisible)
        {
            // Requests snapshots for a window of stockCodeList that begins at start, waits for the
            // reply, and returns one QuoteData per reply record. It returns null when the call
            // throws, when CheckSDK rejects the reply, or when the reply has no product group. A
            // reply whose group holds no records gives an empty list instead.
            IHsCommMessage iMsg = null;

            List<QuoteData> quoteDataInformationList = new List<QuoteData>();      //返回值,掌用于存放stockCode对应的QuoteData 对象

            string typeCode = "";            //code类型
            QuoteData quoteData = null;
            #region  封装业务包

            iMsg = session.CreateMessage(
                  RequestNo.BIZ_H5PROTO, //内容工作组编号
                 RequestNo.H5SDK_MSG_SNAPSHOT, //内容功能编号(行情请求)
                  RequestNo.REQUEST);

            IGroup iReqGrp = iMsg.SetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
            // When allowVisible fits inside the list, allowVisible codes are taken from start on.
            // Otherwise the codes from start to the end of the list are taken. Either way, start plus
            // the count taken must stay within the list, or the indexer throws.
            if (allowVisible <= stockCodeList.Count)
            {
                // Example: with 10 codes, start 4 and allowVisible 3, codes 4, 5 and 6 are
                // requested.
                for (int i = 0; i < allowVisible; i++)
                {
                    typeCode = getCodeType(stockCodeList[start + i]);
                    //若为市场代码，则不传市场类型字段
                    int marketType = getMarketType(stockCodeList[start + i]);
                    string market = getStrMarket(marketType);
                    if (typeCode.Equals(market + ".00"))
                    {
                        typeCode = market;
                    }
                    iReqGrp.AddRecord().GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockCodeList[start + i], 0);
                    IGroup tempGroup = iMsg.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
                    if (tempGroup == null)
                    {
                        continue;
                    }
                    // The index i restarts at 0 in this window, matching the record just appended,
                    // even though the code itself came from start + i.
                    tempGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);
                }
            }
            else
            {
                // Example: with 10 codes, start 4 and allowVisible 12, the loop runs 10 - 4 = 6
                // times and requests codes 4 through 9.
                for (int i = 0; i < stockCodeList.Count - start; i++)
                {
                    typeCode = getCodeType(stockCodeList[start + i]);
                    //若为市场代码，则不传市场类型字段
                    int marketType = getMarketType(stockCodeList[start + i]);
                    string market = getStrMarket(marketType);
                    if (typeCode.Equals(market + ".00"))
                    {
                        typeCode = market;
                    }
                    iReqGrp.AddRecord().GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockCodeList[start + i], 0);
                    IGroup tempGroup = iMsg.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
                    if (tempGroup == null)
                    {
                        continue;
                    }
                    tempGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);
                }
            }


            #endregion
            #region 同步发送
            IHsCommMessage iRtMsg = null;
            try
            {
                // The call blocks until a reply comes or the limit of 5000 passed to SyncCall runs
                // out. The bare catch below also covers exceptions from CheckSDK and ErrorInfo,
                // and in every case it disposes both messages and returns null.
                iRtMsg = session.SyncCall(iMsg, 5000);
                // On a failed check, the request and the reply are disposed before returning null.
                if (!CheckSDK(iRtMsg))
                {
                    ErrorInfo();
                    if (iMsg != null) { iMsg.Dispose(); }
                    if (iRtMsg != null) { iRtMsg.Dispose(); }
                    return null;
                }
            }
            catch
            {
                if (iMsg != null) { iMsg.Dispose(); }
                if (iRtMsg != null) { iRtMsg.Dispose(); }
                return null;
            }
            #endregion
            #region 解析返回包


            // The request is no longer needed once a checked reply is in hand, so it is disposed
            // here. The reply stays alive until parsing ends.
            if (iMsg != null) { iMsg.Dispose(); }
            IGroup iGroup = iRtMsg.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
            if (iGroup == null)
            {
                return null;
            }
            int recordCount = iGroup.RecordCount;
            IRecord iRecord = null;
            // Each reply record becomes one QuoteData, and the records are kept in the order of
            // the reply.
            for (int index = 0; index < recordCount; index++)
            {
                quoteData = new QuoteData();
                iRecord = iGroup.GetRecord(index);

                quoteData.sharesPerHand = iRecord.GetItem(RequestNo.HSSDK_TAG_SHARES_PER_HAND).GetInt32(0);
                // A missing or zero shares-per-hand value is replaced by 100, so none of the
                // divisions by sharesPerHand below can divide by zero.
                if (quoteData.sharesPerHand == 0)
                {
                    quoteData.sharesPerHand = 100;
                }
                // This is static and is overwritten for every record, so after the loop it holds
                // the value of the last record parsed.
                sharesPerHandAmount = quoteData.sharesPerHand;
                quoteData.StockID = iRecord.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
                string codetype = iRecord.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0);
                // The name comes as raw bytes and is decoded by changeEncoding, not read as a
                // string item.
                quoteData.StockName = changeEncoding(iRecord.GetItem(RequestNo.H5SDK_TAG_PROD_NAME).GetRawData(0));
                // Prices arrive as integers and are divided by PriceScale in decimal arithmetic.
                // For instance, if PriceScale is 1000, a raw 12345 becomes 12.345.
                quoteData.close = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32(0)) / PriceScale;
                quoteData.open = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_OPEN_PX).GetInt32(0)) / PriceScale;
                quoteData.high = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_HIGH_PX).GetInt32(0)) / PriceScale;
                // This is decimal division, so fractions of a hand are kept. For example, 12345
                // shares at 100 per hand give 123.45.
                quoteData.lastVol = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_CURRENT_AMOUNT).GetInt32(0)) / quoteData.sharesPerHand;
                quoteData.low = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_LOW_PX).GetInt32(0)) / PriceScale;
                quoteData.preClose = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_PRECLOSE_PX).GetInt32(0)) / PriceScale;
                // The first time a code is parsed, difPricelist stores preClose minus its
                // preprePricelist value. For example, 10.50 - 10.00 gives 0.50. The stored value
                // is 0 when either price is zero or the code has no preprePricelist entry. Once an
                // entry exists, later calls never update it.
                if (preprePricelist.Keys.Contains(quoteData.StockID) && !difPricelist.Keys.Contains(quoteData.StockID))
                {
                    if (preprePricelist[quoteData.StockID] == 0 || quoteData.preClose == 0)
                        difPricelist.Add(quoteData.StockID, 0);
                    else
                        difPricelist.Add(quoteData.StockID, quoteData.preClose - preprePricelist[quoteData.StockID]);
                }
                else if (!difPricelist.Keys.Contains(quoteData.StockID))
                    difPricelist.Add(quoteData.StockID, 0);
                // The top level of the bid and offer groups (record 0) fills buypx/buysize and
                // sellpx/sellsize whenever the group exists, whatever its depth.
                IGroup buy = iRecord.GetGroup(RequestNo.H5SDK_TAG_BID_GRP);
                IGroup sell = iRecord.GetGroup(RequestNo.H5SDK_TAG_OFFER_GRP);
                if (buy != null)
                {
                    quoteData.buypx = Convert.ToDecimal(buy.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                    // An Int64 divided by an int is integer division, so sizes are whole hands
                    // with the remainder dropped: 12345 at 100 per hand gives 123.
                    quoteData.buysize = buy.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / quoteData.sharesPerHand;
                }
                if (sell != null)
                {
                    quoteData.sellpx = Convert.ToDecimal(sell.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                    quoteData.sellsize = sell.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / quoteData.sharesPerHand;
                }
                quoteData.chg = Convert.ToDecimal((int)iRecord.GetItem(RequestNo.H5SDK_TAG_PX_CHANGE).GetInt32(0)) / PriceScale;
                // Rate fields are divided by 100, not by PriceScale, so the raw value carries two
                // decimal places: a raw 253 becomes 2.53. The amplitude, entrust rate and turnover
                // ratio below use the same scaling.
                quoteData.chgPct = Convert.ToDecimal((int)iRecord.GetItem(RequestNo.H5SDK_TAG_PX_CHANGE_RATE).GetInt32(0)) / 100;
                quoteData.last = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_LAST_PX).GetInt32(0)) / PriceScale;
                quoteData.amplitude = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_AMPLITUDE).GetInt32(0)) / 100;
                quoteData.orderPct = Convert.ToDecimal((int)iRecord.GetItem(RequestNo.H5SDK_TAG_ENTRUST_RATE).GetInt32(0)) / 100;
                // The entrust difference is taken without any scaling.
                quoteData.orderDiff = Convert.ToDecimal((int)iRecord.GetItem(RequestNo.H5SDK_TAG_ENTRUST_DIFF).GetInt64(0));
                quoteData.uppx = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_UP_PRICE).GetInt32(0)) / PriceScale;
                quoteData.downpx = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_DOWN_PRICE).GetInt32(0)) / PriceScale;
                quoteData.wavg = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) / PriceScale;
                // Inner and outer volumes use decimal division by shares per hand, so fractional
                // hands are kept, unlike vol below.
                quoteData.invol = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_IN).GetInt64(0)) / quoteData.sharesPerHand;
                quoteData.outvol = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_OUT).GetInt64(0)) / quoteData.sharesPerHand;

                // Share counts and market values are copied unscaled.
                quoteData.circulationShares = Convert.ToDecimal(iRecord.GetItem(RequestNo.HSSDK_TAG_CIRCULATION_AMOUNT).GetInt64(0));
                quoteData.totalShares = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_TOTAL_SHARES).GetInt64(0));
                quoteData.marketValue = Convert.ToDecimal(iRecord.GetItem(RequestNo.HSSDK_TAG_MARKET_VALUE).GetInt64(0));
                quoteData.circulationValue = Convert.ToDecimal(iRecord.GetItem(RequestNo.HSSDK_TAG_CIRCULATION_VALUE).GetInt64(0));
                quoteData.turnoverRatio = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_TURNOVER_RATIO).GetInt32(0)) / 100;
                // PE and dynamic PB use PriceScale, the same as prices, and the volume ratio below
                // does too.
                quoteData.pe = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_PE_RATE).GetInt32(0)) / PriceScale;
                quoteData.dynPb = Convert.ToDecimal(iRecord.GetItem(RequestNo.HSSDK_TAG_DYN_PB_RATE).GetInt32(0)) / PriceScale;

                quoteData.mins = iRecord.GetItem(RequestNo.H5SDK_TAG_TRADE_MINS).GetInt32(0);
                quoteData.volRatio = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_VOL_RATIO).GetInt32(0)) / PriceScale;
                // This is integer division, like the level sizes, so vol drops partial hands while
                // lastVol, invol and outvol keep them.
                quoteData.vol = iRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / quoteData.sharesPerHand;
                // The raw turnover field is used when the reply has no scaled balance. Otherwise
                // the scaled balance divided by PriceScale is preferred. It falls back to the raw
                // turnover when that result is zero. For a code type containing "INDEX" whose
                // value exceeds banlanceValue, it is rounded to a whole number.
                if (!iRecord.IsExist(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE))
                {
                    quoteData.turnover = iRecord.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
                }
                else
                {
                    quoteData.turnover = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE)
                            .GetInt64(0)) / PriceScale;
                    if (quoteData.turnover == 0 || (codetype.Contains("INDEX") && quoteData.turnover > banlanceValue))
                    {
                        if (quoteData.turnover == 0)
                        {
                            quoteData.turnover = iRecord.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
                        }
                        else
                        {
                            // "{0:0}" formats the value with no decimals and no group separators,
                            // so parsing it back gives the rounded whole number. For example,
                            // 1234567.89 becomes 1234568.
                            quoteData.turnover = Convert.ToDecimal(string.Format("{0:0}", quoteData.turnover));
                        }
                    }
                }
                quoteData.fallCount = iRecord.GetItem(RequestNo.HSSDK_TAG_FALL_COUNT).GetInt32(0);
                quoteData.riseCount = iRecord.GetItem(RequestNo.HSSDK_TAG_RISE_COUNT).GetInt32(0);
                quoteData.memberCount = iRecord.GetItem(RequestNo.HSSDK_TAG_MEMBER_COUNT).GetInt32(0);
                quoteData.tolBuyAmount = iRecord.GetItem(RequestNo.H5SDK_TAG_TOTAL_BUY_AMOUNT).GetInt32(0);
                quoteData.tolSellAmount = iRecord.GetItem(RequestNo.H5SDK_TAG_TOTAL_SELL_AMOUNT).GetInt32(0);
                // The four depth lists are created for every record, so they are empty rather than
                // null when no depth is filled.
                quoteData.bidList = new List<long>();
                quoteData.offerList = new List<long>();
                quoteData.bidPriceList = new List<decimal>();
                quoteData.offerPriceList = new List<decimal>();
                // Depth is filled only when the group has at least 5 levels. With fewer, the lists
                // stay empty while buypx and buysize still hold level 0. With 5 or more, every
                // level is copied, not just the first five.
                if (buy == null || buy.RecordCount < 5)
                {
                }
                else
                {
                    for (int i = 0; i < buy.RecordCount; i++)//买五
                    {
                        long buysize = (long)buy.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / (long)quoteData.sharesPerHand;
                        decimal buypx = Convert.ToDecimal(buy.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                        quoteData.bidList.Add(buysize);
                        quoteData.bidPriceList.Add(buypx);

                    }
                }
                if (sell == null || sell.RecordCount < 5)
                {
                }
                else
                {
                    for (int i = 0; i < sell.RecordCount; i++)//卖五
                    {
                        long sellsize = (long)sell.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / (long)quoteData.sharesPerHand;
                        decimal sellpx = Convert.ToDecimal(sell.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                        quoteData.offerList.Add(sellsize);
                        quoteData.offerPriceList.Add(sellpx);
                    }
                }
                // GC.Collect runs a full blocking collection once for each record, so its cost
                // grows with the number of records.
                quoteDataInformationList.Add(quoteData);
                quoteData = null;
                GC.Collect();
            }
            #endregion
            // iMsg is disposed before parsing, not here.
            if (iRtMsg != null) { iRtMsg.Dispose(); }
            // The list holds one entry per reply record, so its length follows the reply, not the
            // number of codes requested.
            return quoteDataInformationList;
        }

        /**
         * 接口说明: 获取快照信息:交易行情(支持批量)--同步
         */

        public static List<QuoteData> getQuoteInfoListEXCEL()
        {
            // Requests snapshots for every row of stockInfoDataT, reading each code from its
            // StockID column and the type from its CodeType column instead of calling getCodeType.
            // The reply is parsed the same way as in getQuoteInfoList, with tradeStatus also read.
            // It returns null when the table is null, the call fails, the check fails, or the
            // reply has no product group.
            IHsCommMessage iMsg = null;

            List<QuoteData> quoteDataInformationList = new List<QuoteData>();      //返回值,掌用于存放stockCode对应的QuoteData 对象

            string typeCode = "";            //code类型
            QuoteData quoteData = null;
            #region  封装业务包

            iMsg = session.CreateMessage(
                 RequestNo.BIZ_H5PROTO, //内容工作组编号
                 RequestNo.H5SDK_MSG_SNAPSHOT, //内容功能编号(行情请求)
                  RequestNo.REQUEST);

            IGroup iReqGrp = iMsg.SetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
            // A null table ends the call before any request is sent.
            if (stockInfoDataT == null)
                return null;
            DataRow datarow = null;
            for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
            {
                datarow = stockInfoDataT.Rows[i];
                // The stored type code is used as it is, except for the bare-market trim below.
                // That trim takes its market from the StockID column of the same row.
                typeCode = Convert.ToString(datarow["CodeType"]);
                //若为市场代码，则不传市场类型字段
                int marketType = getMarketType(Convert.ToString(datarow["StockID"]));
                string market = getStrMarket(marketType);
                if (typeCode.Equals(market + ".00"))
                {
                    typeCode = market;
                }
                iReqGrp.AddRecord().GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(Convert.ToString(datarow["StockID"]), 0);
                IGroup tempGroup = iMsg.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
                if (tempGroup == null)
                {
                    continue;
                }
                // Row index i equals the record index, because one record is appended per row,
                // starting from an empty group.
                tempGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);
            }

            #endregion
            #region 同步发送
            IHsCommMessage iRtMsg = null;
            try
            {
                // On success, CheckSDK must accept the reply. Any failure or exception disposes
                // both messages and returns null.
                iRtMsg = session.SyncCall(iMsg, 5000);
                if (!CheckSDK(iRtMsg))
                {
                    ErrorInfo();
                    if (iMsg != null) { iMsg.Dispose(); }
                    if (iRtMsg != null) { iRtMsg.Dispose(); }
                    return null;
                }
            }
            catch
            {
                if (iMsg != null) { iMsg.Dispose(); }
                if (iRtMsg != null) { iRtMsg.Dispose(); }
                return null;
            }
            #endregion
            #region 解析返回包


            // With the reply checked, the request is disposed, and the reply is kept for parsing.
            if (iMsg != null) { iMsg.Dispose(); }
            IGroup iGroup = iRtMsg.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);
            if (iGroup == null)
            {
                return null;
            }
            int recordCount = iGroup.RecordCount;
            IRecord iRecord = null;
            for (int index = 0; index < recordCount; index++)
            {
                quoteData = new QuoteData();
                iRecord = iGroup.GetRecord(index);

                // A zero value becomes 100, which protects every division by shares per hand. The
                // static sharesPerHandAmount again ends up holding the last record's value.
                quoteData.sharesPerHand = iRecord.GetItem(RequestNo.HSSDK_TAG_SHARES_PER_HAND).GetInt32(0);
                if (quoteData.sharesPerHand == 0)
                {
                    quoteData.sharesPerHand = 100;
                }
                sharesPerHandAmount = quoteData.sharesPerHand;
                quoteData.StockID = iRecord.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);
                string codetype = iRecord.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0);
                quoteData.StockName = changeEncoding(iRecord.GetItem(RequestNo.H5SDK_TAG_PROD_NAME).GetRawData(0));
                quoteData.close = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_CLOSE_PX).GetInt32(0)) / PriceScale;
                quoteData.open = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_OPEN_PX).GetInt32(0)) / PriceScale;
                quoteData.high = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_HIGH_PX).GetInt32(0)) / PriceScale;
                quoteData.lastVol = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_CURRENT_AMOUNT).GetInt32(0)) / quoteData.sharesPerHand;
                quoteData.low = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_LOW_PX).GetInt32(0)) / PriceScale;
                quoteData.preClose = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_PRECLOSE_PX).GetInt32(0)) / PriceScale;
                // Trade status is read only in this method, so QuoteData objects built by
                // getQuoteInfoList leave it unset.
                quoteData.tradeStatus = iRecord.GetItem(RequestNo.H5SDK_TAG_TRADE_STATUS).GetString(0);
                // Same first-time rule as above: difPricelist gets preClose minus the
                // preprePricelist price, or 0, and an existing entry is never replaced.
                if (preprePricelist.Keys.Contains(quoteData.StockID) && !difPricelist.Keys.Contains(quoteData.StockID))
                {
                    if (preprePricelist[quoteData.StockID] == 0 || quoteData.preClose == 0)
                        difPricelist.Add(quoteData.StockID, 0);
                    else
                        difPricelist.Add(quoteData.StockID, quoteData.preClose - preprePricelist[quoteData.StockID]);
                }
                else if (!difPricelist.Keys.Contains(quoteData.StockID))
                    difPricelist.Add(quoteData.StockID, 0);
                IGroup buy = iRecord.GetGroup(RequestNo.H5SDK_TAG_BID_GRP);
                IGroup sell = iRecord.GetGroup(RequestNo.H5SDK_TAG_OFFER_GRP);
                if (buy != null)
                {
                    quoteData.buypx = Convert.ToDecimal(buy.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                    quoteData.buysize = buy.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / quoteData.sharesPerHand;
                }
                if (sell != null)
                {
                    quoteData.sellpx = Convert.ToDecimal(sell.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                    quoteData.sellsize = sell.GetRecord(0).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / quoteData.sharesPerHand;
                }
                // Price fields use PriceScale, while rate fields use a divisor of 100.
                quoteData.chg = Convert.ToDecimal((int)iRecord.GetItem(RequestNo.H5SDK_TAG_PX_CHANGE).GetInt32(0)) / PriceScale;
                quoteData.chgPct = Convert.ToDecimal((int)iRecord.GetItem(RequestNo.H5SDK_TAG_PX_CHANGE_RATE).GetInt32(0)) / 100;
                quoteData.last = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_LAST_PX).GetInt32(0)) / PriceScale;
                quoteData.amplitude = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_AMPLITUDE).GetInt32(0)) / 100;
                quoteData.orderPct = Convert.ToDecimal((int)iRecord.GetItem(RequestNo.H5SDK_TAG_ENTRUST_RATE).GetInt32(0)) / 100;
                quoteData.orderDiff = Convert.ToDecimal((int)iRecord.GetItem(RequestNo.H5SDK_TAG_ENTRUST_DIFF).GetInt64(0));
                quoteData.uppx = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_UP_PRICE).GetInt32(0)) / PriceScale;
                quoteData.downpx = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_DOWN_PRICE).GetInt32(0)) / PriceScale;
                quoteData.wavg = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_WAVG_PX).GetInt32(0)) / PriceScale;
                quoteData.invol = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_IN).GetInt64(0)) / quoteData.sharesPerHand;
                quoteData.outvol = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT_OUT).GetInt64(0)) / quoteData.sharesPerHand;

                quoteData.circulationShares = Convert.ToDecimal(iRecord.GetItem(RequestNo.HSSDK_TAG_CIRCULATION_AMOUNT).GetInt64(0));
                quoteData.totalShares = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_TOTAL_SHARES).GetInt64(0));
                quoteData.marketValue = Convert.ToDecimal(iRecord.GetItem(RequestNo.HSSDK_TAG_MARKET_VALUE).GetInt64(0));
                quoteData.circulationValue = Convert.ToDecimal(iRecord.GetItem(RequestNo.HSSDK_TAG_CIRCULATION_VALUE).GetInt64(0));
                quoteData.turnoverRatio = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_TURNOVER_RATIO).GetInt32(0)) / 100;
                quoteData.pe = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_PE_RATE).GetInt32(0)) / PriceScale;
                quoteData.dynPb = Convert.ToDecimal(iRecord.GetItem(RequestNo.HSSDK_TAG_DYN_PB_RATE).GetInt32(0)) / PriceScale;

                quoteData.mins = iRecord.GetItem(RequestNo.H5SDK_TAG_TRADE_MINS).GetInt32(0);
                quoteData.volRatio = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_VOL_RATIO).GetInt32(0)) / PriceScale;
                // Volume and level sizes use integer division by shares per hand, while the inner,
                // outer and last volumes keep fractions.
                quoteData.vol = iRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / quoteData.sharesPerHand;
                // Turnover comes from the raw field when no scaled balance is present or the
                // scaled value is zero. An index value above banlanceValue is rounded to a whole
                // number.
                if (!iRecord.IsExist(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE))
                {
                    quoteData.turnover = iRecord.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
                }
                else
                {
                    quoteData.turnover = Convert.ToDecimal(iRecord.GetItem(RequestNo.H5SDK_TAG_BUSINESS_BALANCE_SCALE)
                            .GetInt64(0)) / PriceScale;
                    if (quoteData.turnover == 0 || (codetype.Contains("INDEX") && quoteData.turnover > banlanceValue))
                    {
                        if (quoteData.turnover == 0)
                        {
                            quoteData.turnover = iRecord.GetItem(RequestNo.H5SDK_TAG_TURNOVER).GetInt64(0);
                        }
                        else
                        {
                            quoteData.turnover = Convert.ToDecimal(string.Format("{0:0}", quoteData.turnover));
                        }
                    }
                }
                quoteData.fallCount = iRecord.GetItem(RequestNo.HSSDK_TAG_FALL_COUNT).GetInt32(0);
                quoteData.riseCount = iRecord.GetItem(RequestNo.HSSDK_TAG_RISE_COUNT).GetInt32(0);
                quoteData.memberCount = iRecord.GetItem(RequestNo.HSSDK_TAG_MEMBER_COUNT).GetInt32(0);
                quoteData.tolBuyAmount = iRecord.GetItem(RequestNo.H5SDK_TAG_TOTAL_BUY_AMOUNT).GetInt32(0);
                quoteData.tolSellAmount = iRecord.GetItem(RequestNo.H5SDK_TAG_TOTAL_SELL_AMOUNT).GetInt32(0);
                quoteData.bidList = new List<long>();
                quoteData.offerList = new List<long>();
                quoteData.bidPriceList = new List<decimal>();
                quoteData.offerPriceList = new List<decimal>();
                // Depth lists stay empty unless a side has at least 5 levels, and then every level
                // on that side is copied.
                if (buy == null || buy.RecordCount < 5)
                {
                }
                else
                {
                    for (int i = 0; i < buy.RecordCount; i++)//买五
                    {
                        long buysize = (long)buy.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / (long)quoteData.sharesPerHand;
                        decimal buypx = Convert.ToDecimal(buy.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                        quoteData.bidList.Add(buysize);
                        quoteData.bidPriceList.Add(buypx);

                    }
                }
                if (sell == null || sell.RecordCount < 5)
                {
                }
                else
                {
                    for (int i = 0; i < sell.RecordCount; i++)//卖五
                    {
                        long sellsize = (long)sell.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / (long)quoteData.sharesPerHand;
                        decimal sellpx = Convert.ToDecimal(sell.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_ENTRUST_PX).GetInt32(0)) / PriceScale;
                        quoteData.offerList.Add(sellsize);
                        quoteData.offerPriceList.Add(sellpx);
                    }
                }
                // A full garbage collection runs after each record, as in the other method.
                quoteDataInformationList.Add(quoteData);
                quoteData = null;
                GC.Collect();
            }
            #endregion
            // Only the reply is disposed here, since the request was disposed before parsing
            // began.
            if (iRtMsg != null) { iRtMsg.Dispose(); }
            return quoteDataInformationList;
        }
    }
}
