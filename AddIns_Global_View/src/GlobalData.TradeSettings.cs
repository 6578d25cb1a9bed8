/*
 * Holds the trading add-in's shared state as static fields of the partial GlobalData class. These
 * include UI labels and toggles, login and account values, market-data maps and lists,
 * request/response counters, and the objects other code uses to coordinate threads: two lock
 * objects, three AutoResetEvents, a ReaderWriterLock and a named Mutex. Every field is static, so
 * each value is shared by all callers in the process and is set up when the class's static fields
 * are initialised. Nothing here limits who may write a field or when. LeftBtnNameEnum lists menu
 * and trade item names, and curItemName starts as the text of its first member.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Alnonex.H5.SDK;
using Alnonex.Framework.Communication;


namespace AddIns_Global_View
{
    public partial class GlobalData
    {
        //滚动公告
        public static bool isGunDongGongGao = false;
        //左侧菜单样式
        public enum LeftBtnNameEnum
        {
            /// <summary>
            /// Members get implicit int values in declaration order starting at 0, so btnLeftBuy is
            /// 0. Inserting or reordering members renumbers every later one, which matters wherever
            /// a value is stored or cast as an int rather than used by name. ToString on a member
            /// returns exactly its identifier, including the Chinese and underscore-joined ones, so
            /// a member can be matched against a string such as curItemName.
            /// </summary>
            btnLeftBuy,
            btnLeftSell,
            btnLeftDelivery,
            btnLeftDeliveryDYYT,
            btnLeftProductInfo, btnLeftQuitInfo, btnLeftQuitOprInfo, btnLeftQuitInfoQY, btnLeftQuitOprInfoQY,
            btnLeftShengGou, btnLeftShengGouFund,
            btnLeftCGSShengGou, btnLeftCGSShengGouFund,
            btnLeftShengGouFundHistory, btnLeftAppointmentHosting,
            btnLeftBuyAndSell,
            btnLeftMaiDanBuy, btnLeftMaiDanSell,
            btnLeftCancle, btnLeftHold, btnLeftOrder, btnLeftDeal,
            btnLeftHistoryOrder, btnLeftHistoryDeal,
            btnLeftJiaoGe, btnLeftPeiHao, btnLeftZhongQian,
            btnLeftCGSZhongQian,
            btnLeftBankToEx,
            btnLeftExToBank,
            btnLeftTransfer,
            btnLeftBankMoney1,
            btnLeftPriceBuy, btnLeftPriceSell, btnLeftDefineBuy, btnLeftDefineSell, btnLeftInvestorBuy, btnLeftInvestorSell, btnLeftMakerBuy, btnLeftHuBaoBuy, btnLeftHuBaoSell,
            btnLeftBankToExHK, btnLeftExToBankHK, btnLeftTransferHK, btnLeftBankMoney,
            btnLeftTouPiaoBiaoJue, btnLeftTouPiaoBiaoQuery, btnLeftChangePassword, btnLeftBankExWeb, btnLeftBankExLiuShuiWeb, btnLeftQianYue, btnLeftURLBank, btnLeftChangePasswordDY,
            btnLeftSpaySkfare,
            btnLeftXNBCZ, btnLeftXNBCX,
            // 交易界面、菜单项使用的名称(其它插件按这些名称比较 curItemID)
            AdvanceBuy, AdvanceSell, AllPurchase, Amount, Appointment, BTN_LEFT_CHUANZHANG_BUY, BTN_LEFT_CHUANZHANG_IN, BTN_LEFT_CHUANZHANG_INBANK,
            BTN_LEFT_CHUANZHANG_OUT, BTN_LEFT_CHUANZHANG_SELL, BTN_LEFT_PRODUCT_INFO, BTN_LEFT_Quit_OPR_INFO, BTN_LEFT_TRANSFER, BTN_LEFT_TRANSFER_APPORVE, BTN_Left_Quit_INFO, BTN_QUOTE_LEFT_FY_TRADE_BUY,
            BTN_QUOTE_LEFT_FY_TRADE_SELL, BTN_QUOTE_LEFT_TRADE_BUY, BTN_QUOTE_LEFT_TRADE_SELL, BTN_TRADE_LEFT_INQUERY_DELIEVE, BTN_TRADE_LEFT_INQUERY_DELIEVE_NOTICE, BUYQUOTE, BankFromEx, BankQueryInOut,
            BankToEx, BankToEx2, BankToExHK, BankTransfer, BankTransferWeb, BiDirectional, Buy, BuyAndSell,
            BuyAndSellBtn, BuyInvestor, BuyOpr, BuyingPurchase, ChongBi, ChongBiRecord, ConditionBuy, CustomerTripped,
            DANGDIANBUYSELLQUOTE, Delivery, DeliveryQuery, Distribution, EditM1Password, EditPassword, EntrustHisQuery, EntrustQuery,
            ExToBankHK, ExToBankPay, ExToBankPay2, ExToBankWeb, ExecOption, ExecOptionManage, ExecOptionManageQiangY, ExecOptionQiangY,
            FastBuy, FastSell, FundSubscriptionRecord, HKJYBuyOpr, HKJYSellOpr, HisDeal, HisTrust, Hold,
            HoldQuery, InputPurchase, JYBuy, JYBuyAndSell, JYDXBuyMai, JYDXSellMai, JYFgh, JYInto,
            JYOut, JYSell, JYShengouMenu, JYTodayEntrust, LeftTradeItemButtonAppointmentTietou, LeftTradeItemButtonBonus, LeftTradeItemButtonBuy, LeftTradeItemButtonDelivery,
            LeftTradeItemButtonFundPurchase, LeftTradeItemButtonFundPurchaseHistoryTrade, LeftTradeItemButtonFundPurchaseSBQ, LeftTradeItemButtonHistoryOrder, LeftTradeItemButtonHistoryTransaction, LeftTradeItemButtonLottery, LeftTradeItemButtonLotteryHistory, LeftTradeItemButtonNewStockOrder,
            LeftTradeItemButtonPaymentIn, LeftTradeItemButtonPaymentOut, LeftTradeItemButtonPurchase, LeftTradeItemButtonQuitInfo, LeftTradeItemButtonQuitInfoQY, LeftTradeItemButtonQuitOpr, LeftTradeItemButtonQuitOprQY, LeftTradeItemButtonSQSB,
            LeftTradeItemButtonSecuritiesTransfer, LeftTradeItemButtonSell, LeftTradeItemButtonStockInfo, LeftTradeItemButtonTradingRecord, Lottery, MBGP, MatchHisQuery, MatchQuery,
            Order, OrderDetailQuery, OrdinaryBuy, OrdinarySell, PITIAOBUY, PREBUY, PRESELL, PasswordManager,
            PaymentQuery2, PaymentQueryInOut, PaymentQueryInOut2, PreBuy, PreSell, PreSellBtn, PurchaseProcedure, QueryProductInfo,
            QuotePurchase, Revoke, RevokeQuery, SELLQUOTE, SGTBuyOpr, SalesList, Securitiestotransferbank, Sell,
            SellBtn, SellInvestor, SellOpr, ShenGouHistoryQuery, SubscribeBuy, SubscribeQueryDetails, SubscribeQueryHisDetails, SubscribeQueryMatDetails,
            SubscribeQueryOppDetails, SubscribeRedeem, TRADELeftTopBuy, TRADELeftTopBuyAndSell, TRADELeftTopOut, TRADELeftTopPreSell, TRADELeftTopPreout, TRADELeftTopSell,
            Transaction, Transfer, TransferHK, TransferWeb, TrustStkListQry, VoteOpen, VoteQuery, VoteTransfer,
            YYGP, acctBankExLiuShuiWeb, acctBankExWeb, acctDeliveryDY, acctQianYue, btnBuy, btnBuyAndSell, btnDelivery,
            btnOneKeyBuyAndSell, btnPreBuy, btnPreSell, btnProductInfo, btnSell, btnVote, btnVoteQuery, btnWJInputBothTransaction,
            btnYYInputBuy, btnYYInputSell, btn_BuyShares, btn_YuBuy, buy, buyAndSell, buyView, buyViewPre,
            hold, jiaoYi, kzzBuy, li_buyandsell, li_check, li_extobank, li_normal, li_pc,
            li_prebuy, li_presell, lianJiCaoZuo, mainComponent, newStockSGRecord, newStockZQJKRecord, newStockZQMoneyRecord, quShiDan,
            quick_buy, sell, sellView, sellViewPre, sepFareInterface, shenGou, shenGouPrivatePlaceMent, switchShareInfo,
            switchShareOpInfo, transientRuleInfo, transientRuleOpInfo, 中签查询, 买入, 买入委托, 保管费_保管费, 充币,
            出入金_出入金, 出入金_出金, 卖出, 历史委托_查询, 历史成交_查询, 历史查询_出入金记录, 原始合同_查询, 回购埋单_埋买单,
            回购埋单_埋卖单, 国投_中签查询, 国投_充币记录, 国投_国投充币, 场外买入, 委托处理, 快速转银入, 快速银转入,
            持仓交易_交割, 持仓交易_卖出, 持仓交易_购回, 持仓交易_预约, 提取, 撤单, 普通委托_当前委托, 普通委托_当日委托,
            普通委托_当日成交, 普通委托_当日撤单, 权益退市_信息, 权益退市_记录, 汇入汇款, 汇出汇款, 现金退市_信息, 现金退市_记录,
            申购撤单, 电子存单, 确认委托, 股份交收, 苹果信_入金, 苹果信_出金, 苹果信_历史, 藏品申购,
            认购提货_提货, 认购申购_历史, 认购申购_申购, 认购申购_申购qr, 认购申购_认购, 认购申购_认购qr, 询价挂牌, 转让,
            退市表决_表决, 配号查询, 配股撤单, 金积存, 银行资金查询, 预买入, 预卖出, 预埋单买入,
            预埋单卖出, 预约配售
        }
        //左侧菜单样式
        //左侧菜单名称
        public static string curItemName = "btnLeftBuy";
        public static decimal preCLose = 0.0M;
        public static bool isLockStockBuy = false;
        public static string lockStockSell = "";
        //左侧菜单名称
        public static int maiDanRequestRemoveCount = 0;
        public static int maiDanResponseRemoveCount = 0;
        public static bool isLockStockSell = false;
        public static decimal exchangeRate = 0.0M;
        public static bool isNullAddress = false;
        /// <summary>
        /// A string flag that starts as "in". Comparing it with ordinary string equality is exact
        /// and case-sensitive, so "In" or " in" would not match.
        /// </summary>
        public static string payMentTrade = "in";
        public static int focusAtAssertOrHold = 1;
        public static string lockStockBuy = "";
        public static bool isQuickTradeSell = false;
        public static int gatherFlagOrder = 0;
        //卖单请求个数
        public static int maiDanRequestCount = 0;
        //卖单响应个数
        public static int maiDanResponseCount = 0;
        //彩金持卡委托
        public static bool eventTrade = false;
        public static decimal amountShGo = 0.0M;
        public static string buyOrSellFund = "";
        public static bool isManyCancleReruest = false;
        //撤单请求个数
        public static int cancleDanRequestCount = 0;
        //撤单响应个数
        public static int cancleDanResponseCount = 0;
        //彩金持卡委托
        public static Color panelBorderColor = Color.FromArgb(240, 240, 240);
        public static int curSplitterDistance = 0;


        //登录页面相关
        public static int gatherFlagDeal = 0;
        public static string accountID = "";
        public static string accountPhone = "";
        public static bool isTip = false;
        //登录页面相关
        public static int paySafeTime = 10 * 60;
        public static bool InAndOutQueryPanelGrid = false;
        //双子星页面
        public static bool SpaySkfarePanelGrid = false;
        //出入金查询ExPanelGrid改进之后的，BankMoney中运用
        public static bool InAndOutHKQueryPanelGrid = false;
        public static bool peiHaoPanelGrid = false;
        public static bool shenGouHistoryQueryPanelGrid = false;
        public static bool isContainMaxSG = false;
        /// <summary>
        /// Both prices are declared in one statement and each starts at decimal zero.
        /// </summary>
        public static decimal buypx = 0.0M, sellpx = 0.0M;
        public static string shenGouProductName = "";
        public static string shenGouProductCode = "";
        //是否根据点击物理顺序挂牌页面排序
        public static bool isSortGuaPaiRecord = true;
        public static string bankCheckCode = "";
        /// <summary>
        /// Created empty rather than null, so it can be added to or enumerated before any bank
        /// numbers are stored.
        /// </summary>
        public static List<string> chenkCodeBankNo = new List<string>();
        //是否检测买卖价格的合法性
        public static bool isCheckBuySellPrice = false;
        //是否显示系统成交标示
        public static bool isShowSystemType = true;
        public static string guaPaiEntrustNo = "";
        public static bool isUseBaiMingDan = false;
        public static bool isShowLiuLanQuote = true;
        public static bool isQDpay = false;  //是否启用任意输入充值金额

        public static string tibiText = "提币";
        public static string deliveryType = "CurrencyDilivery";
        public static string pickType = "";
        public static string vcodeNum = "";
        //是否过滤交易状态
        public static bool isGuoLvTrade = true;
        //买卖盘口以五档显示
        public static bool isUseFivePrice = false;
        //固定买卖五档挂单中的列
        public static string GuDingColumnName = "摘单";
        public static int codeTypeRightCount = 0;
        public static int CanDrawCount = 0;
        public static bool isShowNiMing = true;
        //是否以鱼类界面样式显示
        public static bool isYuLuStyle = false;
        /// <summary>
        /// Read once, in milliseconds, from the Windows double-click setting when GlobalData's
        /// static fields are initialised. A later change to that system setting is not picked up
        /// unless this field is reassigned.
        /// </summary>
        public static int doubleClickTime = SystemInformation.DoubleClickTime;

        /// <summary>
        /// Holds the text "0" rather than a bool, so any test on it is a string comparison and only
        /// an exact match counts.
        /// </summary>
        public static string isOnlyShowListing = "0";
        //委托买匿名信号实现
        public static string isLstBuyAnonymous = "N";
        //委托卖匿名信号实现
        public static string isLstSellAnonymous = "N";
        //债权摘牌订单匿名信号发送
        public static string ZhaiIsLstAnonymous = "N";
        //批量摘牌订单匿名信号发送
        public static string PiLiangZhaiIsLstBuyAnonymous = "N";
        //右侧按钮文字调整
        //库存量
        public static string deliveryHoldStr = "库存量";
        //转让摘牌
        public static string sellShanDian = "转让摘牌";
        //采购摘牌
        public static string buyShanDian = "采购摘牌";
        //我的关注
        public static string myZiXuanStr = "我的关注";


        public static bool isShowDrawToolForm = false;
        public static int entrustFromShowTime = 1000;
        public static bool isShowEntrustFormTip = false;
        /// <summary>
        /// The value already carries its leading dot, so it is a suffix with the separator
        /// included.
        /// </summary>
        public static string blockCodeType = ".ZBLOCK";
        //是否根据保存顺序初始化
        public static bool isInitQuoteSort = false;
        //指数前是否画外盘
        public static bool isDrawIndexWavg = true;
        //现货支持交收委托
        public static bool deliveryTime = false;
        //现货是否支持交收登录
        public static bool licenseDate = true;
        public static bool manyAccountIsShow = true;
        public static bool isShowHelpDoc = false;
        public static string BusinessName = "权益";
        public static string priceUnit = "元";
        public static bool isMatchInfo = false;
        public static bool isShowEntrustNo = false;

        public static bool BankToExURLTipWay = false;
        /// <summary>
        /// Both tip fields start with identical text but are independent, so assigning one leaves
        /// the other unchanged.
        /// </summary>
        public static string BankToExURLTip = "登录网上营业厅-账号管理-银商转账";
        public static string BankToExURLTipLocal = "登录网上营业厅-账号管理-银商转账";

        //采购数量。
        public static string buyAmountText = "采购数量:";
        //转让数量。
        public static string sellAmountText = "转让数量:";
        public static string maxBuyAmountText = "最大可购:";
        public static string maxSellAmountText = "最大可转:";
        public static string maxShenGouText = "最大可预购";
        public static string shenGouText = "预购";
        //预购价格。
        public static string shenGouPriceText = "预购价格:";
        //预购数量。
        public static string shenGouAmountText = "预购数量:";
        //分时走势。
        public static string FSZSTextStr = "分时走势";
        //采购。
        public static string buyTopText = "";
        //转让。
        public static string sellTopText = "";
        //采购价格。
        public static string buyPriceText = "";
        //转让价格。
        public static string sellPriceText = "";
        public static string shangChengURL = "";
        //带摘单。
        public static string sellEntrustTip = "";
        public static string indexZHCode = "399001";
        public static string UpdatePath = "Update";
        //专业版，普通版，极简版。
        public static string marketIndexType = "";
        /// <summary>
        /// Shared monitor object for lock statements. Every block that locks it, in any class,
        /// waits for whichever block currently holds it, so holding it across slow work stalls all
        /// other users of it.
        /// </summary>
        public static object asynLocker = new object();
        public static bool Delivery = false;
        public static bool isT2GetToken = false;
        public static int registLocation = 22;
        //跳转显示的方式 false内部 true跳转到IE
        public static bool URLShowWay = false;
        public static string infoTypeOther = "F20";
        public static string DYYTqianyue = "";
        public static string DYYTOutSideBankToEx = "";
        public static string DYYTOutSideBankQuery = "";
        public static string DYYTChangePassword = "";
        public static string infoType = "F10";
        public static int T2ConnectTime = 3000;
        public static int clickLoginQuoteOrTrade = 0;
        public static bool isDangDianLogin = false;
        public static string accountBankNo = "";
        public static string OutSideZhuanZhangLiuShui = "";
        public static bool isCheckCode = true;
        public static bool isDanDianLogin = false;
        public static bool isFSDKMenu = false;
        public static bool tiHuoFunctionPeiSong = true;  //体页是否支持配送
        //信息页面是否已显示
        public static bool isShowInfoAlready = false;
        //分笔界面是否已显示
        public static bool isShowFenBiAlready = false;
        //Time界面是否已显示
        public static bool isShowTimeAlready = false;
        //KLine界面是否已显示
        public static bool isShowKLineAlready = false;
        //如果查询持仓品种代码不存在品种代码列表中，是否查询所有的代码
        public static bool isShowMitafenStockinfo = false;
        //现货,大连不支持划转
        public static bool isIndexManyMarket = false;
        public static int queryTime = 0;
        public static int historyFunctionQueryDays = 30;
        public static bool AutomaticSpeed = true;
        public static int BJPSubscribeTime = 0;
        public static bool isShowTiBi = false;
        //买盘红色
        public static Color buyLabelColor = Color.Red;
        public static int asynSendTime = 3;
        public static string aboutText = "";
        /// <summary>
        /// The collections in this class are created empty during static initialisation and stay
        /// non-null unless code assigns null. List and Dictionary do not synchronise themselves, so
        /// writers on several threads need outside locking, for example through asynLocker or
        /// m_readerWriterLock.
        /// </summary>
        public static List<string> quoteCodeType = new List<string>();
        public static List<string> AllquoteCodeType = new List<string>();
        /// <summary>
        /// Reading a missing key through the indexer throws KeyNotFoundException, and Add throws on
        /// a duplicate key. Assigning through the indexer overwrites instead, and TryGetValue or
        /// ContainsKey avoids the throw.
        /// </summary>
        public static Dictionary<string, string> tradeBtnTopText = new Dictionary<string, string>();
        public static Dictionary<string, string> tradeBtnTopTextUn = new Dictionary<string, string>();
        public static bool isFirstDay = false;
        public static int codeLength = 6;
        public static bool isShowDeliveryCancleBtn = true;
        public static bool isShowQuitBuy = true;
        public static bool isShowQuitSell = true;
        public static bool isLoginSuc = true;
        public static bool isBYTipPanel = true;
        public static string ShowIndex = "";
        public static bool isQuoteGetIP = false;
        public static string indexName = "";
        public static int viewHeight = 0;
        public static int FirstViewHeight = 0;
        public static ulong dateKLineData = 0;
        public static int websiteCount = 0;
        /// <summary>
        /// The int literal 1000000 converts implicitly to decimal, so the field starts at exactly
        /// one million.
        /// </summary>
        public static decimal banlanceValue=1000000;
        public static string baiFenBiColumnName = "数量比例条";
        public static int mainFormStatus = 0;
        public static int initTime = 2;
        public static int mainFormLocaX = 0;
        public static int mainFormLocaY = 0;
        public static bool isClickGongGaoBtn = false;
        //登录以后保存的token
        public static string userToken = "";
        public static string opStation = "";
        public static string license_no = "";
        public static int isFileOrNo = 1;
        /// <summary>
        /// Near-black, with red, green and blue each 17 and full opacity.
        /// </summary>
        public static Color backColor = Color.FromArgb(17, 17, 17);
        public static int indexInt = 12345;
        public static string indexStr = "XBHS";
        public static int requireTime = 3000;
        public static bool isClearAmount = false;
        public static int isFullOrNormal = 0;


        /// <summary>
        /// Created unsignalled, so WaitOne blocks until some thread calls Set. Each Set lets
        /// exactly one waiting thread through and then resets by itself. A Set with no thread
        /// waiting stays pending until the next WaitOne consumes it, and several Sets before any
        /// wait collapse into one.
        /// </summary>
        public static AutoResetEvent initAviewOK =
         new AutoResetEvent(false);
        /// <summary>
        /// Follows the same AutoResetEvent rules as initAviewOK. The three events are independent,
        /// so setting one never releases a wait on another.
        /// </summary>
        public static AutoResetEvent isInfoExitOK =
         new AutoResetEvent(false);
        public static AutoResetEvent isInfoExitKLOK =
         new AutoResetEvent(false);
        public static bool isInfoFileExit = false;
        //1行情拉起初始化收到的诚信数据，2交易服务器
        public static QuoteData beforeData = null;
        /// <summary>
        /// Captures local time at the moment GlobalData's static fields are initialised, not at
        /// process start or login.
        /// </summary>
        public static DateTime lastDataReTime = DateTime.Now;
        public static string beforeLoginAccount = "";
        //初始化订阅分笔的时间
        public static int isReConnectSuc = 0;
        public static string firstStockCode = "";
        public static uint CurrentMinute = 0;
        /// <summary>
        /// Two unsigned 64-bit totals declared together, both starting at zero. In the default
        /// unchecked context, subtracting a larger ulong from a smaller one wraps to a huge value
        /// instead of going negative.
        /// </summary>
        public static ulong totalTradedVolumeTrade = 0, totalTradedVolume = 0;
        //委托界面显示方式
        //是否显示委托弹出窗口
        public static bool isSizeChange = false;
        public static bool isShowFenBi = false;
        public static bool isShowInfoForm = false;
        public static bool isMainFormShow = false;
        public static bool isQuoteConnect = false;
        public static bool ConnectFlag = false;
        public static bool islookQuote = false;
        //自选股列表
        public static List<string> optionCode = new List<string>();
        /// <summary>
        /// Starts empty; Endpoint is the type from the communication namespace imported above.
        /// </summary>
        public static List<Endpoint> speedList = new List<Endpoint>();
        public static string initCodeType = "";
        public static string amountUnit = "股";
        /// <summary>
        /// Packs three values into one string, separated by commas: "0", "1" and "2".
        /// </summary>
        public static string defortMoneyType = "0,1,2";
        public static string MarketType = ""; 
        public static bool isTopGuanWangBtn = false;
        public static bool isDYYTShenGou = false;
        public static bool isHistoryMoney = false;
        public static int isYuanXing = 0;
        //上证最新价
        public static decimal Firstlast = 0;
        //指数昨收价格
        public static decimal indexPreclose = 0;
        public static string productName = "商品";
        public static string Sbtimelinestock = "";
        public static string SbKinelinestock = "";
        //最大价格长度
        public static int maxPriceLength = 0;
        //分价表个数
        public static int dataCuntFenJia = 0;
        //平均分价页数
        public static int pageCountFenJia = 0;
        //每个分价表的行数
        public static int dataCunt = 0;
        //分价表的页数
        public static int pageCount = 0;
        public static decimal allAmountAdd = 0.0M;
        //Q数据分笔列名添加的字符",nHqTradeType"。
        public static string fenBiCodeStr = "";
        //行情页面的默认宽度
        public static int quoteWeight = 0;
        //行情页面的默认高度
        public static int quoteHeight = 0;
        public static string HelpURL = "";
        public static string defortGunDongGongGao = "";
        public static string menuItemStyle = "";
        /// <summary>
        /// Like the other string-keyed price maps below, it is created empty and holds decimal
        /// values. Reading a key that was never added throws rather than yielding zero.
        /// </summary>
        public static Dictionary<string, decimal> difPricelist = new Dictionary<string, decimal>();
        //保存交易商和昨收的映射字典。
        public static Dictionary<string, decimal> prePricelist = new Dictionary<string, decimal>();
        //保存交易商和前收的映射字典。
        public static Dictionary<string, decimal> preprePricelist = new Dictionary<string, decimal>();
        /// <summary>
        /// Values are uint, so an entry cannot be negative. A code with no entry has to be detected
        /// with TryGetValue or ContainsKey.
        /// </summary>
        public static Dictionary<string, uint> sharesPerHandDic = new Dictionary<string, uint>();
        public static decimal TradeTime = 0;
        //保存交易商和总市值的映射字典
        public static Dictionary<string, decimal> circulationValuelist = new Dictionary<string, decimal>();
        /// <summary>
        /// Starts at 1 rather than 0.
        /// </summary>
        public static uint PriceScale = 1;
        public static string OutSideBankToEx = "";
        public static string OutSideExToBank = "";
        public static string BankNo = "";
        public static uint sharesPerHand = 0;
        public static int BankIndex = 0;
        public static bool TrusteeFareVisible = true;
        public static bool holdRowStyle = true;
        public static string yuYueTuoGuanTip = "";
        public static string yuYueTuoGuanReturnTip = "";
        public static string forgetPasswordURL = "";
        public static string IPStrS = "";
        public static int stockInfoWidth = 1230;
        //是否是登录窗口未关闭以前在登录界面点击品种，跳转
        public static int isLoginMiddle = 0;
        public static int AsynWaitTime = 3;
        public static bool isNeedUpDateIP = false;
        public static string updateIP = "";
        public static ushort updatePort = 0;
        public static string ThreePayInURL = "";
        //前台账户是否已经销户
        public static bool isCloseAccount = false;
        public static int branchNo = 11;
        public static string account = "";
        public static string beforeAccount = "";
        public static string password = "";
        public static string fundAccount = "";
        public static string otcAccount = "";
        public static string holderName = "";
        public static string phoneNum = "";
        public static string CPCertificateNo = "";
        public static string guanWangURL = "";
        public static string xinYongHuZhuCeURL = "";
        public static string keyBoardSeleStockID = "";
        public static string keyBoardSeleStockIDTrade = "";
        //证书类别
        public static string cresOrJres = "";
        public static bool isKeyboardCancle = false;
        /// <summary>
        /// Private, unlike most fields here, so only code inside GlobalData, across all its partial
        /// declarations, can reach it. It is null until assigned.
        /// </summary>
        private static DataTable stockInfoDataT = null;
        public static DataTable OptionalStocksDT = null;
        public static DataTable OptionDataT = null;
        public static bool isWebInfomation = false;
        public static int deliveryDate = 1;
        public static string deliveryTipStr = "";
        //T+0交易是否开启
        public static bool isOpenTrade = true;
        /// <summary>
        /// Maps int keys to uint values and starts empty.
        /// </summary>
        public static Dictionary<int, uint> MarketTradeDate = new Dictionary<int, uint>();
        public static bool threadSynch = false;



        public static List<int> marketTypes = new List<int>();
        //存放交易时间段
        public static List<uint> openTimeList = new List<uint>();
        public static List<uint> closeTimeList = new List<uint>();
        /// <summary>
        /// ipList and portList are likewise independent lists. Any pairing of an address with a
        /// port by index depends on both being filled in the same order.
        /// </summary>
        public static List<string> ipList = new List<string>();
        public static List<ushort> portList = new List<ushort>();
        public static List<string> SortId = new List<string>();
        public static List<string> SortName = new List<string>();
        public static ushort loginPort = 0;
        public static List<string> quoteXMLNameList = new List<string>();
        public static int aViewInitCount = 0;
        //加载拉取的参数
        public static int isInitHisToryDeal = 0;         //是否初始化历史成交
        public static int isInitHisTory = 0;           //是否初始化历史委托
        public static int SortStockId = 0;
        public static int SortStockName = 0;
        //是否显示分时图,K线图和信息
        public static int TimeKLineQuoteVisible = 0;
        //是否显示分时图或者K线图和信息
        public static int QuoteInfoVisible = 0;
        //是否需要显示分时图和分笔，条件选中标的
        public static bool isShowTimeInfoForm = false;
        public static bool isShowKLineInfoForm = false;
        public static bool isSortFlag = false;
        public static int invokeCount = 0;
        public static bool initSynch = false;
        //判断重复登录账号的返回码
        public static int ret = 10000;
        public static string FirstStockID = null;
        /// <summary>
        /// A second lock object, distinct from asynLocker, so holding one does not exclude code
        /// that locks the other.
        /// </summary>
        public static object request_lock = new object();
        //保存每一个市场排序列表
        public static List<string> drawRowList = new List<string>();

        //信息文件的存储路径
        public static string infoSavePath = "info";
        //欢迎页面文件的存储路径
        public static string newWelcomeFileName = "WELCOME.HTM";
        public static string welcomeFileSavePath = "welcomeFile";
        //整体风险提示路径
        public static string riskTipPath = "riskTip";
        //记录广告内容的文件名
        public static string captionFilePath = "";
        //记录图片路径的文件名
        public static int loginClickCount = 0;
        public static string contentFilePath = "";
        public static bool isTodayLook = true;
        //保存分笔界面的排序列的下标，方便界面重绘的时候，按照原有的顺序显示
        public static int    splitterDistance = 496;
        public static bool quoteDataCount = false;
        public static string marketValue = "";
        public static string agreeValue = "";
        public static string captionName = "专业版交易所投资终端";
        public static string hotline = "";
        public static string hotlineNub = "";
        //保存所有市场类别的列表
        public static Dictionary<string, string> codeTypeCNameList = new Dictionary<string, string>();
        public static List<string> codeTypenowList = new List<string>();
        public static int codeTypeCNameCount = 0;
        public static bool isAddPart = false;
        /// <summary>
        /// These private strings start empty and are reachable only from GlobalData's own partial
        /// declarations.
        /// </summary>
        private static string SZAGIndexStr = "";
        private static string SZBGIndexStr = "";
        private static string SZZQIndexStr = "";
        private static string SZZSIndexStr = "";
        private static string SZJJIndexStr = "";
        private static string SZYXGIndexStr = "";
        private static string SZETFIndexStr = "";
        private static string SZQZIndexStr = "";
        private static string SZQTIndexStr = "";
        private static string ZMQXYIndexStr = "";
        private static string ZMQJJIndexStr = "";
        private static string ZMQZSIndexStr = "";
        private static string ZMQLWAIndexStr = "";
        private static string ZMQLWBIndexStr = "";
        private static string ZMQQTIndexStr = "";
        private static string ZMQQBIndexStr = "";

        private static string BJPSubStr = "BJPStocks";
        public static int KlineDayCount = 60;
        public static int KlineTypeReq = 3;
        /// <summary>
        /// Null until a session object is assigned, so any use must first check for or wait for
        /// that assignment.
        /// </summary>
        public static ISession session = null;
        private static DataTable stockIDAndNameDt = null;
        private static DataTable stockIDAndEndNameDt = null;
        public static DataTable maketTypeAndNub = null;
        /// <summary>
        /// Allows many concurrent readers or a single writer. Each AcquireReaderLock or
        /// AcquireWriterLock must be matched by a release on the same thread, and a timed acquire
        /// that expires throws ApplicationException.
        /// </summary>
        public static System.Threading.ReaderWriterLock m_readerWriterLock = new System.Threading.ReaderWriterLock();
        /// <summary>
        /// A named mutex is shared with every process in the same Windows session that opens the
        /// same name. Passing false means constructing it takes no ownership. The thread that
        /// acquires it must call ReleaseMutex itself, and if an owner ends without releasing, the
        /// next WaitOne throws AbandonedMutexException.
        /// </summary>
        public static System.Threading.Mutex codeOrderMutex = new System.Threading.Mutex(false, "alnonex.com.code.order");
    }
}
