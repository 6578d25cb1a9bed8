/*
 * One historical order record with its entrust, fill and status fields as auto-properties. Two
 * records are treated as equal purely by their entrust_no, regardless of status, prices or
 * amounts.
 */
using System;

namespace AddIns_Global_View
{
    public class HistoryRevokeDeal
    {
        //委托序号
        public Decimal entrust_no
        {
            get;
            set;
        }
       
        public string entrust_time
        {
            get;
            set;
        }
        //委托状态
        public string entrust_status
        {
            get;
            set;
        }
        //初始日期
        public string entrust_date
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
        //委托价格
        public Decimal entrust_price
        {
            get;
            set;
        }
        //委托数量
        public Decimal entrust_amount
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
        //成交类别
        public string otc_prop
        {
            get;
            set;
        }
        /// <summary>
        /// Matches on entrust_no alone, so two records of one order in different states compare
        /// equal. obj must be a HistoryRevokeDeal: any other type makes the cast throw
        /// InvalidCastException, and null fails with NullReferenceException at the field read.
        /// Decimal comparison ignores scale, so 12 equals 12.0.
        /// </summary>
        public override bool Equals(object obj)
        {
            HistoryRevokeDeal HistoryRevokeDeal = (HistoryRevokeDeal)obj;

            if (entrust_no == HistoryRevokeDeal.entrust_no)
                return true;
            else
                return false;
        }
    }
}
