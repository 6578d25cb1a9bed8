/*
 * Translates raw code values from trade, transfer and account records into the Chinese display
 * labels that the add-in shows. Every member is a static method that takes one string and returns
 * one string, and the class keeps no state of its own, so the methods can be called in any order.
 * Most methods match the input exactly, and case-sensitively, against a fixed switch table.
 * getBankNameToEn instead searches for keywords inside free text. getPickingType and
 * getBusinessTypeJG also read values from GlobalData at each call. An unknown code gives an empty
 * string, and so does empty input, except in getEnMoneyType.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AddIns_Global_View
{
    /// <summary>
    /// Has only static lookups and no instance data, so there is nothing to construct. Each code
    /// table is fixed in its method, so a new code is known only once a case is added to the method
    /// that reads that field.
    /// </summary>
    public class TradeDataDic
    {

        /// <summary>
        /// 交易方向
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getTradeDic(string status)
        {
            // This guard only cuts the work short: an empty code would match no case and still
            // return empty. A null status also ends with empty, because null is not equal to ""
            // and a C# string switch matches no case for null.
            if (status == "")
                return "";

            string rstStr = "";
            // Here the direction codes are "1" for buy and "2" for sell. getBusinessFlag uses "0"
            // for buy and "1" for sell, so "1" means buy here and sell there. Call the method that
            // belongs to the field the code came from.
            switch (status)
            {
                case "1":
                    rstStr = "买入";
                    break;
                case "2":
                    rstStr = "卖出";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 退出方式
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getQuitType(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Only "0" (cash exit) and "1" (equity exit) are known. For example, "2" leaves the
            // switch unmatched and the caller gets an empty string, which looks the same as empty
            // input.
            switch (status)
            {
                case "0":
                    rstStr = "现金退出";
                    break;
                case "1":
                    rstStr = "权益退出";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 利息算法
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getInterestType(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // There are three interest price bases, "0" to "2", and "2" means a user-defined
            // value. Any other code, such as "3", returns empty.
            switch (status)
            {
                case "0":
                    rstStr = "发行价";
                    break;
                case "1":
                    rstStr = "昨收价";
                    break;
                case "2":
                    rstStr = "自定义";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 计息方式
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getCrdtradeKind(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Maps the rate basis: "0" gives the annual-rate label and "1" the monthly-rate label.
            // Matching is on the exact text, so " 0" with a space or "00" returns empty.
            switch (status)
            {
                case "0":
                    rstStr = "年利率";
                    break;
                case "1":
                    rstStr = "月利率";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 转让确定状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getSdcpropapplyStatusQu(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // The seven codes "0" to "6" run without gaps. getSdcpropapplyStatus uses the same
            // seven codes for a different set of labels, so the two methods give different text
            // for the same code and cannot stand in for each other.
            switch (status)
            {
                case "0":
                    rstStr = "已申请";
                    break;
                case "1":
                    rstStr = "已确定";
                    break;
                case "2":
                    rstStr = "已确定否决";
                    break;
                case "3":
                    rstStr = "已审核";
                    break;
                case "4":
                    rstStr = "已审核否决";
                    break;
                case "5":
                    rstStr = "已撤销";
                    break;
                case "6":
                    rstStr = "已过期";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 银公转账费计算方式
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getOtcfareType(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Fee basis for the transfer: "0" is the actual fee charged and "1" is a proportional
            // fee. Any other code gives empty.
            switch (status)
            {
                case "0":
                    rstStr = "实收费";
                    break;
                case "1":
                    rstStr = "按比例收费";
                    break;
            }
            return rstStr;
        }      


        /// <summary>
        /// 处理状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getDealStatus(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // The status is two-valued: "0" is unprocessed and "1" is processed. Anything else
            // returns empty.
            switch (status)
            {
                case "0":
                    rstStr = "未处理";
                    break;
                case "1":
                    rstStr = "已处理";
                    break;               
            }
            return rstStr;
        }

        /// <summary>
        ///委托状态 
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getEntrustStatus(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Covers the digits "0" to "9" and a sparse set of upper-case letters. "I", "K" to
            // "T", and lower-case input such as "a" are not listed. They go to the default branch
            // and give an empty string. For example, "8" gives the fully-filled label, "7" the
            // partly-filled label and "9" the rejected-order label.
            switch (status)
            {
                case "0":
                    rstStr = "未报";
                    break;
                case "1":
                    rstStr = "待报";
                    break;
                case "2":
                    rstStr = "已报";
                    break;
                case "3":
                    rstStr = "已报待撤";
                    break;
                case "4":
                    rstStr = "部成待撤";
                    break;
                case "5":
                    rstStr = "部撤";
                    break;
                case "6":
                    rstStr = "已撤";
                    break;
                case "7":
                    rstStr = "部成";
                    break;
                case "8":
                    rstStr = "已成";
                    break;
                case "9":
                    rstStr = "废单";
                    break;
                case "A":
                    rstStr = "已报待改";
                    break;
                case "B":
                    rstStr = "预埋单撤单";
                    break;
                case "C":
                    rstStr = "正报";
                    break;
                case "D":
                    rstStr = "撤废";
                    break;
                case "E":
                    rstStr = "部成待改";
                    break;
                case "F":
                    rstStr = "预埋单废单";
                    break;
                case "G":
                    rstStr = "单腿成交";
                    break;
                case "H":
                    rstStr = "待审核";
                    break;
                case "J":
                    rstStr = "复核未通过";
                    break;
                case "U":
                    rstStr = "已确认待撤";
                    break;
                case "V":
                    rstStr = "已确认";
                    break;
                case "W":
                    rstStr = "待确认";
                    break;
               
                case "X":
                    rstStr = "预成交";
                    break;
                case "Y":
                    rstStr = "购回待确认";
                    break;
                case "Z":
                    rstStr = "已购回";
                    break;
                // This default only restates the empty value that rstStr already has. Removing it
                // would not change any result.
                default:
                    rstStr = "";
                    break;
            }
            return rstStr;
        }


        /// <summary>
        /// 投票状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getVoteStatus(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Three delisting vote states: "0" is delisted, "1" is voting in progress and "2" is
            // delisting failed.
            switch (status)
            {
                case "0":
                    rstStr = "已退市";
                    break;
                case "1":
                    rstStr = "投票中";
                    break;
                case "2":
                    rstStr = "退市失败";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 投票方向
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getVoteCancleStatus(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Maps a vote choice, not a status: "0" agree, "1" disagree, "2" abstain and "3"
            // revoke. Other codes return empty.
            switch (status)
            {
                case "0":
                    rstStr = "同意";
                    break;
                case "1":
                    rstStr = "不同意";
                    break;
                case "2":
                    rstStr = "弃权";
                    break;
                case "3":
                    rstStr = "撤销";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 认购状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getCaeApplyStatus(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // "9" is listed first, but the order of cases has no effect on which one matches. The
            // letters "F" (frozen) and "X" (issue failed) sit beside the digits. "6" to "8" are
            // not listed and return empty.
            switch (status)
            {
                case "9":
                    rstStr = "待处理";
                    break;
                case "0":
                    rstStr = "有效申购";
                    break;
                case "1":
                    rstStr = "已配号";
                    break;
                case "2":
                    rstStr = "已返款";
                    break;
                case "3":
                    rstStr = "已中签";
                    break;
                case "4":
                    rstStr = "已扣款";
                    break;
                case "5":
                    rstStr = "已撤单";
                    break;
                case "F":
                    rstStr = "已冻结";
                    break;
                case "X":
                    rstStr = "发行失败";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 募集方式
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getTrusteeMode(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Three fundraising modes, "0" open, "1" limited and "2" fixed. Any other code gives
            // empty.
            switch (status)
            {
                case "0":
                    rstStr = "开放募集";
                    break;
                case "1":
                    rstStr = "有限募集";
                    break;
                case "2":
                    rstStr = "固定募集";
                    break;
            }
            return rstStr;
        }

     

        /// <summary>
        /// 银行英文缩写
        /// </summary>
        /// <param name="bankName"></param>
        /// <returns></returns>
        public static string getBankNameToEn(string bankName)
        {
            // Unlike the code lookups, this method takes a free-text bank name and searches it for
            // a keyword with string.Contains, which compares ordinally and is case-sensitive. The
            // checks run top to bottom and stop at the first hit. A name that contains two
            // keywords therefore gets the abbreviation of the earlier branch, so the place where a
            // new branch goes matters. A name with none of the keywords returns empty.
            if (bankName == "")
                return "";

            string rstStr = "";
            // Only the keyword has to appear somewhere in the text. A full name that adds a
            // prefix, a city or a branch suffix around the keyword still matches this or any later
            // branch.
            if (bankName.Contains("中国银行"))
            {
                rstStr = "BOCSH";
            }
            else if (bankName.Contains("农业银行"))
            {
                rstStr = "ABC";
            }
            else if (bankName.Contains("工商银行"))
            {
                rstStr = "ICBC";
            }
            else if (bankName.Contains("建设银行"))
            {
                rstStr = "CCB";
            }
            else if (bankName.Contains("交通银行"))
            {
                rstStr = "BOCOM";
            }
            else if (bankName.Contains("中信银行"))
            {
                rstStr = "CNCB";
            }
            else if (bankName.Contains("华夏银行"))
            {
                rstStr = "HXB";
            }
            else if (bankName.Contains("招商银行"))
            {
                rstStr = "CMB";
            }
            else if (bankName.Contains("兴业银行"))
            {
                rstStr = "CIB";
            }
            else if (bankName.Contains("光大银行"))
            {
                rstStr = "CEB";
            }
            else if (bankName.Contains("浦发银行"))
            {
                rstStr = "SPDB";
            }
            else if (bankName.Contains("邮政储蓄银行"))
            {
                rstStr = "PSBC";
            }
            else if (bankName.Contains("民生银行"))
            {
                rstStr = "CMBC";
            }
            else if (bankName.Contains("杭州银行"))
            {
                rstStr = "HZCB";
            }
            else if (bankName.Contains("广发银行"))
            {
                rstStr = "GDB";
            }
            else if (bankName.Contains("平安银行"))
            {
                rstStr = "PAB";
            }
            else if (bankName.Contains("上海银行"))
            {
                rstStr = "BOS";
            }
            else if (bankName.Contains("宁波银行"))
            {
                rstStr = "NBBANK";
            }
            return rstStr;
        }



        /// <summary>
        /// 计量单位
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getExchangeUnit(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Unit codes "0" to "4" map to five counting-unit labels. getExchangeUnitReverse maps
            // the same five labels back, so each code survives a round trip: "2" gives its label,
            // and that label gives "2" again.
            switch (status)
            {
                case "0":
                    rstStr = "枚";
                    break;
                case "1":
                    rstStr = "张";
                    break;
                case "2":
                    rstStr = "套";
                    break;
                case "3":
                    rstStr = "版";
                    break;
                case "4":
                    rstStr = "本";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 业务类型
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getBusinessTypeJG(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Only the six five-digit codes "35013" to "35018" are recognised. The first four have
            // fixed labels for subscription, number allocation, winning and refund.
            switch (status)
            {
                case "35013":
                    rstStr = "新品申购";
                    break;
                case "35014":
                    rstStr = "认购配号";
                    break;
                case "35015":
                    rstStr = "认购中签";
                    break;
                case "35016":
                    rstStr = "中签返款";
                    break;
                case "35017":
                    // The sell and buy labels are built at each call from GlobalData.BusinessName
                    // plus a fixed suffix, so the text follows whatever that value holds at that
                    // moment. A null or empty BusinessName leaves just the suffix.
                    rstStr = GlobalData.BusinessName+"卖出";
                    break;
                case "35018":
                    rstStr = GlobalData.BusinessName+"买入";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 计量单位
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getExchangeUnitReverse(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // The input here is label text, not a code. Any other text, including a valid label
            // with extra spaces, returns empty rather than a code.
            switch (status)
            {
                case "枚":
                    rstStr = "0";
                    break;
                case "张":
                    rstStr = "1";
                    break;
                case "套":
                    rstStr = "2";
                    break;
                case "版":
                    rstStr = "3";
                    break;
                case "本":
                    rstStr = "4";
                    break;
            }
            return rstStr;
        }




        /// <summary>
        /// 文交所审核状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getApplyType(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Eight review stages, "0" to "7". Rejections are "1" (review) and "3" (appraisal),
            // the path runs through storage at "4" and "5", confirmed ownership is "6" and
            // cancellation is "7".
            switch (status)
            {
                case "0":
                    rstStr = "待审核";
                    break;
                case "1":
                    rstStr = "审核不通过";
                    break;
                case "2":
                    rstStr = "待鉴定";
                    break;
                case "3":
                    rstStr = "鉴定不通过";
                    break;
                case "4":
                    rstStr = "待入库";
                    break;
                case "5":
                    rstStr = "已入库待确权";
                    break;
                case "6":
                    rstStr = "已确权";
                    break;
                case "7":
                    rstStr = "申请取消";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 提货方式
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getPickingType(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // The fixed codes have two characters, so "1" or "2" without the leading zero does not
            // match and returns empty.
            if (status == "01")
            {
                rstStr = "自提";
            }
            else if (status == "02")
            {
                rstStr = "配送";
            }
            else if (status == GlobalData.deliveryType)
            {
                rstStr = GlobalData.tibiText;
            }
            return rstStr;
        }

        /// <summary>
        /// 金融转让审核状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getSdcpropapplyStatusJR(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // "-1" is a string key with a minus sign and is compared as text, so forms such as
            // "-01" or "- 1" do not match and return empty. Codes "0" to "3" cover unreviewed,
            // revoked, done and approved.
            switch (status)
            {
                case "0":
                    rstStr = "未审核";
                    break;
                case "1":
                    rstStr = "撤销";
                    break;
                case "2":
                    rstStr = "完成";
                    break;
                case "3":
                    rstStr = "审核通过";
                    break;
                case "-1":
                    rstStr = "审核不通过";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 股权转让审核状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getSdcpropapplyStatus(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Seven states, "0" to "6", for the equity transfer flow. The order runs from applied,
            // through review and stock-out, to revoked and expired. Other codes return empty.
            switch (status)
            {
                case "0":
                    rstStr = "已申请";
                    break;
                case "1":
                    rstStr = "已审核待出库";
                    break;
                case "2":
                    rstStr = "审核否决";
                    break;
                case "3":
                    rstStr = "已出库";
                    break;               
                case "4":
                    rstStr = "出库否决";
                    break;
                case "5":
                    rstStr = "申请撤销";
                    break;
                case "6":
                    rstStr = "申请过期";
                    break;
            }
            return rstStr;
        }


        /// <summary>
        /// 资金划转状态（划出）
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getInbktransStatus(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Six states, "0" to "5", for the outgoing transfer: confirmed or rejected, then
            // reviewed or rejected, then void. Any other code gives empty.
            switch (status)
            {
                case "0":
                    rstStr = "未确认";
                    break;
                case "1":
                    rstStr = "已确认";
                    break;
                case "2":
                    rstStr = "确认否决";
                    break;
                case "3":
                    rstStr = "已审核";
                    break;
                case "4":
                    rstStr = "审核否决";
                    break;
                case "5":
                    rstStr = "废单";
                    break;
            }
            return rstStr;
        }


        /// <summary>
        /// 资金划转状态（其他）
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getInOrOutbktransStatus(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // The digits skip "6" and "9", and the letters "A" and "P" add two more stages. So "6"
            // returns empty, while "A" gives a pending-report label.
            switch (status)
            {
                case "0":
                    rstStr = "未报";
                    break;
                case "1":
                    rstStr = "已报";
                    break;
                case "2":
                    rstStr = "成功";
                    break;
                case "3":
                    rstStr = "作废";
                    break;
                case "4":
                    rstStr = "待撤";
                    break;
                case "5":
                    rstStr = "撤销";
                    break;
                case "7":
                    rstStr = "待冲正";
                    break;
                case "8":
                    rstStr = "已冲正";
                    break;
                case "A":
                    rstStr = "待报";
                    break;
                case "P":
                    rstStr = "正报";
                    break;
            }
            return rstStr;
        }


        /// <summary>
        /// 确认合同状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getRealStatus(string status)
        {           
            if (status == "")
                return "";

            string rstStr = "";
            // Only the even codes "0", "2" and "4" are known, for deal, void and confirmed. "1"
            // and "3" return empty.
            switch (status)
            {                
                case "0":
                    rstStr = "成交";
                    break;
                case "2":
                    rstStr = "废单";
                    break;
                case "4":
                    rstStr = "确认";
                    break;
            }
            return rstStr;
        }

        #region 竞买申报

        /// <summary>
        /// 申报类型
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getOtcProp(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // In most codes the second character is B, S or C. Every code whose second character
            // is C ends in "2" and gets a cancel label, for example "MC2", "HC2" and "0C2".
            switch (status)
            {
                case "MB0":
                    rstStr = "做市商报价买单";
                    break;
                case "MS0":
                    rstStr = "做市商报价卖单";
                    break;
                case "MC2":
                    rstStr = "做市商报价撤单";
                    break;
                case "TB0":
                    rstStr = "投资人报价买单";
                    break;
                case "TS0":
                    rstStr = "投资人报价卖单";
                    break;
                case "TC2":
                    rstStr = "投资人报价撤单";
                    break;
                case "NB4":
                    rstStr = "做市商点选买单";
                    break;
                case "NS4":
                    rstStr = "做市商点选卖单";
                    break;
                case "HB0":
                    rstStr = "意向买单";
                    break;
                case "HS0":
                    rstStr = "意向卖单";
                    break;
                case "HC2":
                    rstStr = "意向撤单";
                    break;
                case "1B0":
                    rstStr = "确认买单";
                    break;
                case "1S0":
                    rstStr = "确认卖单";
                    break;
                case "1C2":
                    rstStr = "确认撤单";
                    break;
                case "OB0":
                    rstStr = "定价买单";
                    break;
                case "OS0":
                    rstStr = "定价卖单";
                    break;
                case "OC2":
                    rstStr = "定价撤单";
                    break;
                case "VB0":
                    rstStr = "五档剩转撤买单";
                    break;
                case "VS0":
                    rstStr = "五档剩转撤卖单";
                    break;
                case "VC2":
                    rstStr = "五档剩转撤撤单";
                    break;
                case "XB0":
                    rstStr = "本方最优买单";
                    break;
                case "XS0":
                    rstStr = "本方最优卖单";
                    break;
                case "XC2":
                    rstStr = "本方最优撤单";
                    break;
                case "YB0":
                    rstStr = "对方最优买单";
                    break;
                case "YS0":
                    rstStr = "对方最优卖单";
                    break;
                case "YC2":
                    rstStr = "对方最优撤单";
                    break;
                case "ZB0":
                    rstStr = "五档剩转限买单";
                    break;
                case "ZS0":
                    rstStr = "五档剩转限卖单";
                    break;
                case "ZC2":
                    rstStr = "五档剩转限撤单";
                    break;
                // Ends in a lower-case "i" and matches only that exact casing. "L0I" returns
                // empty.
                case "L0i":
                    rstStr = "指令委托";
                    break;
                case "7B0":
                    rstStr = "申购委托";
                    break;
                case "7C2":
                    rstStr = "申购撤单";
                    break;
                case "LB5":
                    rstStr = "保证金报价买单";
                    break;
                case "LC2":
                    rstStr = "保证金报价撤单";
                    break;
                case "DS0":
                    rstStr = "动态竞价挂牌卖单";
                    break;
                case "DB0":
                    rstStr = "动态竞价补款买单";
                    break;
                case "0B0":
                    rstStr = "普通买单";
                    break;
                // "OBO" and "OSO" use the letter O where "0B0" and "0S0" use the digit zero, and
                // both spellings give the plain buy or sell label. Do not confuse them with "OB0"
                // and "OS0" (letter O, letter, digit zero), which give the fixed-price labels
                // instead.
                case "OBO":
                    rstStr = "普通买单";
                    break;
                case "0S0":
                    rstStr = "普通卖单";
                    break;
                case "OSO":
                    rstStr = "普通卖单";
                    break;
                // The two-character forms "0B", "OB", "0S" and "OS" also give the plain labels
                // here. getTransType maps "OB" and "OS" to fixed-price declarations, so the same
                // text means different things in the two methods.
                case "0B":
                    rstStr = "普通买单";
                    break;
                case "OB":
                    rstStr = "普通买单";
                    break;
                case "0S":
                    rstStr = "普通卖单";
                    break;
                case "OS":
                    rstStr = "普通卖单";
                    break;
                case "0C2":
                    rstStr = "普通撤单";
                    break;
            }
            return rstStr;
        }
        #endregion

        #region 币种转换为服务端数字
        /// <summary>
        /// 币种转换为服务端标准格式
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getEnMoneyType(string status)
        {
            // Empty input counts as the first currency and returns its label, not the empty string
            // that the other lookups return.
            if (status == "")
                return "人民币";

            string rstStr = "";
            // Takes either the numeric code or the label itself, so calling the method on its own
            // output gives the same text again. For example, "1" gives a label, and that label
            // gives the same label. Anything else, such as "3" or null, returns empty.
            switch (status)
            {
                case "0":
                    rstStr = "人民币";
                    break;
                case "1":
                    rstStr = "美元";
                    break;
                case "2":
                    rstStr = "港币";
                    break;
                case "人民币":
                    rstStr = "人民币";
                    break;
                case "美元":
                    rstStr = "美元";
                    break;
                case "港币":
                    rstStr = "港币";
                    break;
            }
            return rstStr;
        }
        #endregion

        #region 通证转让
        /// <summary>
        /// 转让方式
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getTradeType(string status)
        {
            // There is no empty-string guard here. Empty or null input still matches no case and
            // returns empty, the same as the guarded methods.
            string rstStr = "";
            switch (status)
            {
                case "0":
                    rstStr = "转入";
                    break;
                case "1":
                    rstStr = "提通证";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 客户状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getStatusXNB(string status)
        {
            // Like getTradeType, this has no guard. Six codes, "0" to "5", run from pending review
            // to other error. Anything else returns empty.
            string rstStr = "";
            switch (status)
            {
                case "0":
                    rstStr = "待审核";
                    break;
                case "1":
                    rstStr = "在途";
                    break;
                case "2":
                    rstStr = "成功";
                    break;
                case "3":
                    rstStr = "失败";
                    break;
                case "4":
                    rstStr = "审核不通过";
                    break;
                case "5":
                    rstStr = "其它错误";
                    break;
            }
            return rstStr;
        }
        #endregion

        #region 大宗委托
        /// <summary>
        /// 类型
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getOtcType(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // The codes mix lower-case letters with the digit "4". Matching is case-sensitive, so
            // "E" does not match "e" and returns empty.
            switch (status)
            {
                case "e":
                    rstStr = "股权";
                    break;
                case "4":
                    rstStr = "普通申购";
                    break;
                case "f":
                    rstStr = "物权";
                    break;
                case "g":
                    rstStr = "文化艺术品";
                    break;
                case "z":
                    rstStr = "协议股份";
                    break;
                case "x":
                    rstStr = "报价股份";
                    break;
            }
            return rstStr;
        }

        /// <summary>
        /// 委托补充属性
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getEntrustProp(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Each code has three characters: a letter, then B or S, then 1 or 2. Only the six
            // listed combinations are known, so "XB2" returns empty even though "XB1" and "DB2"
            // exist.
            switch (status)
            {
                case "XB1":
                    rstStr = "协议买委托";
                    break;
                case "XS1":
                    rstStr = "协议卖委托";
                    break;
                case "DB1":
                    rstStr = "点选买委托";
                    break;
                case "DS1":
                    rstStr = "点选卖委托";
                    break;
                case "DB2":
                    rstStr = "定向买委托";
                    break;
                case "DS2":
                    rstStr = "定向卖委托";
                    break;
            }
            return rstStr;
        }
        #endregion
        #region trans_type
        /// <summary>
        /// 申报交易代码
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getTransType(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // "OB"/"6B" and "OS"/"6S" are pairs of synonyms that give the same buy or sell
            // fixed-price label. "HB" and "HS" give intention labels.
            switch (status)
            {
                case "HB":
                    rstStr = "买意向申报";
                    break;
                case "HS":
                    rstStr = "卖意向申报";
                    break;
                case "OB":
                    rstStr = "买定价申报";
                    break;
                case "OS":
                    rstStr = "卖定价申报";
                    break;                
                case "6B":
                    rstStr = "买定价申报";
                    break;
                case "6S":
                    rstStr = "卖定价申报";
                    break;
            }
            return rstStr;
        }
        #endregion

        #region record_status
        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getRecordStatus(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Two states, "0" invalid and "1" valid. getBusinessType returns the same pair of
            // labels for many more codes.
            switch (status)
            {
                case "0":
                    rstStr = "无效";
                    break;
                case "1":
                    rstStr = "有效";
                    break;                
            }
            return rstStr;
        }
        #endregion
        #region business_flag
        /// <summary>
        /// 买卖方向
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getBusinessFlag(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // Buy is "0" and sell is "1", one lower than the codes getTradeDic expects for the
            // same labels.
            switch (status)
            {
                case "0":
                    rstStr = "买入";
                    break;
                case "1":
                    rstStr = "卖出";
                    break;
            }
            return rstStr;
        }


        /// <summary>
        /// 业务类型
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getBusinessType(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // This covers many single-character codes but returns only one of two labels, the same
            // invalid and valid pair that getRecordStatus gives. Case matters: "D" gives the valid
            // label and "d" the invalid one. Upper-case "W" and lower-case "a", "c", "e" and "i"
            // are not listed and return empty.
            switch (status)
            {
                case "0":
                    rstStr = "无效";
                    break;
                case "1":
                    rstStr = "有效";
                    break;
                case "2":
                    rstStr = "无效";
                    break;
                case "3":
                    rstStr = "有效";
                    break;
                case "4":
                    rstStr = "无效";
                    break;
                case "5":
                    rstStr = "有效";
                    break;
                case "6":
                    rstStr = "无效";
                    break;
                case "7":
                    rstStr = "有效";
                    break;
                case "8":
                    rstStr = "无效";
                    break;
                case "9":
                    rstStr = "有效";
                    break;
                case "A":
                    rstStr = "无效";
                    break;
                case "B":
                    rstStr = "有效";
                    break;
                case "C":
                    rstStr = "无效";
                    break;
                case "D":
                    rstStr = "有效";
                    break;
                case "E":
                    rstStr = "无效";
                    break;
                case "F":
                    rstStr = "有效";
                    break;
                case "G":
                    rstStr = "无效";
                    break;
                case "H":
                    rstStr = "有效";
                    break;
                case "I":
                    rstStr = "无效";
                    break;
                case "J":
                    rstStr = "有效";
                    break;
                case "K":
                    rstStr = "无效";
                    break;
                case "L":
                    rstStr = "有效";
                    break;
                case "M":
                    rstStr = "无效";
                    break;
                case "N":
                    rstStr = "有效";
                    break;
                case "O":
                    rstStr = "无效";
                    break;
                case "P":
                    rstStr = "有效";
                    break;
                case "Q":
                    rstStr = "无效";
                    break;
                case "R":
                    rstStr = "有效";
                    break;
                case "S":
                    rstStr = "无效";
                    break;
                case "T":
                    rstStr = "有效";
                    break;
                case "U":
                    rstStr = "无效";
                    break;
                case "V":
                    rstStr = "有效";
                    break;
                case "X":
                    rstStr = "无效";
                    break;
                case "Y":
                    rstStr = "有效";
                    break;
                case "Z":
                    rstStr = "无效";
                    break;
                case "b":
                    rstStr = "有效";
                    break;
                case "d":
                    rstStr = "无效";
                    break;
                case "f":
                    rstStr = "有效";
                    break;
                case "g":
                    rstStr = "无效";
                    break;
                case "h":
                    rstStr = "有效";
                    break;
                case "j":
                    rstStr = "无效";
                    break;
                case "k":
                    rstStr = "有效";
                    break;
                case "l":
                    rstStr = "无效";
                    break;
                case "m":
                    rstStr = "有效";
                    break;
                case "n":
                    rstStr = "无效";
                    break;
                case "o":
                    rstStr = "有效";
                    break;
                case "x":
                    rstStr = "无效";
                    break;
                case "y":
                    rstStr = "有效";
                    break;
                case "z":
                    rstStr = "有效";
                    break;
            }
            return rstStr;
        }
        #endregion
        #region money_type
        /// <summary>
        /// 出入金类型
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getMoneyTransType(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // The codes have two digits: "01" is a deposit and "02" a withdrawal. "1" or "2" alone
            // returns empty.
            switch (status)
            {
                case "01":
                    rstStr = "入金";
                    break;
                case "02":
                    rstStr = "出金";
                    break;
            }
            return rstStr;
        }
        #endregion

        #region 市场状态
        /// <summary>
        /// 市场状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string getTradeStatus(string status)
        {
            if (status == "")
                return "";

            string rstStr = "";
            // The codes are upper-case market phase words and are matched exactly, so "trade" in
            // lower case returns empty.
            switch (status)
            {
                case "PRETR":
                    rstStr = "盘前";
                    break;
                // "OCALL" and "TRADE" are listed but map to an empty label. Callers show nothing
                // for these phases and cannot tell them from an unknown code by the result alone.
                case "OCALL":
                    rstStr = "";
                    break;
                case "TRADE":
                    rstStr = "";
                    break;
                case "HALT":
                    rstStr = "暂停交易";
                    break;
                case "SUSP":
                    rstStr = "停盘";
                    break;
                case "BREAK":
                    rstStr = "休市";
                    break;
                case "POSTR":
                    rstStr = "盘后";
                    break;
                case "ENDTR":
                    rstStr = "交易结束";
                    break;
            }
            return rstStr;
        }
        #endregion
    }
}
