using System;

namespace AddIns_Global_View
{
    /// <summary>
    /// A fill record for an over-the-counter product. Equals treats two records as the same when
    /// their entrust_no values match, so several fills of one order count as equal.
    /// </summary>
    public class Deal
    {
        /// <summary>
        /// 成交编号
        /// </summary>
        public decimal business_no{get;set;}
        /// <summary>
        /// 委托号
        /// </summary>
        public decimal entrust_no{get;set;}
        /// <summary>
        /// 成交时间
        /// </summary>
        public TimeSpan business_time{get;set;}
        /// <summary>
        /// 场外产品类型
        /// </summary>
        public string otc_prop{get;set;}
        /// <summary>
        /// 场外产品代码
        /// </summary>
        public string otc_code{get;set;}
        /// <summary>
        /// 场外产品名称
        /// </summary>
        public string otc_name{get;set;}
        /// <summary>
        /// 成交价
        /// </summary>
        public decimal business_price{get;set;}
        /// <summary>
        /// 成交份额
        /// </summary>
        public decimal business_amount{get;set;}
        /// <summary>
        /// 成交金额
        /// </summary>
        public decimal business_balance{get;set;}
        /// <summary>
        /// 真实状态
        /// </summary>
        public string real_status{get;set;}

        /// <summary>
        /// obj must be a non-null Deal. Any other type fails the cast, and null fails when
        /// entrust_no is read. Only entrust_no is compared: business_no, time, price and amount are
        /// ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            Deal deal = (Deal)obj;
            if (this.entrust_no == deal.entrust_no)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
    }
}
