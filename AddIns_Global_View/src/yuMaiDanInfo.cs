/*
 * Holds one pre-placed order's fields as public strings and decimals, and treats two records as
 * equal when their entrustNo strings match.
 */
using System;


namespace AddIns_Global_View
{
    public class yuMaiDanInfo
    {
        //每个预埋单有一个委托号委托日期（yyyymmdd），股东代码（account，全局变量已存in configuration），
        //委托时间实际是没有的
        public string account = ""
            , entrustNo = ""
            , date = ""
            , time = ""
            , stockCode = ""
            , stockName = ""
            , tradeDir = "";
        public decimal price = 0
            , amount = 0;
        /// <summary>
        /// Equality ignores every field except entrustNo, and obj is cast directly to yuMaiDanInfo.
        /// </summary>
        public override bool Equals(object obj)
        {

            yuMaiDanInfo yu = (yuMaiDanInfo)obj;
            if (this.entrustNo.Equals(yu.entrustNo))
                return true;
            else
                return false;
        }
    }
}
