/*
 * Builds and loads the trade and quote add-in view, and keeps its index bar and time-based
 * subscriptions fresh. OnLoad runs OnLoadPart on the UI thread. OnLoadPart bumps a global load
 * counter. While that counter is at most 1, it attaches handlers to answer, SDK-callback,
 * index-subscription, menu and quote-panel events, then starts the startup timers and data loads.
 * On later calls it loads the column layout and trade panel when an account is set, or switches to
 * the trade button when not. startSubTime then re-subscribes codes on a one-second tick.
 * AsynIndex_SendSuccess picks the composite index out of each quote batch and repaints the
 * status-strip labels through the thread pool and BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Media;
using System.Threading;

using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Communication;
using Alnonex.Framework.MVP;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.Quote;
using Alnonex.Framework.IoC;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;

using AddIns_Global_View;
using Microsoft.VisualBasic.PowerPacks;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// aView类型是一个自定义类型的示例，该类型实现了AddIns.IAddInPart接口或从AddInPart基类派生。
    /// </summary>
    public partial class aView : AddInPartBase
    {
        #region 属性

        /// <summary>
        /// 获取或设置插件容器接口
        /// </summary>
        [Dependency]
        [Browsable(false)]
        [Description("获取或设置插件容器接口")]
        public IAddInContainer AddInContainer
        {
            // Filled by the IoC container through [Dependency]. startSubTime and
            // AsynIndex_SendSuccess read the backing field and skip their work while it is null.
            get { return this.addInContainer; }
            set { this.addInContainer = value; }
        }

        /// <summary>
        /// 依赖注入
        /// </summary>
        [Dependency]
        public ICommunication Communication
        {
            // Write-only injection point: there is no getter, so code in this class reads the
            // backing field directly.
            set { this.communication = value; }
        }

        //定义事件
        public event EventHandler textSendCodeToQuote;//定义输入框发送股票代码

        /// <summary>
        /// These private events have no public add/remove, so only code inside aView can attach to
        /// or raise them.
        /// </summary>
        private event EventHandler tradeSuccess;//要交易的事件
        private event EventHandler quoteSuccess;//定义行情的事件
        private event EventHandler allStockInfoSuccess;//数据库全部股票信息初始化
        private event EventHandler initAllStockInfoSuccess;//数据库全部股票信息初始化
        private event EventHandler changeInfoSuc;//显示debug信息事件

        /// <summary>
        /// Public events, unlike the private ones above, can be subscribed by the host.
        /// </summary>
        public event EventHandler closeFormSuccess;//关闭BJP系统
        public event EventHandler adressSuccess;//下单回调通知前端

        public event EventHandler matchInfoSuc;//定义买入匹配框输出事件
        public event EventHandler matchInfoSellSuc;//定义卖出匹配框输出事件
        private bool isResh = false;//是否可以第二次刷新盈亏和保证金

        private string bankStatus = "1";//显示内外行情1表示内外行情都显示
        private string am_open = "";
        private string am_close = "";
        private string pm_open = "";
        private string pm_close = "";

        private string connectStatusStr = "";
        /// <summary>
        /// Starts at decimal.MaxValue, so any real height compares smaller than the initial value.
        /// </summary>
        private decimal aViewHeightMin = decimal.MaxValue;
        private int minAViewCount = 0;

        private string accountID = "";    //录入账号
        private string accountPhone = "";     //手机号
        /// <summary>
        /// Starts at decimal.MaxValue rather than 0, so a zero fund is distinguishable from the
        /// unset state.
        /// </summary>
        private decimal accountFund = decimal.MaxValue;      //资金账号

        private object detail_lock = new object();//刷新数据池锁

        private int subTimeB = 10;  //订阅等分

        private string tradeIndexStatus = "";
        private string tradeStatus = "";

        private int aViewSizeChangeCount = 0;//窗体大小改变计数

        private bool isQuoteToTradeCode = false;//是否把行情代码同步到交易界面

        /// <summary>
        /// Both gather flags use 0 to keep paging further requests and 1 to stop, as the comments
        /// on each describe.
        /// </summary>
        private int gatherFlagOrder = 0;//委托查询是否继续下面请求 【0表示往下面请求，1表示不在往下请求】
        private int gatherFlagDeal = 0;//成交查询是否继续下面请求 【0表示往下面请求，1表示不在往下请求】
        private object T2_lock = new object();//T2数据池锁

        /// <summary>
        /// 功能查询时锁
        /// </summary>
        private object query_lock = new object();

        /// <summary>
        /// //历史委托时等待事件
        /// </summary>
        private AutoResetEvent historyOrderEvent = new AutoResetEvent(false);
        /// <summary>
        /// //历史成交时等待事件
        /// </summary>
        private AutoResetEvent historyDealEvent = new AutoResetEvent(false);

        /// <summary>
        /// Each AutoResetEvent is created unsignaled, so a WaitOne blocks until Set is called.
        /// After releasing one waiter it resets by itself, so each Set answers exactly one wait.
        /// </summary>
        private AutoResetEvent isSellReturnEvent = new AutoResetEvent(false);
        private AutoResetEvent isBuyReturnEvent = new AutoResetEvent(false);

        private AutoResetEvent isQuickSellReturnEvent = new AutoResetEvent(false);//快速卖出委托返回与否
        private AutoResetEvent isQuickBuyReturnEvent = new AutoResetEvent(false);//快速买入委托返回与否

        private AutoResetEvent isBuyHoldReturnEvent = new AutoResetEvent(false);
        private AutoResetEvent isSellHoldReturnEvent = new AutoResetEvent(false);
        private AutoResetEvent isHoldReturnEvent = new AutoResetEvent(false);
        private AutoResetEvent isCancleReturnEvent = new AutoResetEvent(false);
        private AutoResetEvent isOrderReturnEvent = new AutoResetEvent(false);
        private AutoResetEvent isDealReturnEvent = new AutoResetEvent(false);
        private AutoResetEvent isAllReturnEvent = new AutoResetEvent(false);
        private AutoResetEvent tokenGetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Order lists hold strings, while the hold and preorder lists below hold int values
        /// grouped by display colour.
        /// </summary>
        private List<string> yuMaiOrder = new List<string>();//预买记录――买入预买
        private List<string> cancleOrder = new List<string>();//预买（撤单掉）――买卖

        private object refresh_lock = new object();
        private List<int> holdDataGreen = new List<int>();
        private List<int> holdDataWhite = new List<int>();
        private List<int> holdDataRed = new List<int>();
        private List<int> yuMaiDataGreen = new List<int>();
        private List<int> yuMaiDataRed = new List<int>();


        private int oldAccountCount = 0;//资金容器加载count
        private int newAccountCount = 0;//资金容器加载count

        /// <summary>
        /// Filled by loadLayoutFromFile; lookups through findGroupByName only see groups after that
        /// load has run.
        /// </summary>
        private MyColumnLayout xmlLayoutInfo = new MyColumnLayout();//布局配置文件信息

        private decimal shenGouProductPrice;//申购的时候获取的发行规格用于预估所需资金
        private decimal shenGouProductAmount = 0;//申购的时候获取的单账户最高申购数量

        //右键设置那边的对应的deal信息和memory结构
        private bool buyPanelGrid = false;
        /// <summary>
        /// One flag per grid in the right-click settings menu. All start false.
        /// </summary>
        private bool sellPanelGrid = false;
        private bool buyAndSellPanelGrid = false;
        private bool buyMaiPanelGrid = false;
        private bool sellMaiPanelGrid = false;
        private bool canclePanelGrid = false;
        private bool assertPanelGrid = false;
        private bool holdPanelGrid = false;
        private bool orderPanelGrid = false;
        private bool dealPanelGrid = false;
        private bool historyOrderPanelGrid = false;
        private bool historyDealPanelGrid = false;
        private bool shenGouPanelGrid = false;
        private bool shenGouQueryPanelGrid = false;
        private bool VotePanelGrid = false;
        private bool VoteCanclePanelGrid = false;
        private bool zhongQianPanelGrid = false;
        private bool jiaoGePanelGrid = false;
        private bool DeliveryPanelGrid = false;
        private bool InPanelGrid = false;
        private bool OutPanelGrid = false;
        private bool InHKPanelGrid = false;
        private bool OutHKPanelGrid = false;
        private bool appPanelGrid = false;
        private bool productInfoPanelGrid = false;
        private bool quitInfoPanelGrid = false;//退市整理期间出信息
        private bool quitOprInfoPanelGrid = false;//退市整理期间出操作
        private bool quitInfoQYPanelGrid = false;//退市整理期间出信息
        private bool quitOprInfoQYPanelGrid = false;//退市整理期间出操作
        private bool ChongBiPanelGrid = false;//冲币
        private bool ChongBiRecordPanelGrid = false;//冲币记录

        private List<object[]> lastRow = new List<object[]>();
        private List<object[]> lastFreshRow = new List<object[]>();

        private string southOrNorth = "south";
        private Queue<AddIns_Global_View.QuoteData> queue = new Queue<AddIns_Global_View.QuoteData>();

        private int payMentFlag = 0;//打包邮付标志

        /// <summary>
        /// Added to overall sizes to adapt layouts between the two fonts named in the comment.
        /// </summary>
        private int offset = 0;//偏移量，用户在设置处对于整体大小的偏移量，主要是用于微软雅黑和宋体的适配问题
        private bool isInitBuyAmount = true;
        private string lastStockCode = "";//上个证券代码，主要用来判断切换代码
        private string panelFlag = "BJP";//用来标识传入panel的flag
        private string buyOrSell = "";//用来标识当前的操作数类型，buy表示买入，sell表示卖出

        private string buyOrSellFocus = "buy";//默认buy
        private int freshDGVCount = 0;//dgv持仓滚动时做库存记录

        /// <summary>
        /// These counters are advanced by the startSubTime tick; both are reset to 0 whenever their
        /// mode is inactive or a subscription fires.
        /// </summary>
        int loginOnLine = 0;//登陆后上线计数
        int subTimeline = 0;//切换证券8秒内订阅分时计数
        int subTimelineBJP = 0;//切换证券15号内订阅BJP个数，copy于8秒内订阅分时计数

        private bool isHaveQuickTrade = false;//是否有买入栏密码
        private string quickTradeSaveStr = "";//获取token名称时快速买入的缓存数据

        private bool isLock = false;//买入股数或者卖出股数是否已经输入第二次
        private bool isQuickTradeBuyKey = false;//是否为键盘快捷键买入，true为是
        private bool isQuickTradeSellKey = false;//是否为键盘快捷键卖出，true为是
        private bool isQuickTradeBuy = false;//履约担保标识

        private bool isClickTradeClose = false;

        private string lastLeftButtonId = "";//获取历史交易，历史盈亏左侧按钮选中
        private bool isGetMoneyType = false;//是否已获取订阅股票币种

        private List<string> moneyTypeList = null;//一次性获取订阅股票币种

        private bool isClickBigWrite = false;//键盘大写字母锁, true为锁定状态
        private bool isClickShift = false;//Shift键是否按下

        private string index = "";//默认行情发过来的ign=“”，如果发过来的不是“”【对应客户端2.50打包指数功能，2.38版本与之一样有错误，指数显示异常暂时先恢复2.33先发版】
        private int indexCount = 0;//查询指数次数记录，如果发过来的不是“”，这一参数就不为0，如果为0则停止查询

        private Color defoutCor = Color.FromArgb(230, 237, 247);

        #region 2.05（更改的数据）
        /// <summary>
        /// 菜单栏集合
        /// </summary>
        private List<NavBarGroup> xPanderPanelList = null;
        /// <summary>
        /// 菜单栏
        /// </summary>
        private NavBarItem navBarItem = null;
        #endregion
        #endregion
        /// <summary>
        /// History About Back List
        /// </summary>
        private List<HistoryBack> historyBackList = new List<HistoryBack>();

        /// <summary>
        /// Created here directly, without [Dependency], so the container does not supply this
        /// service.
        /// </summary>
        private IPopupService popupService = new WinPopupService();//弹框服务

        public Dictionary<string, DateTime> functionTime = new Dictionary<string, DateTime>();//统计功能使用时间

        /// <summary>
        /// Serializes AsynIndex_SendSuccess so two index batches are not processed at once.
        /// </summary>
        private object refresh_lock_Index = new object();
        private bool isEntrustReturn = false;
        private bool isEntrustReturnSell = false;
        private int _clickCount = 0;
        private DateTime _preClick = DateTime.Now;
        public Color boardColor = Color.FromArgb(221, 221, 222);
        private IContainer components = null;
        private int panelFourFlag = 0;
        private bool isPriceReturn = true;
        public string reCode = "";
        public decimal rePrice = 0;
        public string listingDirection = "";
        private string delistStockCode = "";
        private string delistPrice = "";

        #region 加载的时候对空进行处理
        /// <summary>
        /// InitializeComponent must run first, because hsPanel1 and hsPanel2 are created by it. The
        /// view then starts on the first panel with the second one hidden.
        /// </summary>
        public aView()
        {
            InitializeComponent();
            hsPanel1.Visible = true;
            hsPanel2.Visible = false;
        }
        #endregion
        /// <summary>
        /// OnLoadPart包装
        /// </summary>
        /// <param name="e"></param>
        ///      
        protected override void OnLoad(EventArgs e)
        {
            // Once a handle exists, the load is marshalled to the UI thread. Without a handle, or
            // in the designer, Invoke is unavailable and the load runs on the calling thread.
            if (this.IsHandleCreated && !this.DesignMode)
            {
                // Invoke is synchronous: the caller waits until OnLoadPart has finished on the UI
                // thread.
                this.Invoke(new MethodInvoker(() =>
                    {
                        OnLoadPart(e);
                    }));
            }
            else
            {
                OnLoadPart(e);
            }
        }
        /// <summary>
        /// DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
        /// </summary>
        /// <param name="e"></param>
        private void OnLoadPart(EventArgs e)
        {
            // Set before any grid work in this load. This turns off DevExpress's detection of
            // data-controller access from other threads, which the worker-thread paths in this
            // class would otherwise trigger.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

            // Only overwrites T2 when the global instance exists; otherwise the current value is
            // kept.
            if (GlobalData.T2 != null)
            {
                this.T2 = GlobalData.T2;
            }

            // Runs before the branch below, so trade handlers are attached on both the first and
            // the later loads.
            initTradeDelegate();//交易面板按钮（多账户登录等）登录前也要能响应
            // Pre-increment: the counter is raised before the comparison, so every call advances
            // it. Only calls where the new value is at most 1 take the full setup branch.
            if ((++GlobalData.aViewInitCount) <= 1)
            {
                // Captions are initialized only on this setup branch.
                this.ucMenu1.initTopCaption();
                addFormCaption();

                //委托成交查询返回需要做特殊处理
                AnswerProcess.AnswerDirctionListTrade -= new Action<List<TickDirection>, string>(AsynDirction_Success);
                // Every subscription in this method removes the same handler before adding it.
                // Removing a delegate that is not attached does nothing, so each handler stays
                // attached once even if this code runs again.
                AnswerProcess.AnswerDirctionListTrade += new Action<List<TickDirection>, string>(AsynDirction_Success);

                //报价发送后的返回信息
                AnswerProcess.tradeQuoteSuccess -= new EventHandler(this.trade_SendSuccess);
                // Separate handlers receive plain quote answers and five-level quote answers.
                AnswerProcess.tradeQuoteSuccess += new EventHandler(this.trade_SendSuccess);
                AnswerProcess.tradeQuoteFiveSuccess -= new EventHandler(this.tradeFiveQuote_SendSuccess);
                AnswerProcess.tradeQuoteFiveSuccess += new EventHandler(this.tradeFiveQuote_SendSuccess);

                //连接状态改变
                SdkCallback.ConnectStatusChange -= new EventHandler(this.ConnectStatusChange_SendSuccess);
                // Connection-state changes and quote re-initialization come from the SDK callback,
                // not from AnswerProcess.
                SdkCallback.ConnectStatusChange += new EventHandler(this.ConnectStatusChange_SendSuccess);

                //重初始化行情服务器信息
                SdkCallback.reInitQuoteInfo -= new EventHandler(this.ReInitQuoteInfo_SendSuccess);
                SdkCallback.reInitQuoteInfo += new EventHandler(this.ReInitQuoteInfo_SendSuccess);

                SdkCallback.ConnectInitQuote -= new EventHandler(this.ConnectInitQuote_SendSuccess);
                SdkCallback.ConnectInitQuote += new EventHandler(this.ConnectInitQuote_SendSuccess);

                Subscribe.CallIndex -= new Action<List<AddIns_Global_View.QuoteData>>(AsynIndex_SendSuccess);
                // Index batches from Subscribe go to AsynIndex_SendSuccess, which fills the bottom
                // index labels.
                Subscribe.CallIndex += new Action<List<AddIns_Global_View.QuoteData>>(AsynIndex_SendSuccess);

                //锁定状态下行情部分为真正连接成功
                if (GlobalData.isQuoteConnect)
                {
                    // The whole menu and quote-panel wiring below, including dragging the main
                    // form, exists only while the quote connection is up.
                    this.ucMenu1.titlePanleDragDown -= new TitlePanleDragDown(dragMainForm);
                    this.ucMenu1.titlePanleDragDown += new TitlePanleDragDown(dragMainForm);

                    this.ucMenu1.btnGuanWangClickEvent -= new EventHandler(this.btnGuanWang_Click);
                    this.ucMenu1.btnGuanWangClickEvent += new EventHandler(this.btnGuanWang_Click);

                    this.ucMenu1.btnGongGaoClickEvent -= new EventHandler(this.btnGongGao_Click);
                    this.ucMenu1.btnGongGaoClickEvent += new EventHandler(this.btnGongGao_Click);

                    //top panel栏目对应点击的效果
                    this.ucMenu1.btnQuoteClickEvent -= new EventHandler(this.btnQuote_Click_1);
                    this.ucMenu1.btnQuoteClickEvent += new EventHandler(this.btnQuote_Click_1);

                    this.ucMenu1.btnTradeClickEvent -= new EventHandler(this.btnTrade_Click_1);
                    this.ucMenu1.btnTradeClickEvent += new EventHandler(this.btnTrade_Click_1);

                    this.ucMenu1.hsPictureBoxSetClickEvent -= new EventHandler(this.hsPictureBoxSet_Click);
                    this.ucMenu1.hsPictureBoxSetClickEvent += new EventHandler(this.hsPictureBoxSet_Click);

                    this.ucMenu1.hsPictureBoxAboutClickEvent -= new EventHandler(this.hsPictureBoxAbout_Click);
                    this.ucMenu1.hsPictureBoxAboutClickEvent += new EventHandler(this.hsPictureBoxAbout_Click);

                    this.ucMenu1.btnTopMinClickEvent -= new EventHandler(this.btnTopMin_Click);
                    this.ucMenu1.btnTopMinClickEvent += new EventHandler(this.btnTopMin_Click);

                    this.ucMenu1.btnTopFullClickEvent -= new EventHandler(this.btnTopFull_Click);
                    this.ucMenu1.btnTopFullClickEvent += new EventHandler(this.btnTopFull_Click);

                    this.ucMenu1.btnTopFullMouseHoverEvent -= new EventHandler(this.btnTopFull_MouseHover);
                    this.ucMenu1.btnTopFullMouseHoverEvent += new EventHandler(this.btnTopFull_MouseHover);

                    this.ucMenu1.btnTopFullMouseLeaveEvent -= new EventHandler(this.btnTopFull_MouseLeave);
                    this.ucMenu1.btnTopFullMouseLeaveEvent += new EventHandler(this.btnTopFull_MouseLeave);

                    this.ucMenu1.btnTopCloseClickEvent -= new EventHandler(this.btnTopClose_Click);
                    this.ucMenu1.btnTopCloseClickEvent += new EventHandler(this.btnTopClose_Click);

                    //当成功返回的时候判断是否需要跳转到个人中心
                    this.ucMenu1.hsPictureBoxBackClickEvent -= new EventHandler(this.hsPictureBoxBack_Click);
                    this.ucMenu1.hsPictureBoxBackClickEvent += new EventHandler(this.hsPictureBoxBack_Click);

                    //行情界面行情判断
                    this.ucMenu1.hsPictureBoxBUYClickEvent -= new EventHandler(this.hsPictureBoxBUY_Click);
                    this.ucMenu1.hsPictureBoxBUYClickEvent += new EventHandler(this.hsPictureBoxBUY_Click);
                    this.ucMenu1.hsPictureBoxSELLClickEvent -= new EventHandler(this.hsPictureBoxSELL_Click);
                    this.ucMenu1.hsPictureBoxSELLClickEvent += new EventHandler(this.hsPictureBoxSELL_Click);
                    this.ucMenu1.hsPictureBoxBJPClickEvent -= new EventHandler(this.hsPictureBoxBJP_Click);
                    this.ucMenu1.hsPictureBoxBJPClickEvent += new EventHandler(this.hsPictureBoxBJP_Click);
                    this.ucMenu1.hsPictureBoxFenBiClickEvent -= new EventHandler(this.hsPictureBoxFenBi_Click);
                    this.ucMenu1.hsPictureBoxFenBiClickEvent += new EventHandler(this.hsPictureBoxFenBi_Click);
                    this.ucMenu1.hsPictureBoxKLineClickEvent -= new EventHandler(this.hsPictureBoxKLine_Click);
                    this.ucMenu1.hsPictureBoxKLineClickEvent += new EventHandler(this.hsPictureBoxKLine_Click);
                    this.ucMenu1.hsPictureBoxInfoClickEvent -= new EventHandler(this.hsPictureBoxInfo_Click);
                    this.ucMenu1.hsPictureBoxInfoClickEvent += new EventHandler(this.hsPictureBoxInfo_Click);
                    this.ucMenu1.hsPictureBoxTimeClickEvent -= new EventHandler(this.hsPictureBoxTime_Click);
                    this.ucMenu1.hsPictureBoxTimeClickEvent += new EventHandler(this.hsPictureBoxTime_Click);

                    //行情栏提示信息
                    this.ucMenu1.lbzixun_MouseDownrEvent -= new MouseEventHandler(lbzixun_MouseDown);
                    this.ucMenu1.lbzixun_MouseDownrEvent += new MouseEventHandler(lbzixun_MouseDown);
                    this.ucMenu1.lbzixun_MouseHoverEvent -= new EventHandler(lbzixun_MouseHover);
                    this.ucMenu1.lbzixun_MouseHoverEvent += new EventHandler(lbzixun_MouseHover);
                    this.ucMenu1.lbzixun_MouseLeaveEvent -= new EventHandler(lbzixun_MouseLeave);
                    this.ucMenu1.lbzixun_MouseLeaveEvent += new EventHandler(lbzixun_MouseLeave);

                    // Right-click, double-click and single-click on a stock each raise a separate
                    // event from the quote controls.
                    quotePanel1.SendSuccess -= new EventHandler(RightBtnDown_SendSuccess);
                    quotePanel1.SendSuccess += new EventHandler(RightBtnDown_SendSuccess);//右键代码
                    ucQuoteEx1.stockDoubleClickSuccess -= new EventHandler(stockDoubleClick_SendSuccess);
                    ucQuoteEx1.stockDoubleClickSuccess += new EventHandler(stockDoubleClick_SendSuccess);//双击代码
                    ucQuoteEx1.stockSingleClickSuccess -= new EventHandler(stockSingleClick_SendSuccess);
                    ucQuoteEx1.stockSingleClickSuccess += new EventHandler(stockSingleClick_SendSuccess);//单击代码
                    // Both the BJP panel and the time panel report code changes to the same
                    // quote_codeChange handler.
                    quotePanel1.quoteCodeChangeBJP -= new EventHandler(quote_codeChange);
                    quotePanel1.quoteCodeChangeBJP += new EventHandler(quote_codeChange);//BJP代码切换

                    quotePanel1.QuoteSetOnClick -= new EventHandler(this.QuoteSetOnclick);
                    quotePanel1.QuoteSetOnClick += new EventHandler(this.QuoteSetOnclick);

                    ucQuoteEx1.quoteCodeChangeTime -= new EventHandler(quote_codeChange);
                    ucQuoteEx1.quoteCodeChangeTime += new EventHandler(quote_codeChange);//Time代码切换
                    // Key presses inside the quote control are forwarded to view_KeyDown, so
                    // shortcuts reach the view from there.
                    ucQuoteEx1.SendQuickKeyUc -= new KeyEventHandler(this.view_KeyDown);
                    ucQuoteEx1.SendQuickKeyUc += new KeyEventHandler(this.view_KeyDown);
                    ucQuoteEx1.SendQuickKeyUcClose -= new EventHandler(this.info_close);
                    ucQuoteEx1.SendQuickKeyUcClose += new EventHandler(this.info_close);
                    ucQuoteEx1.stockInfoPanel.SendSuccess -= new EventHandler(this.Click_SendSuccess);
                    ucQuoteEx1.stockInfoPanel.SendSuccess += new EventHandler(this.Click_SendSuccess);
                    // Both quote controls share the global H5 instance when one exists; if none
                    // exists they keep whatever they already had.
                    if (GlobalData.H5 != null)
                    {
                        quotePanel1.H5 = GlobalData.H5;
                        ucQuoteEx1.H5 = GlobalData.H5;
                    }
                    //显示个股信息栏
                    if (GlobalData.stockInfoWidth != 0)
                    {
                        // A stored width of 0 leaves the designer splitter distance unchanged.
                        ucQuoteEx1.hsSplitContainer1.SplitterDistance = GlobalData.stockInfoWidth;
                    }
                    // The async quote request is sent before quotePanel1 loads its data.
                    sendAsynQuoteRequest();
                    quotePanel1.LoadQuoteData();
                }
                else
                {
                    // Without a quote connection, hsPanel3 is removed from the split container
                    // instead of being wired.
                    this.hsSplitContainer2.Panel1.Controls.Remove(this.hsPanel3);
                }

                // The remaining setup runs whether or not quotes are connected. It covers the
                // welcome screen, picture boxes, clock, quote timer, stock list, shortcut
                // dictionary, hold table and index query.
                setGuanWangBtn();

                otherThreadShowWel();
                setPicBoxInit();
                setSysTime();
                startQuoteTimer();
                initAllStockInfo();
                //快捷键字典（左侧菜单与顶部按钮的快捷键文字）
                if (!AddIns_Global_View.tradeBizUnity.getTradeKuaiJieXML()) AddIns_Global_View.tradeBizUnity.initDicTradeKuaiJie();
                dealHoldTable();

                quoteIndex();//加载指数
                
            }
            else
            {
                // A non-empty account selects the full trade setup; with no account, only the
                // trade button state is set.
                if (GlobalData.account != "")
                {
                    string configIni = Application.StartupPath;
                    // The layout file is taken from the Resources folder under the application's
                    // startup directory.
                    string strColumnLayoutFileName = configIni + @"//Resources//ColumnLayout.xml";
                    loadLayoutFromFile(strColumnLayoutFileName);

                    //初始化主题
                    initImage();
                    //初始化信托事件
                    initTradeDelegate();
                    // initTradeDelegate has already run again on the line above, so the trade
                    // panel is initialized after its handlers are attached.
                    initTrade();
                    // The login-account combo box is bound to the table of logged-in accounts.
                    ucTrade1.CmbManyLoginAccount.DataSource = tradeBizUnity.getLoginAccountDT();
                    ////设置交易显示界面
                    string xmlLayoutGroupName = "619008";
                    string gridName = "dgvHoldAmount";
                    // Depends on the layout loaded above. The hold grid's column layout is looked
                    // up by group name and grid name, then applied to the buy view's hold grid.
                    MyGrid gridXmlInfo = xmlLayoutInfo.findGroupByName(xmlLayoutGroupName).findGridByName(gridName);
                    CommonFunction.addLayoutToView(ucTrade1.dgvHoldViewBuy, gridXmlInfo);
                }
                else
                {
                    //交易关闭行情
                    setTradeBtn();
                }
                //开始订阅分时数据

                if (GlobalData.BJPSubscribeTime != 0)
                {
                    // A configured period of 0 disables the timed subscription timer entirely.
                    startSubTime();
                }

            }
        }
        /// <summary>
        /// 开始8秒钟订阅分时时间
        /// </summary>
        private void startSubTime()//开启订阅计时器
        {
            // Fires every second. Each tick advances or resets one counter, depending on which
            // quote view is shown.
            lockTimer.Enabled = true;//
            lockTimer.Interval = 1000;//每隔一秒触发
            // Each call to startSubTime attaches this lambda to lockTimer's Tick event.
            lockTimer.Tick += new EventHandler((object sender, EventArgs e) =>
            {
                // Value 1 selects the timeline path and 0 the BJP path. Any other value resets
                // both counters.
                if (GlobalData.TimeKLineQuoteVisible == 1)//显示分时，需要订阅
                {
                    // Example with a period of 8: the counter climbs 0..8, subscribes on the tick
                    // where it equals 8, then resets. That is one subscription every 9 ticks.
                    if (subTimeline >= GlobalData.BJPSubscribeTime) //大于等于设置时长则刷新
                    {
                        // While the container is null the counter is neither reset nor raised, so
                        // the check repeats on every tick.
                        if (addInContainer != null)
                        {
                            // The container must be a Form; otherwise this cast throws.
                            Form frm = (Form)addInContainer;
                            // A minimized window skips the subscription, but the counter still
                            // resets, so the next try waits a full period.
                            if (frm.WindowState != FormWindowState.Minimized)
                            {
                                List<string> listAllStock = new List<string>();
                                // Only the single current timeline stock is subscribed.
                                listAllStock.Add(GlobalData.Sbtimelinestock);
                                GlobalData.subscribeCodes(listAllStock);
                            }
                            subTimeline = 0;//归0
                        }
                    }
                    else
                    {
                        subTimeline++;
                    }
                }
                else
                {
                    subTimeline = 0;
                }
                if (GlobalData.TimeKLineQuoteVisible == 0)//BJP状态下才订阅
                {
                    // The BJP path uses half the period: with 8, it fires when the counter reaches
                    // 4, which is one subscription every 5 ticks.
                    if (subTimelineBJP >= GlobalData.BJPSubscribeTime / 2)
                    {
                        if (addInContainer != null)
                        {
                            Form frm = (Form)addInContainer;
                            if (frm.WindowState != FormWindowState.Minimized)
                            {
                                // The code list is fetched for the configured period and
                                // subscribed only when it is non-empty.
                                List<string> listAllStock = tradeBizUnity.getSubCodeS(GlobalData.BJPSubscribeTime);
                                if (listAllStock != null && listAllStock.Count > 0)
                                {
                                    GlobalData.subscribeCodesBJP(listAllStock);
                                }
                            }
                            subTimelineBJP = 0;//归0
                        }
                    }
                    else
                    {
                        subTimelineBJP++;
                    }
                }
                else
                {
                    subTimelineBJP = 0;
                }
            });
        }
        /// <summary>
        /// 将传入decimal数据转换成为string,为零时返回“—”
        /// </summary>
        /// <param name="de"></param>
        /// <returns></returns>
        private string showIndexZero(decimal de)
        {
            // Zero prints as a dash instead of "0". Any other value uses decimal ToString, so
            // 3012.50 prints as 3012.50 with the current culture's separator.
            if (de == 0) return "—";
            else return de.ToString();
        }

        #region 指数数据返回
        /// <summary>
        /// 指数数据返回
        /// </summary>
        /// <param name="sender"></param>
        private void AsynIndex_SendSuccess(List<AddIns_Global_View.QuoteData> sender)
        {
            // Index updates run only when GlobalData.ShowIndex is empty; any other value skips the
            // whole batch.
            if (GlobalData.ShowIndex != "") return;
            lock (refresh_lock_Index)
            {
                List<AddIns_Global_View.QuoteData> dt = new List<AddIns_Global_View.QuoteData>();
                AddIns_Global_View.QuoteData quote = new AddIns_Global_View.QuoteData();

                // Works on the result of tradeBizUnity.Clone, and returns early when that result
                // is null.
                dt = AddIns_Global_View.tradeBizUnity.Clone<List<AddIns_Global_View.QuoteData>>(sender);
                if (dt == null) return;
                // Every entry whose StockID equals the composite index code is processed. Other
                // entries are ignored.
                for (int i = 0; i < dt.Count; i++)
                {
                    // 如果报价中包含陆股通沪深港通的指数证券代码,则取陆股通中的指数数据
                    if (dt[i].StockID == GlobalData.indexZHCode) //陆股通沪深港通指数证券
                    {
                        quote = dt[i];
                        // codeType is a dotted string whose last segment names the type. For
                        // "A.B.INDEX" the substring after the last dot is "INDEX". Without a dot,
                        // LastIndexOf gives -1, +1 gives 0, and the whole string is compared.
                        string codeType = GlobalData.getCodeType(GlobalData.indexZHCode);
                        if (codeType != "")
                        {
                            string strType = codeType.Substring(codeType.LastIndexOf(".") + 1);
                            if (strType.Equals("INDEX")) // 如果是指数
                            {
                                // Without a live handle, no work is queued, because BeginInvoke
                                // needs one.
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    // The update is queued to the pool and applied at once, also
                                    // while the host window is minimized, so no pool thread waits
                                    // for a restore and the restored window shows the last batch.
                                    ThreadPool.QueueUserWorkItem(o =>
                                    {
                                        // Checked again on the pool thread, because the container
                                        // or handle can change between queuing and running.
                                        if (addInContainer == null) return;
                                        if (this.IsHandleCreated && !this.IsDisposed)
                                        {
                                            // BeginInvoke posts the label update to the UI thread
                                            // and returns at once. The pool thread does not wait
                                            // for it.
                                            this.BeginInvoke(new Action(() =>
                                                {
                                                    // Rechecked on the UI thread, because the view may
                                                    // be disposed after the post and before it runs.
                                                    if (this.IsHandleCreated && !this.IsDisposed)
                                                    {
                                                        // The index previous close is published to
                                                        // GlobalData before the labels are repainted.
                                                        GlobalData.indexPreclose = quote.preClose;
                                                        tradeIndexStatus = quote.tradeStatus;

                                                        // All index labels are made visible each time,
                                                        // whatever they showed before.
                                                        toolStripLabelnull.Visible = true;
                                                        toolStripLabelge1.Visible = true;
                                                        toolStripLabelge2.Visible = true;
                                                        toolStripIndexpre.Visible = true;
                                                        toolStripIndexup.Visible = true;
                                                        toolStripIndexup.Visible = true;
                                                        toolStripIndexAll.Visible = true;
                                                        toolStripLabelAmount.Visible = true;
                                                        toolStripLabelBalance.Visible = true;

                                                        // Turnover 0 shows a dash; otherwise the value goes
                                                        // through dealBalance and gets the 元 suffix.
                                                        if (quote.turnover == 0)
                                                        {
                                                            toolStripLabelAmount.Text = "—";
                                                        }
                                                        else
                                                        {
                                                            toolStripLabelAmount.Text = dealBalance(quote.turnover + "") + "元";
                                                        }
                                                        // Volume is scaled by size. 0 shows a dash and 50000
                                                        // shows 50000. 2500000 becomes 2500000/10^4 = 250
                                                        // and shows 250万, and 350000000 becomes
                                                        // 350000000/10^8 = 3.5 and shows 3.5亿.
                                                        // GlobalData.amountUnit is then appended in every
                                                        // case.
                                                        if (quote.vol < Convert.ToDecimal(Math.Pow(10, 5)))   //金额为10的5次方       
                                                            toolStripLabelBalance.Text = showIndexZero(quote.vol); //不足10万
                                                        else if (quote.vol < Convert.ToDecimal(Math.Pow(10, 8))) //金额为10的8次方  
                                                            toolStripLabelBalance.Text = System.Convert.ToString(quote.vol / Convert.ToDecimal(Math.Pow(10, 4))) + "万"; //大于1万小于1亿
                                                        else
                                                            toolStripLabelBalance.Text = System.Convert.ToString(quote.vol / Convert.ToDecimal(Math.Pow(10, 8))) + "亿";
                                                        //添加沪深港通 金额的单位为港币
                                                        toolStripLabelBalance.Text = toolStripLabelBalance.Text + GlobalData.amountUnit;

                                                        // Amount, balance and index-name colours are fixed;
                                                        // only the price labels change colour with
                                                        // direction.
                                                        toolStripLabelAmount.ForeColor = Color.FromArgb(2, 226, 244);  //设置成交量和成交额的字体颜色 大于昨收
                                                        toolStripLabelBalance.ForeColor = Color.FromArgb(2, 226, 244);
                                                        toolStripLabelIndex.ForeColor = Color.FromArgb(254, 219, 78);  //设置指数名称字体颜色

                                                        // Direction is chosen against the previous close.
                                                        // With a preClose of 3000, 3012 is red and 3000 is
                                                        // white. A last of 0 is also white, because that
                                                        // branch is tested before the else. A nonzero 2990
                                                        // falls to green.
                                                        if (quote.last > quote.preClose) // 红
                                                        {
                                                            toolStripLabelIndex.Text = quote.StockName; //名称
                                                            // showIndexZero turns a zero last price into a dash.
                                                            toolStripIndexAll.Text = showIndexZero(quote.last); //最新价
                                                            // In every branch, a zero change or percent shows a
                                                            // dash. Nonzero values get the same ▲ prefix in all
                                                            // three branches, so direction is shown by colour
                                                            // only.
                                                            if (quote.chg == 0)
                                                            {
                                                                toolStripIndexup.Text = "—";
                                                            }
                                                            else
                                                            {
                                                                toolStripIndexup.Text = "▲ " + quote.chg; //涨跌
                                                            }
                                                            if (quote.chgPct == 0)
                                                            {
                                                                toolStripIndexpre.Text = "—";
                                                            }else
                                                            {
                                                                toolStripIndexpre.Text = "▲ " + quote.chgPct + "%"; //涨幅
                                                            }
                                                            toolStripIndexAll.ForeColor = Color.FromArgb(232, 54, 51); //设置字体颜色 红
                                                            toolStripIndexup.ForeColor = Color.FromArgb(232, 54, 51);  
                                                            toolStripIndexpre.ForeColor = Color.FromArgb(232, 54, 51);  
                                                            toolStripLabelnull.Visible = true;
                                                            toolStripLabelge1.Visible = true;
                                                            toolStripLabelge2.Visible = true;

                                                        }
                                                        else if (quote.last == quote.preClose || quote.last == 0)// 白
                                                        {
                                                            // The white branch clears background images on all
                                                            // five value labels. The green branch clears only
                                                            // amount and balance, and the red branch clears
                                                            // none.
                                                            toolStripIndexpre.BackgroundImage = null;
                                                            toolStripIndexAll.BackgroundImage = null;
                                                            toolStripIndexup.BackgroundImage = null;
                                                            toolStripLabelAmount.BackgroundImage = null;
                                                            toolStripLabelBalance.BackgroundImage = null;
                                                            toolStripLabelIndex.Text = quote.StockName;
                                                            toolStripIndexAll.Text = showIndexZero(quote.last); ;
                                                            if (quote.chg == 0)
                                                            {
                                                                toolStripIndexup.Text = "—";
                                                            }
                                                            else
                                                            {
                                                                toolStripIndexup.Text = "▲ " + quote.chg; 
                                                            }
                                                            if (quote.chgPct == 0)
                                                            {
                                                                toolStripIndexpre.Text = "—";
                                                            }else
                                                            {
                                                                toolStripIndexpre.Text = "▲ " + quote.chgPct + "%";
                                                            }
                                                            toolStripIndexAll.ForeColor = Color.FromArgb(222, 222, 222);
                                                            toolStripIndexup.ForeColor = Color.FromArgb(222, 222, 222);
                                                            toolStripIndexpre.ForeColor = Color.FromArgb(222, 222, 222);
                                                            toolStripLabelnull.Visible = true;
                                                            toolStripLabelge1.Visible = true;
                                                            toolStripLabelge2.Visible = true;
                                                        }
                                                        else // 绿
                                                        {

                                                            // Reached only when last is nonzero and below the
                                                            // previous close.
                                                            toolStripLabelAmount.BackgroundImage = null;
                                                            toolStripLabelBalance.BackgroundImage = null;
                                                            toolStripLabelIndex.Text = quote.StockName;
                                                            toolStripIndexAll.Text = showIndexZero(quote.last);
                                                            if (quote.chg == 0)
                                                            {
                                                                toolStripIndexup.Text = "—";
                                                            }
                                                            else
                                                            {
                                                                toolStripIndexup.Text = "▲ " + quote.chg; 
                                                            }
                                                            if (quote.chgPct == 0)
                                                            {
                                                                toolStripIndexpre.Text = "—";
                                                            }else
                                                            {
                                                                toolStripIndexpre.Text = "▲ " + quote.chgPct + "%";
                                                            }

                                                            // Green text colour is applied to the price, change
                                                            // and percent labels.
                                                            toolStripIndexAll.ForeColor = Color.FromArgb(111, 178, 79); //设置字体颜色 绿
                                                            toolStripIndexup.ForeColor = Color.FromArgb(111, 178, 79);
                                                            toolStripIndexpre.ForeColor = Color.FromArgb(111, 178, 79);
                                                            toolStripLabelnull.Visible = true;
                                                            toolStripLabelge1.Visible = true;
                                                            toolStripLabelge2.Visible = true;
                                                        }
                                                    }
                                                }));
                                        }
                                    });
                          
                                }
                            }
                        }
                        
                    }
                }
            }
        }
        #endregion

    }
}
