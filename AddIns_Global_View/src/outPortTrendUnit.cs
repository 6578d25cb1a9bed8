/*
 * Holds one trend point: average and last price, volume, time, code, name and change.
 */
using System;
using System.Security.Cryptography;

namespace AddIns_Global_View
{
    public class outPortTrendUnit
    {
        public decimal AveragePrice = 0;      //分钟均价

        public UInt64 DealVolume = 0;

        public decimal LastPrice = 0;           //成交价 最新

        public String time = "";                  //时间
        public String code = "";              //code
        public String name = "";                  //名字
        public decimal zhangDie = 0;             //涨跌



        /// <summary>
        /// Two units count as equal when their time strings match, whatever their prices or codes
        /// differ in; list searches such as Contains and IndexOf therefore find a unit by its time.
        /// </summary>
        public override bool Equals(Object obj)
        {
            outPortTrendUnit stcemp = (outPortTrendUnit)obj;
            if (time.Equals(stcemp.time))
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
