/*
 * One historical fill record, with business and order fields stored as auto-properties. Equality
 * is decided only by entrust_no, so the other fields never affect Equals.
 */
using System;

namespace AddIns_Global_View
{
    public class HistoryDeal
    {
        //委托序号
        public Decimal business_no
        {
            get;
            set;
        }
        public Decimal entrust_no
        {
            get;
            set;
        }
        //初始日期
        public string business_time
        {
            get;
            set;
        }
        public string init_date
        {
            get;
            set;
        }
        //买卖方向
        public string business_name
        {
            get;
            set;
        }

        //商品代码
        public string otc_code
        {
            get;
            set;
        }
        //商品代码
        public string otc_name
        {
            get;
            set;
        }
        //成交价格
        public Decimal business_price
        {
            get;
            set;
        }
        //成交数量
        public Decimal business_amount
        {
            get;
            set;
        }
        //成交单位
        public Decimal business_balance
        {
            get;
            set;
        }

        /// <summary>
        /// Two records are equal when their entrust_no values match, so two fills of one order with
        /// different business_no compare equal. obj must be a HistoryDeal: the cast throws
        /// InvalidCastException for other types, and a null obj throws NullReferenceException at
        /// the field read. Decimal equality ignores trailing zeros, so 5 and 5.00 match.
        /// </summary>
        public override bool Equals(object obj)
        {
            HistoryDeal HistoryDeal = (HistoryDeal)obj;
            
            if (entrust_no == HistoryDeal.entrust_no)
                return true;
            else
                return false;
        }
    }
}
