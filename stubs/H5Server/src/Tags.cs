// Stand-in quote server: function numbers and field tags of the H5 protocol as the client reads them.
namespace H5Server
{
    public static class Fn
    {
        public const uint Login = 1001, ServerInfo = 1004, ClientInfo = 1011;
        public const uint File = 2001, MarketTypes = 2002, MarketReference = 2003;
        public const uint Snapshot = 3001, KeyboardWizard = 3002, Subscribe = 4001, Sort = 5001;
        public const uint Trend = 6001, CandleByOffset = 6002, CandleByRange = 6003, TickDirection = 6005;
    }

    public static class PacketType
    {
        public const uint Request = 0, Answer = 1, Push = 4;
    }

    public static class Tag
    {
        // head
        public const int ErrorNo = 19, ErrorInfo = 20, UserKey = 7;
        // login / server
        public const int UserName = 20001, Token = 20051, ServerTime = 20008, ClientIp = 20335, FinanceGrp = 20052;
        // markets
        public const int FinanceMicGrp = 30065, FinanceMic = 20018, InitDate = 75, TypeGrp = 20022, HqTypeCode = 167,
            HqTypeName = 20023, PriceScale = 20024, TradeSectionGrp = 20025, OpenTime = 20026, CloseTime = 20027,
            OpenMin = 74, CloseMin = 76;
        // products and snapshots
        public const int ProdGrp = 20030, SortProdGrp = 20070, SortTypeGrp = 20071, ProdCode = 48, ProdName = 55,
            TradeStatus = 10135, PreClosePx = 140, OpenPx = 10018, LastPx = 31, HighPx = 332, LowPx = 333, ClosePx = 10204,
            BusinessAmount = 387, Turnover = 8504, CurrentAmount = 30, HqPrice = 44, TotalEntrustAmount = 39,
            EntrustPx = 20067, PxChange = 20037, Amplitude = 46, PxChangeRate = 20038, VolRatio = 34,
            BidGrp = 10068, OfferGrp = 10069, SharesPerHand = 72, TradeMins = 20059, UpPrice = 20028, DownPrice = 20029,
            BusinessAmountIn = 20033, BusinessAmountOut = 20034, CirculationAmount = 110, TotalShares = 20063,
            MarketValue = 91, TurnoverRatio = 97, CirculationValue = 111, PeRate = 20064, DynPbRate = 45,
            EntrustRate = 99, EntrustDiff = 101, WavgPx = 50, DataTimestamp = 10178, TotalBuyAmount = 20180,
            TotalSellAmount = 20179, RiseCount = 124, FallCount = 125, MemberCount = 126;
        // requests
        public const int SortFieldName = 20066, StartPos = 50002, DataCount = 20047, SortType = 102, SubType = 13,
            MaxValue = 20062;
        // trend, candles, ticks
        public const int Date = 20041, MinTime = 10014, DateOffset = 20042, TrendGrp = 20043, AvgPx = 49,
            StartDate = 20048, EndDate = 20049, CandlePeriod = 20044, CandleGrp = 20050, Direction = 20046,
            TickGrp = 106, BusinessTime = 20014, BusinessDirection = 109, AllDataFlag = 115;
        // files
        public const int HqFileType = 20011, OriginalData = 96, HqFileName = 16001, FileLength = 20013,
            FileOffset = 20012, Crc = 20015;
    }
}
