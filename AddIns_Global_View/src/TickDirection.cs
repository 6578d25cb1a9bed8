/*
 * Holds one tick record: its time as text, trade price, traded volume, a buy/sell flag string and
 * a second flag string, each exposed through a plain get/set property.
 */
namespace AddIns_Global_View
{
    public class TickDirection
    {      
        private string time;
        private decimal tradePrice;
        private ulong tradeVolume;
        private string buyAndSellFlag;
        private string sanJiaoFlag;
      
        public TickDirection()
        {
        }

        /// <summary>
        /// Fills every field except sanJiaoFlag, which stays null until its property is set. The
        /// parameterless constructor leaves all strings null and numbers at zero.
        /// </summary>
        public TickDirection(string _time, decimal _tradePrice, ulong _tradeVolume,string _buyAndSellFlag)
        {
            this.time = _time;
            this.tradePrice = _tradePrice;
            this.tradeVolume = _tradeVolume;          
            this.buyAndSellFlag = _buyAndSellFlag;
        }     

        public string Time
        {
            get { return time; }
            set { time = value; }
        }  

        public decimal TradePrice
        {
            get { return tradePrice; }
            set { tradePrice = value; }
        }      

        public ulong TradeVolume
        {
            get { return tradeVolume; }
            set { tradeVolume = value; }
        }

        public string BuyAndSellFlag
        {
            get { return buyAndSellFlag; }
            set { buyAndSellFlag = value; }
        }

        public string SanJiaoFlag
        {
            get { return sanJiaoFlag; }
            set { sanJiaoFlag = value; }
        }
    } 
}
