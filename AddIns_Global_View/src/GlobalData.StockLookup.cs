/*
 * Looks up stock codes, names, code types and market numbers, and loads per-market product,
 * trading-time and previous-close data for the partial GlobalData class through the shared static
 * H5 SDK session. GetSelectStockIDAndName sends a keyboard-wizard request and returns matches as a
 * two-column table. Most other lookups scan the static stockInfoDataT table row by row and return
 * the first match or a deduplicated list. getStockInitInformationList refills openTimeList,
 * closeTimeList, dtTradeTime, codeTypeCNameList, MarketTradeDate, prePricelist and
 * marketIndexTypeQuoteData. GetMarketState, getFenShiCount and the composite-index branch of
 * getCodeType read that state, so they give real answers only after that method has run.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnonex.H5.SDKAdapter;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;


namespace AddIns_Global_View
{
    public partial class GlobalData
    {
        /// <summary>
        /// 获取相应字符的股票代码及股票名称
        /// </summary>
        /// <param name="startValue"></param>
        /// <returns></returns>
        public static DataTable GetSelectStockIDAndName(string startValue)
        {
            // Any exception is logged and turned into null. Null also comes back when the reply
            // fails CheckSDK or has no product group, so callers must treat null as "no table" and
            // not as an empty result.
            try
            {
                DataTable dt = new DataTable();
                DataColumn dc = null;
                // Both columns are strings. The names "StockID" and "StockName" are the keys used
                // when rows are filled below.
                string[] Rows = new string[] { "StockID", "StockName" };
                for (int i = 0; i < Rows.Length; i++)
                {
                    dc = new DataColumn();

                    dc.DataType = System.Type.GetType("System.String");
                    dc.ColumnName = Rows[i];

                    dt.Columns.Add(dc);
                }

                Alnonex.H5.SDK.IHsCommMessage query_message = null;
                query_message = session.CreateMessage
                    (RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_KEYBOARD_WIZARD, RequestNo.REQUEST);

                // With no configured code-type filter, the request carries only the bare
                // MarketType. Otherwise it carries one group record per configured type, written
                // as MarketType plus "." plus the type. For example, MarketType "M" with
                // quoteCodeType ["A","B"] sends "M.A" and "M.B".
                if (quoteCodeType.Count <= 0)
                {
                    query_message.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(MarketType, 0);//填充市场
                }
                else //需要显示的代码类别
                {
                    Alnonex.H5.SDK.IGroup groups = query_message.SetGroup(RequestNo.H5SDK_TAG_TYPE_GRP);
                    if (groups != null)
                    {
                        string str = "";
                        for (int i = 0; i < quoteCodeType.Count; i++)
                        {
                            str = quoteCodeType[i];
                            groups.AddRecord().GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(MarketType + "." + str, 0);
                        }
                    }
                }

                // startValue goes out as the product-code field, and the reply is capped at 1000
                // records.
                query_message.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(startValue, 0);//填充股票代码
                query_message.GetItem(RequestNo.H5SDK_TAG_MAX_VALUE).SetInt32(1000, 0);//填充每页返回的最大条数

                Alnonex.H5.SDK.IHsCommMessage result_message = null;
                // The call is synchronous and blocks the calling thread for up to 5000 ms.
                result_message = session.SyncCall(query_message, 5000);//发送协议

                // On a failed check the error is reported through ErrorInfo and the reply is
                // disposed before returning null.
                if (!CheckSDK(result_message))//校验SDK返回错误信息
                {
                    ErrorInfo();
                    if (result_message != null)
                    {
                        result_message.Dispose();
                    }
                    return null;
                }

                Alnonex.H5.SDK.IGroup result_group = result_message.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);

                // A reply with no product group gives null rather than an empty table.
                if (result_group == null)
                    return null;

                int result_record_count = result_group.RecordCount;

                Alnonex.H5.SDK.IRecord result_record = null;

                DataRow dr = null;

                for (int i = 0; i < result_record_count; i++)
                {
                    dr =dt.NewRow();
                    result_record = result_group.GetRecord(i);

                    result_record.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);

                    string stockID=result_record.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);

                    // The code type comes from the local stockInfoDataT through getCodeType. A
                    // product missing from that table gets "", so it can never match "INDEX" and
                    // is always kept.
                    string codeStr = getCodeType(stockID);

                    if (codeStr != "")
                    {
                        // Only the part after the last dot is kept, so "M.INDEX" becomes "INDEX".
                        codeStr = codeStr.Substring(codeStr.LastIndexOf(".") + 1);
                    }
                    // Index products are dropped whenever ShowIndex holds any non-empty value.
                    if (codeStr == "INDEX" && ShowIndex != "")
                    { continue; }
                    dr["StockID"] = stockID;
                    dr["StockName"] = result_record.GetItem(RequestNo.H5SDK_TAG_PROD_NAME).GetString(0);

                    dt.Rows.Add(dr);
                    dr = null;

                }

                // The reply is disposed only after every record has been copied into the table.
                if (result_message != null)
                {
                    result_message.Dispose();
                }
                return dt;
            }
            catch (System.Exception e)
            {
              H5sdkLog.h5log.WriteLogFile(e.ToString());
                return null;
            }
        }
        /// <summary>
        /// 判断是否存在该产品
        /// </summary>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        public static bool isExitStockFunc(string stockCode)
        {
            // A null code gives false before the table is checked. A missing table also gives
            // false.
            if (stockCode == null) return false;

            bool isExit = false;

            DataRow dr = null;

            if (stockInfoDataT == null) return isExit;

            // This is a linear scan that stops at the first row whose StockID equals the code
            // exactly, case-sensitive.
            for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
            {
                dr = stockInfoDataT.Rows[i];

                if (stockCode.Equals(Convert.ToString(dr["StockID"])))
                {
                    isExit = true;
                    break;
                }
            }

            return isExit;
        }

        /// <summary>
        /// 根据股票代码获取股票名称
        /// </summary>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        public static string getStockName(string stockCode)
        {
            string name = "";

            DataRow dr = null;

            // The method returns "" when the table is missing or empty, when the code is "", or
            // when no row matches, so callers cannot tell these cases apart.
            if (stockInfoDataT == null)
                return name;
            if (stockInfoDataT.Rows.Count <= 0)
                return name;
            if (stockCode == "")
                return name;
            for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
            {
                dr = stockInfoDataT.Rows[i];
                if (stockCode.Equals(Convert.ToString(dr["StockID"])))
                {
                    name = Convert.ToString(dr["StockName"]);
                    break;
                }
            }

            return name;
        }

        /// <summary>
        /// stockCode here is a code-type string such as "M.A", not a product code. The method
        /// returns the distinct StockName values of the rows of that type.
        /// </summary>
        public static List<string> GetStockName(string stockCode)
        {
            List<string> name = new List<string>();

            DataRow dr = null;

            // A missing table gives null, while a table with no matches gives an empty list.
            if (stockInfoDataT == null) return null;
            string codetype = string.Empty;
            for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
            {
                dr = stockInfoDataT.Rows[i];
                codetype = Convert.ToString(dr["CodeType"]);
                // The argument MarketType + ".00" works as an "all" selector. It collects every
                // row whose code type contains no "INDEX" and whose bare type is not in
                // AllquoteCodeType.
                if (stockCode.Equals(MarketType + ".00"))
                {
                    if (!codetype.Contains("INDEX"))
                    {
                        // The bare type is the text after the first dot, so "M.A" gives "A".
                        int index = codetype.IndexOf(".");
                        string code = codetype.Substring(index + 1);
                        if (!AllquoteCodeType.Contains(code))
                        {
                            // Names are kept in table order and each name is added once, even if
                            // several rows share it.
                            if (!name.Contains(Convert.ToString(dr["StockName"])))
                            {
                                name.Add(Convert.ToString(dr["StockName"]));
                            }
                        }
                    }

                }
                else
                {
                    // Any argument other than the "all" selector must match the row's CodeType
                    // exactly.
                    if (codetype.Equals(stockCode))
                    {
                        if (!name.Contains(Convert.ToString(dr["StockName"])))
                        {
                            name.Add(Convert.ToString(dr["StockName"]));
                        }
                    }
                }

            }

            return name;

        }

        /// <summary>
        /// For each input code in order, the name of the first matching row is added. Codes with no
        /// match add nothing, so the result can be shorter than the input and its positions need
        /// not line up with it.
        /// </summary>
        public static List<string> GetNamelist(List<string> stock)
        {
            List<string> name = new List<string>();

            DataRow dr = null;

            // A missing table gives null rather than an empty list.
            if (stockInfoDataT == null) return null;

            for (int i = 0; i < stock.Count; i++)
            {
                for (int k = 0; k < stockInfoDataT.Rows.Count; k++)
                {
                    dr = stockInfoDataT.Rows[k];
                    if (stock[i].Equals(Convert.ToString(dr["StockID"])))
                    {
                        name.Add(Convert.ToString(dr["StockName"]));
                        break;
                    }
                }
            }

            return name;
        }

        /// <summary>
        /// This works in the opposite direction from GetNamelist. Each name maps to the StockID of
        /// the first row with that exact name, so names shared by several products always resolve
        /// to the earliest row.
        /// </summary>
        public static List<string> GetStockID(List<string> stockname)
        {
            DataRow dr = null;
            List<string> stockID = new List<string>();
            if (stockInfoDataT == null) return null;
            for (int i = 0; i < stockname.Count; i++)
            {
                for (int k = 0; k < stockInfoDataT.Rows.Count; k++)
                {
                    dr = stockInfoDataT.Rows[k];
                    if (stockname[i].Equals(Convert.ToString(dr["StockName"])))
                    {
                        stockID.Add(Convert.ToString(dr["StockID"]));
                        break;
                    }
                }
            }

            return stockID;
        }

        /// <summary>
        /// 获取股票的市场类型
        /// </summary>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        public static int getMarketType(string stockCode)
        {
            // The result is -1 when the table is missing or the code is not found. Otherwise it is
            // the row's MarketType column converted to int.
            int type = -1;

            DataRow dr = null;

            if (stockInfoDataT == null)
                return type;

            for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
            {
                dr = stockInfoDataT.Rows[i];
                if (stockCode.Equals(Convert.ToString(dr["StockID"])))
                {
                    type = Convert.ToInt32(dr["MarketType"]);
                    break;
                }
            }

            return type;
        }
        /// <summary>
        /// 获取股票的代码类别
        /// </summary>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        public static string getCodeType(string stockCode)
        {
            try
            {
                string code = "";

                // The composite index code is handled specially only when marketIndexType is set.
                // In that case its type comes from marketIndexTypeQuoteData, which
                // getStockInitInformationList fills at its end, and is "" until then. When
                // marketIndexType is empty, the code falls through to the normal table lookup.
                if (stockCode == indexZHCode)
                {//当代码为综合指数代码时，赋值为获取到的指数市场的信息
                    if (marketIndexType != "")
                    {
                        if (marketIndexTypeQuoteData!=null )
                        {
                            return marketIndexTypeQuoteData.hqTypeCode;
                        }
                        return "";
                    }
                }
                DataRow dr = null;

                if (stockInfoDataT == null)
                    return code;

                // The first row with an equal StockID supplies CodeType, in the "MIC.type" form
                // built in getStockInitInformationList.
                for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
                {
                    dr = stockInfoDataT.Rows[i];
                    if (stockCode.Equals(Convert.ToString(dr["StockID"])))
                    {
                        code = Convert.ToString(dr["CodeType"]);
                        break;
                    }
                }

                return code;
            }
            catch (System.Exception e)
            {
                H5sdkLog.h5log.WriteLogFile(e.ToString());
                // Any exception is logged and turned into "", the same value as "not found".
                return "";
            }
        }

        /// <summary>
        /// Rows are chosen by the same rules as GetStockName: the MarketType + ".00" selector, or
        /// an exact CodeType match. Here StockID is collected instead. Duplicates are removed by ID
        /// here and by name there, so the two lists need not line up index for index.
        /// </summary>
        public static List<string> getStockCode(string CodeType)
        {
            DataRow dr = null;
            List<string> stockCode = new List<string>();
            if (stockInfoDataT == null) return null;
            string codetype = string.Empty;
            for (int i = 0; i < stockInfoDataT.Rows.Count; i++)
            {
                dr = stockInfoDataT.Rows[i];
                codetype = Convert.ToString(dr["CodeType"]);
                // The selector is compared against the argument on every row. Rows with an "INDEX"
                // code type, or with a bare type listed in AllquoteCodeType, are left out.
                if (CodeType.Equals(MarketType + ".00"))
                {
                    if (!codetype.Contains("INDEX"))
                    {
                        int index = codetype.IndexOf(".");
                        string code = codetype.Substring(index + 1);
                        if (!AllquoteCodeType.Contains(code))
                        {
                            if (!stockCode.Contains(Convert.ToString(dr["StockID"])))
                            {
                                stockCode.Add(Convert.ToString(dr["StockID"]));
                            }
                        }
                    }

                }
                else
                {
                    if (codetype.Equals(CodeType))
                    {
                        if (!stockCode.Contains(Convert.ToString(dr["StockID"])))
                        {
                            stockCode.Add(Convert.ToString(dr["StockID"]));
                        }
                    }
                }

            }

            return stockCode;
        }
        /// <summary>
        /// 获取指数对应字符位置
        /// </summary>
        /// <param name="codeTypeIndexStr"></param>
        /// <param name="flagStr"></param>
        /// <returns></returns>
        public static int getIndexInt(string codeTypeIndexStr, string flagStr)
        {
           

            // An empty string gives 0 for both flags. Otherwise the string is read as "start,end".
            if (codeTypeIndexStr.Equals(""))
                return 0;
            // For "12,20", the flag "start" gives 12 and any other flag gives 20.
            string[] strSpl = codeTypeIndexStr.Split(',');
            if (flagStr.Equals("start"))
            {
                return Convert.ToInt32(strSpl[0]);
            }
            else
            {
                return Convert.ToInt32(strSpl[1]);
            }
        }

        /// <summary>
        /// 根据开收盘时间重新计算分时分布图中X轴坐标值
        /// </summary>
        /// <returns></returns>
        public static int getFenShiCount()
        {
            // Any failure, including a parse error, gives the fallback 10000. So does a call made
            // before the time lists are filled.
            try
            {
                string close = "", open = "";
                if (closeTimeList.Count >= 1 && openTimeList.Count >= 1)
                {
                    // Only the first entry of each list is used, so this covers the first
                    // session's open through the first session's close.
                    close = tradeBizUnity.dealQuoteSubTime(closeTimeList[0].ToString());
                    open = tradeBizUnity.dealQuoteSubTime(openTimeList[0].ToString());
                    DateTime closeTime = DateTime.Parse(close);
                    DateTime openTime = DateTime.Parse(open);
                    TimeSpan ts = closeTime - openTime;
                    // The count includes both ends. If the converted times are 09:30 and 11:30,
                    // the span is 2 h 0 min, giving 2*60 + 0 + 1 = 121 points.
                    return ts.Hours * 60 + ts.Minutes + 1;
                }
                else
                {
                    return 10000;
                }
            }
            catch
            {
                return 10000;
            }
        }




        /// <summary>
        /// 根据时间判断交易状态（开、休、收）
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns></returns>
        public static MarketState GetMarketState(string time)
        {
            DateTime start ;
            DateTime end ;
 
            string breaktime =string.Empty;
            // Only the first market in marketTypes is checked. It matches the row that
            // getStockInitInformationList stored under that market number, and if no row exists
            // the market counts as closed.
            DataRow[] drs = dtTradeTime.Select("MarketType = '" + Convert.ToString(marketTypes[0]) + "'");
            if (drs.Length != 0)
            {
                // StartTime and EndTime are four-digit "HHmm" strings, padded when stored. "0930"
                // is read as hour 09 and minute 30.
                string starttime = drs[0]["StartTime"].ToString();//开盘时间
                string endtime = drs[0]["EndTime"].ToString();//收盘时间
                start = new DateTime(DateTime.Now.Year, DateTime.Now.Month
                             , DateTime.Now.Day, Convert.ToInt32(starttime.Substring(0, 2)), Convert.ToInt32(starttime.Substring(2, 2)), 0);
                end = new DateTime(DateTime.Now.Year, DateTime.Now.Month
                    , DateTime.Now.Day, Convert.ToInt32(endtime.Substring(0, 2)), Convert.ToInt32(endtime.Substring(2, 2)), 0);
                // BreakTime has the form "HHmm~HHmm" joined by commas, or "" when the market has a
                // single session.
                breaktime = drs[0]["BreakTime"].ToString();
            }
            else
            {
                start = DateTime.MinValue;//开盘时间
                end = DateTime.MinValue;//收盘时间
                return MarketState.CLOSE;//收盘

            }
            // The bounds are turned into "HH:mm:ss" strings and parsed again below.
            // Convert.ToDateTime gives a time-only string today's date, so all comparisons are by
            // time of day.
            string starttimestr = start.ToString("HH:mm:ss");
            string endtimestr = end.ToString("HH:mm:ss"); 
            List<string> breakList = new List<string>();
            // An empty break string leaves breakList empty, and then any time inside the open
            // hours counts as OPEN.
            if (("" != breaktime) && null != breaktime)
            {
                string[] strSpl = breaktime.Split(',');
                if (strSpl.Length != 0)
                {
                    foreach (string strsplKey in strSpl)
                    {
                        // Each pair adds two entries, start then end. "1130~1300" adds "11:30:00"
                        // and "13:00:00", which the loop below reads back in twos.
                        string[] tempStrSpl = strsplKey.Split('~');
                        //根据休息时间规则，切分出每段休息的开始和结束时间
                        string strBreakStart = tempStrSpl[0];
                        string strBreakEnd = tempStrSpl[1];
                        DateTime breakStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month
                             , DateTime.Now.Day, Convert.ToInt32(strBreakStart.Substring(0, 2)), Convert.ToInt32(strBreakStart.Substring(2, 2)), 0);
                        DateTime breakEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month
                             , DateTime.Now.Day, Convert.ToInt32(strBreakEnd.Substring(0, 2)), Convert.ToInt32(strBreakEnd.Substring(2, 2)), 0);
                        breakList.Add(breakStart.ToString("HH:mm:ss"));
                        breakList.Add(breakEnd.ToString("HH:mm:ss"));
                    }
                }
            }
          
            // The caller's time is normalized by dealTime before parsing. The result must parse
            // with Convert.ToDateTime, or an exception escapes this method.
            string newTime = tradeBizUnity.dealTime(time); //转换时间格式
            DateTime timenow = System.Convert.ToDateTime(newTime);
            DateTime startR = System.Convert.ToDateTime(starttimestr);
            DateTime endR = System.Convert.ToDateTime(endtimestr);
            // Open and close are inclusive bounds, so exactly the closing minute still counts as
            // trading.
            if (DateTime.Compare(timenow, startR) >= 0 && DateTime.Compare(timenow, endR) <= 0)
            {
                bool flag = false;
                for (int i = 0; i < breakList.Count / 2; i++)
                {
                    DateTime breakStart = System.Convert.ToDateTime(breakList[2 * i]);
                    DateTime breakEnd = System.Convert.ToDateTime(breakList[2 * i + 1]);
                    // Break bounds are exclusive, so 11:30 and 13:00 themselves report OPEN and
                    // only times strictly between them report BREAK.
                    if (DateTime.Compare(timenow, breakStart) > 0 && DateTime.Compare(timenow, breakEnd) < 0)
                    {
                        flag = true;
                    }
                }
                if (flag)
                {
                    return MarketState.BREAK;//休息
                }
                else
                {
                    return MarketState.OPEN;//开盘
                }
            }
            else
            {
                return MarketState.CLOSE;//收盘
            }
        }

        /// <summary>
        /// 获取产品信息列表
        /// </summary>
        public static List<StockInitInformation> getStockInitInformationList(List<int> marketTypeList)
        {
            // Without a session no request is made, and an empty list is returned without clearing
            // any shared state.
            if (session == null)
            {
                return new List<StockInitInformation>();
            }
            Alnonex.H5.SDK.IHsCommMessage query_message = null;

            StockInitInformation newStockInitInformation = null;

            List<StockInitInformation> newStockInitInformationList = new List<StockInitInformation>();
            List<string> codeTypeList = null;


            string strMarketType = "";

            /*------------H5SDK_MSG_MARKET_TYPES：查询市场(板块)编码---------------*/
            if (openTimeList.Count > 0 || closeTimeList.Count > 0)
            {
                // The lists are cleared once per call. The first code type that carries a
                // trading-section group then refills them (see the check inside the loops).
                openTimeList.Clear();
                closeTimeList.Clear();
            }
            // The trade-time table is prepared before any rows are added to dtTradeTime further
            // down.
            initTradeTimeDT();
            // One market-types message is created here, reused for every market and disposed after
            // the market loop.
            query_message = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_MARKET_TYPES, RequestNo.REQUEST);

            // These shared collections are cleared once, before the market loop, so after the call
            // they hold entries from every requested market.
            if (codeTypeCNameList.Count > 0) codeTypeCNameList.Clear();
            if (MarketTradeDate.Count > 0) MarketTradeDate.Clear();
            if (prePricelist.Count > 0) prePricelist.Clear();


            // This counter makes sure the "全部" entry is added only once, for the first market
            // record that has a type group.
            int codeTypeCount = 0;
            // This counter makes sure the ".ZX" entry and AddBlockType run only once, for the
            // first market record that has a type group.
            int myStockCount=0;//自选股的数量，用来判断是否自选+市场
            //根据市场类型查询信息
            for (int j = 0; j < marketTypeList.Count; j++)
            {
                int marketType = marketTypeList[j];
                // The numeric market is turned into the MIC string sent in the request. Later,
                // getNubMarket turns the reply's MIC back into a number.
                strMarketType = getStrMarket(marketType);

                // 取消分组，需要从sdk25版本开始在调用协议获取市场列表之前对协议包添加市场信息。--主要用于美股备用行情服务。
                    if (query_message.GetGroup(RequestNo.H5SDK_FINANCE_MIC_GRP) != null
                        && query_message.GetGroup(RequestNo.H5SDK_FINANCE_MIC_GRP).RecordCount > 0)
                    {
                        // The first market adds a group record, and every later market overwrites
                        // that record's MIC. Each request therefore carries exactly one market.
                        query_message.GetGroup(RequestNo.H5SDK_FINANCE_MIC_GRP).GetRecord(0).GetItem(RequestNo.H5SDK_TAG_FINANCE_MIC).SetString(strMarketType, 0);
                    }
                    else
                    {
                        query_message.SetGroup(RequestNo.H5SDK_FINANCE_MIC_GRP).AddRecord().GetItem(RequestNo.H5SDK_TAG_FINANCE_MIC).SetString(strMarketType, 0);
                    }
                    
                    Alnonex.H5.SDK.IHsCommMessage result_message = null;
                    result_message = session.SyncCall(query_message, 5000);//发送协议


                    // A failed check reports the error and leaves the market loop. Remaining
                    // markets are skipped, but the list gathered so far is still returned.
                    if (!SendSDK(result_message))//校验SDK返回错误信息
                    {
                        ErrorInfo();
                        break;
                    }



                    // A fresh code-type list is started for each market. It holds "MIC.type"
                    // strings that drive the reference requests below.
                    codeTypeList = new List<string>();

                    Alnonex.H5.SDK.IGroup result_group = result_message.GetGroup(RequestNo.H5SDK_FINANCE_MIC_GRP);

                if (result_group != null)
                {
                    Alnonex.H5.SDK.IGroup result_group_quoteType = null;

                    Alnonex.H5.SDK.IGroup result_group_time = null;

                    Alnonex.H5.SDK.IRecord result_record = null;
                    Alnonex.H5.SDK.IRecord result_time_record = null;

                    for (int i = 0; i < result_group.RecordCount; i++)
                    {
                        // TradeDate is overwritten for every record. MarketTradeDate keeps it
                        // under the requested market number.
                        TradeDate = result_group.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_INIT_DATE).GetInt32(0);
                        MarketTradeDate.Add(marketType, TradeDate);
                        string strMarketID = result_group.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_FINANCE_MIC).GetString(0);
                        result_group_quoteType = result_group.GetRecord(i).GetGroup(RequestNo.H5SDK_TAG_TYPE_GRP);
                        if (result_group_quoteType == null)
                        { continue; }
                        if (!(codeTypeCount > 0))
                        {
                            // The "MIC.00" key uses the same ".00" suffix that GetStockName and
                            // getStockCode treat as the all-types selector.
                            codeTypeCNameList.Add(strMarketID + ".00", string.Format("全部{0}", productName));
                            codeTypeCount++;
                        }
                        if (j == 0) {
                            //选取第一个市场第一个代码类别为默认值
                            initCodeType = strMarketID + ".00";
                        }
                        for (int masi = 0; masi < result_group_quoteType.RecordCount; masi++)
                        {
                            result_record = result_group_quoteType.GetRecord(masi);
                            string codetypeStr = result_record.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0);//代码类别

                            // Trading sections are read only while either list is still empty, so
                            // the first code type with a section group sets the times for the
                            // whole call.
                            if (openTimeList.Count == 0 || closeTimeList.Count == 0)
                            {
                                result_group_time = result_record.GetGroup(RequestNo.H5SDK_TAG_TRADE_SECTION_GRP);//时间组
                                if (result_group_time != null)
                                {
                                    List<uint> marketStartLst = new List<uint>();
                                    List<uint> marketEndLst = new List<uint>();
                                    string breakTimeStr = string.Empty;
                                    for (int t = 0; t < result_group_time.RecordCount; t++)
                                    {
                                        result_time_record = result_group_time.GetRecord(t);
                                        marketStartLst.Add(result_time_record.GetItem(RequestNo.H5SDK_TAG_OPEN_MIN).GetInt32(0));
                                        marketEndLst.Add(result_time_record.GetItem(RequestNo.H5SDK_TAG_CLOSE_MIN).GetInt32(0));
                                        openTimeList.Add(result_time_record.GetItem(RequestNo.H5SDK_TAG_OPEN_TIME).GetInt32(0));
                                        closeTimeList.Add(result_time_record.GetItem(RequestNo.H5SDK_TAG_CLOSE_TIME).GetInt32(0));
                                    }
                                    // Two identical rows are built: one under the market number
                                    // and one under indexInt. The index row is stored only when
                                    // marketIndexType is set.
                                    DataRow closeTimeRow = dtTradeTime.NewRow();
                                    DataRow closeIndexTimeRow = dtTradeTime.NewRow();
                                    closeTimeRow["MarketType"] = Convert.ToString(marketType);
                                    closeIndexTimeRow["MarketType"] = Convert.ToString(indexInt);
                                    // Three-digit times are left-padded so that GetMarketState's
                                    // Substring(0,2) and Substring(2,2) work. 930 becomes "0930",
                                    // hour 09 and minute 30. Start comes from the first session
                                    // and End from the last.
                                    if (Convert.ToString(openTimeList[0]).Length == 3)
                                    {
                                        closeTimeRow["StartTime"] = "0" + Convert.ToString(openTimeList[0]);
                                        closeIndexTimeRow["StartTime"] = "0" + Convert.ToString(openTimeList[0]);
                                    }
                                    else
                                    {
                                        closeTimeRow["StartTime"] = Convert.ToString(openTimeList[0]);
                                        closeIndexTimeRow["StartTime"] = Convert.ToString(openTimeList[0]);
                                    }
                                    closeTimeRow["StartMin"] = Convert.ToString(marketStartLst[0]);
                                    closeIndexTimeRow["StartMin"] = Convert.ToString(marketStartLst[0]);
                                    if (Convert.ToString(closeTimeList[closeTimeList.Count - 1]).Length == 3)
                                    {
                                        closeTimeRow["EndTime"] = "0" + Convert.ToString(closeTimeList[closeTimeList.Count - 1]);
                                        closeIndexTimeRow["EndTime"] = "0" + Convert.ToString(closeTimeList[closeTimeList.Count - 1]);
                                    }
                                    else
                                    {
                                        closeTimeRow["EndTime"] = Convert.ToString(closeTimeList[closeTimeList.Count - 1]);
                                        closeIndexTimeRow["EndTime"] = Convert.ToString(closeTimeList[closeTimeList.Count - 1]);
                                    }
                                    closeTimeRow["EndMin"] = Convert.ToString(marketEndLst[marketEndLst.Count - 1]);
                                    closeIndexTimeRow["EndMin"] = Convert.ToString(marketEndLst[marketEndLst.Count - 1]);
                                    // Each gap runs from one session's close to the next session's
                                    // open. Sessions 930–1130 and 1300–1500 give "1130~1300,", and
                                    // the trailing comma is cut off below.
                                    for (int m = 0; m < openTimeList.Count - 1; m++)
                                    {
                                        string closeCurr = Convert.ToString(closeTimeList[m]);
                                        if (closeCurr.Length == 3)
                                        {
                                            closeCurr = "0" + closeCurr;
                                        }
                                        string openNext = Convert.ToString(openTimeList[m + 1]);
                                        if (openNext.Length == 3)
                                        {
                                            openNext = "0" + openNext;
                                        }
                                        breakTimeStr = breakTimeStr + closeCurr + "~" + openNext + ",";
                                    }
                                    // With a single session breakTimeStr is empty, and
                                    // the break time is stored as an empty string.
                                    closeTimeRow["BreakTime"] = breakTimeStr.Length > 0 ? breakTimeStr.Substring(0, breakTimeStr.Length - 1) : "";
                                    closeIndexTimeRow["BreakTime"] = breakTimeStr.Length > 0 ? breakTimeStr.Substring(0, breakTimeStr.Length - 1) : "";
                                    dtTradeTime.Rows.Add(closeTimeRow);
                                    if (marketIndexType != "")
                                    {
                                        dtTradeTime.Rows.Add(closeIndexTimeRow);
                                    }
                                }
                            }


                            //保存各市场的价格系数和XML内可交易的代码类别
                            PriceScale = result_record.GetItem(RequestNo.H5SDK_TAG_PRICE_SCALE).GetInt32(0);
                            // The display name and bare type come from each code-type record, and
                            // the log line joins them with the MIC.
                            string quoteCodeTypeName = result_record.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_NAME).GetString(0);

                            WriteLogToFile(quoteCodeTypeName + strMarketID + "." +codetypeStr);
                            // With no configured filter every code type is accepted. Otherwise
                            // only bare types listed in quoteCodeType are accepted. Display names
                            // are added only when isShowSystemType is set and the name is not
                            // empty.
                            if (quoteCodeType.Count <= 0)
                            {
                                if (isShowSystemType)
                                {
                                    if (quoteCodeTypeName != "" && !codeTypeCNameList.ContainsKey(codetypeStr))
                                    {
                                        codeTypeCNameList.Add(strMarketID + "." + codetypeStr, quoteCodeTypeName);
                                    }
                                }
                                if (!codeTypeList.Contains(codetypeStr))
                                {
                                    codeTypeList.Add(strMarketID + "." + codetypeStr);
                                }
                            }
                            else
                            {
                                if (quoteCodeType.Contains(codetypeStr))
                                {
                                    if (isShowSystemType)
                                    {
                                        if (quoteCodeTypeName != "" && !codeTypeCNameList.ContainsKey(codetypeStr))
                                        {
                                            codeTypeCNameList.Add(strMarketID + "." + codetypeStr, quoteCodeTypeName);
                                        }
                                        
                                    }
                                    if (!codeTypeList.Contains(codetypeStr))
                                    {
                                        codeTypeList.Add(strMarketID + "." + codetypeStr);
                                    }
                                }
                            }

                        }
                        // The ".ZX" entry, labelled with myZiXuanStr, and the AddBlockType call
                        // happen only for the first market record that has a type group.
                        if (myStockCount <= 0)
                        {
                            codeTypeCNameList.Add(strMarketID + ".ZX", myZiXuanStr);
                            AddBlockType(strMarketID);
                            myStockCount += 1;
                        }
                        // The count is taken after each record, so it reflects the entries added
                        // so far, including the "全部" and ".ZX" entries.
                        codeTypeCNameCount = codeTypeCNameList.Count;
                    }
                }

                //获取产品信息

                Alnonex.H5.SDK.IHsCommMessage init_message = null;
                    // One reference message is created per market, reused for each of its code
                    // types and disposed after that market's products are read.
                    init_message = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_MARKET_REFERENCE, RequestNo.REQUEST);

                // Sorting is optional. When it is on, products are requested, and so listed, in
                // code-type string order.
                if (isInitQuoteSort)//根据 需求 判断是否对代码择xml做排序
                {
                    codeTypeList.Sort();
                }

                for (int k = 0; k < codeTypeList.Count; k++)
                {

                    // The current "MIC.type" string is written into the same item on the reused
                    // message before each call.
                    init_message.GetItem(167).SetString(codeTypeList[k], 0);

                    result_message = session.SyncCall(init_message, 5000);//发送协议

                    // A failed check ends the code-type loop for this market only. The outer loop
                    // then moves on to the next market.
                    if (!SendSDK(result_message))//校验SDK返回错误信息
                    {
                        ErrorInfo();
                        break;
                    }

                    string mic = result_message.GetItem(RequestNo.H5SDK_TAG_FINANCE_MIC).GetString(0);//市场
                    string productID = "";//产品ID
                    string codetype = "";//代码类别

                    byte[] buffer;//存储产品名称数组

                    Alnonex.H5.SDK.IRecord fenzao_quote_record = null;//分组记录集

                    Alnonex.H5.SDK.IGroup result_quote_group = result_message.GetGroup(RequestNo.H5SDK_TAG_PROD_GRP);//产品组
                    // A code type that returns no product group loses its display entry, so it
                    // does not appear in codeTypeCNameList.
                    if (result_quote_group == null)
                    {
                        if (codeTypeCNameList.ContainsKey(codeTypeList[k]))
                        {
                            codeTypeCNameList.Remove(codeTypeList[k]);
                        }
                    }
                    else
                    {
                        int count = result_quote_group.RecordCount;

                        for (int i = 0; i < count; i++)
                        {
                            newStockInitInformation = new StockInitInformation();
                            fenzao_quote_record = result_quote_group.GetRecord(i);

                            //获取产品代码ID
                            productID = fenzao_quote_record.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).GetString(0);//产品ID
                            // firstStockCode is overwritten on every record, so after the loops it
                            // holds the code of the last product processed.
                            firstStockCode = productID;
                            codetype = fenzao_quote_record.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).GetString(0);//代码类别
                            // The name arrives as raw bytes and is decoded by changeEncoding. The
                            // decoded text also feeds the pinyin initials.
                            buffer = fenzao_quote_record.GetItem(RequestNo.H5SDK_TAG_PROD_NAME).GetRawData(0);

                            newStockInitInformation.StockID = productID;
                            newStockInitInformation.StockName = changeEncoding(buffer);

                            newStockInitInformation.StockEnName = PinYinUtility.GetFirstPY(changeEncoding(buffer), false);//拼音缩写
                            // The market number comes from the reply's MIC rather than from the
                            // loop's marketType.
                            newStockInitInformation.MarketType = getNubMarket(mic);
                            // CodeType is stored as "MIC.type", the form getCodeType returns and
                            // GetSelectStockIDAndName splits at the last dot.
                            newStockInitInformation.CodeType = mic + "." + codetype;
                            newStockInitInformation.StockStatus = 0;//默认为：交易

                            // PriceScale holds the value from the last code-type record read
                            // above. A zero scale is replaced by 1 so the division below cannot
                            // fail.
                            if (PriceScale == 0)
                                PriceScale = 1;

                            // The raw integer price is divided by the scale. A raw value of 123450
                            // with a scale of 1000 gives 123.45.
                            decimal preclose_px = Convert.ToDecimal(fenzao_quote_record.GetItem(RequestNo.H5SDK_TAG_PRECLOSE_PX).GetInt64(0)) / (decimal)PriceScale;//昨收盘价

                            if (!newStockInitInformationList.Contains(newStockInitInformation))
                            {
                                newStockInitInformationList.Add(newStockInitInformation);
                            }

                            // The first closing price seen for a product wins. The dictionary is
                            // cleared once before the market loop, so it holds the prices of
                            // every market.
                            if (!prePricelist.ContainsKey(productID))
                            {
                                prePricelist.Add(productID, preclose_px);
                            }
                            newStockInitInformation = null;
                        }
                    }
                }

                // Only the reply held at this point, the last one received for this market, is
                // disposed here.
                if (result_message != null)
                {
                    result_message.Dispose();
                }
                if (init_message != null)
                {
                    init_message.Dispose();
                }
            }
            // The shared market-types message is disposed only after every market has used it.
            query_message.Dispose();

            //查询指数市场的指数类别信息
            if (marketIndexType != "")
            {
                // The index market's quote is fetched after all markets are loaded. getCodeType
                // reads it to resolve the composite index code.
                marketIndexTypeQuoteData = getOtherMarketIndexQuote();
            }
            return newStockInitInformationList;
        }
    }
}
