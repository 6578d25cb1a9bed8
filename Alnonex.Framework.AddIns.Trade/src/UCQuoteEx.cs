/*
 * Combines a time-line chart, a K-line chart and a quote panel with buy and sell levels into one
 * view of a single stock code, choosing which chart fills the left side by toggling panel
 * visibility and docking. The current code lives in the stockNo field, and the StockNo and H5
 * setters, initReflesh and the Init helpers push it into the three children and reload their data.
 * Keys, double-clicks, wheel scrolling and a pop-up keyboard form change the code or the view, and
 * most changes are reported outward through events whose sender is a comma-separated string. Flags
 * and callbacks in GlobalData coordinate the separate tick-by-tick, info and chart pop-up windows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Quote;
using Alnonex.Framework.Quote.Datas;
using Alnonex.Framework.Quote.StockInfo;
using Alnonex.Framework.Quote.ChartElement;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;
using System.Timers;
using DevExpress.XtraEditors;
using DevExpress.Utils;
namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// The three chart controls are public fields, so a host can reach them directly, but the code
    /// they show should be changed through StockNo, initReflesh or the Show methods so that all
    /// three stay on the same stock.
    /// </summary>
    public class UCQuoteEx : UserControl
    {
        public KLineChart kLineChart;
        public TimeLineChart timeLineChart;
        public StockInfoPanel stockInfoPanel;
        public hsPanel pnlKLine;
        public hsPanel pnlStockInfo;
        public hsPanel pnlTimeLine;
        public hsSplitContainer hsSplitContainer1;
        private IContainer components = null;

        private delegate void ChangeCodeCallback(string text);

        /// <summary>
        /// Wires key, wheel and level-click events from the children to this control. Without an
        /// adapter nothing loads until H5 is assigned.
        /// </summary>
        public UCQuoteEx()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            kLineChart.KeyDown += kLineChart_KeyDown;
            timeLineChart.KeyDown += timeLineChart_KeyDown;
            timeLineChart.MouseWheel += timeLineChart_MouseWheel;
            kLineChart.MouseWheel += kLineChart_MouseWheel;
            stockInfoPanel.LevelInfoBuyActiveEvent += stockInfoPanel_LevelInfoBuyActiveEvent;
            stockInfoPanel.LevelInfoSellActiveEvent += stockInfoPanel_LevelInfoSellActiveEvent;
            stockInfoPanel.PriceActiveEvent += stockInfoPanel_PriceActiveEvent;
        }

        /// <summary>
        /// Subscribes the same handlers as the parameterless constructor except the K-line wheel
        /// handler. Then it assigns the adapter before the code, so the H5 setter first loads the
        /// field's default code, and the StockNo setter then reloads all three children with
        /// stockCode.
        /// </summary>
        public UCQuoteEx(IH5Adapter h5, string stockCode)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            kLineChart.KeyDown += kLineChart_KeyDown;
            timeLineChart.KeyDown += timeLineChart_KeyDown;
            timeLineChart.MouseWheel += timeLineChart_MouseWheel;
            stockInfoPanel.LevelInfoBuyActiveEvent += stockInfoPanel_LevelInfoBuyActiveEvent;
            stockInfoPanel.LevelInfoSellActiveEvent += stockInfoPanel_LevelInfoSellActiveEvent;
            stockInfoPanel.PriceActiveEvent += stockInfoPanel_PriceActiveEvent;
            // Setting H5 here triggers a load of whatever stockNo holds at this point, which is
            // the value from the field initializer.
            H5 = h5;
            StockNo = stockCode;
        }

        /// <summary>
        /// Raised only on Enter or F5 in either chart, with the chart as sender and the key
        /// arguments; it is null-checked before raising.
        /// </summary>
        public event EventHandler<EventArgs> OnKeyDownChange;
        /// <summary>
        /// 买档数量事件
        /// </summary>
        public event EventHandler<LevelEventArgs> LevelInfoBuyActive;
        /// <summary>
        /// 卖档数量事件
        /// </summary>
        public event EventHandler<LevelEventArgs> LevelInfoSellActive;
        /// <summary>
        /// 价格点击事件
        /// </summary>
        public event EventHandler<PriceEventArgs> PriceActive;
        /// <summary>
        /// SendSuccess, ButtonSuccess, stockDoubleClickSuccess and quoteCodeChangeTime are raised
        /// with a string as the sender and null arguments, so handlers must cast the sender.
        /// ButtonSuccess strings have three comma-separated parts, for example "KLine,Time,X1" when
        /// Enter switches from the time line to the K-line for code X1.
        /// </summary>
        public event EventHandler SendSuccess;
        public event EventHandler ButtonSuccess;
        public event EventHandler stockDoubleClickSuccess;
        public event EventHandler stockSingleClickSuccess;
        public event EventHandler quoteCodeChangeTime;

        /// <summary>
        /// Relays keys and close requests coming from the tick-by-tick form created in showFenBi,
        /// always with a null sender.
        /// </summary>
        public event KeyEventHandler SendQuickKeyUc;
        public event EventHandler SendQuickKeyUcClose;
        /// <summary>
        /// Holds "KLine" or "TimeLine" followed by the code. EscKeyEnterTime and EscKeyEnterKLine
        /// write it, and setFocus compares it with the current code.
        /// </summary>
        public string KLineOrTimeLine = ""; //表示通知左侧零档信息走势或者闪电买卖窗口，当前走势是分时还是K线
        private IH5Adapter h5 = null;               //行情请求适配器
        /// <summary>
        /// H5请求适配器
        /// </summary>
        public IH5Adapter H5
        {
            get { return h5; }
            set
            {
                h5 = value;
                // Loading is skipped in the designer and when the adapter is cleared to null. An
                // empty code falls back to the first stock from GlobalData before any chart loads.
                if (!DesignMode && h5 != null)
                {
                    if (stockNo.Equals(""))
                    {
                        stockNo = GlobalData.GetFirstStockID();
                    }
                    // Shows the time line and quote panel, then also prepares the hidden K-line,
                    // so a later switch to the K-line finds it already loaded for the same code.
                    ShowTimeLineAndStockInfo(stockNo);
                    InitKLine(stockNo);
                }
            }
        }
        //定时器控制轮询鼠标滚动
        System.Timers.Timer aTimer = new System.Timers.Timer(1000);

        //记录轮询鼠标滚动距离
        int deltaCount = 0;

        /// <summary>
        /// The initializer asks GlobalData for the first stock at construction time, so the control
        /// never starts with a null code.
        /// </summary>
        private string stockNo = GlobalData.GetFirstStockID();      //股票代码
        /// <summary>
        /// 股票代码
        /// </summary>
        public string StockNo
        {
            get { return stockNo; }
            set
            {
                //处工具箱时不做处理
                if (DesignMode) return;
                // A null value is ignored and keeps the previous code. Any other value, including
                // an empty string, is stored and passed to the children.
                if (value == null) return;

                //双击的定时器
                doubleClickTimer.Interval = 100;
                // Each assignment adds doubleClickTimer_Tick to the timer's Tick event again.
                doubleClickTimer.Tick += doubleClickTimer_Tick;

                stockNo = value;
                timeLineChart.StockCode = value;            //设置分时图显示哪支股票
                kLineChart.StockCode = value;               //设置K线图显示哪支股票
                stockInfoPanel.StockCode = value;           //设置盘口股票代码

                // Without an adapter the children only receive the code. Data is fetched the next
                // time H5 is set or a child is reloaded.
                if (h5 != null)
                {
                    timeLineChart.H5 = h5;        //分时图H5请求适配器，用以发起H5请求
                    kLineChart.H5 = h5;           //K线H5请求适配器，用以发起H5请求
                    stockInfoPanel.H5 = h5;       //股票盘口H5请求适配器，用以发起H5请求

                    timeLineChart.LoadQuoteData();              //重新加载数据重绘
                    kLineChart.LoadQuoteData();                 //重新加载数据重绘
                    stockInfoPanel.LoadQuoteData();             //重新加载数据重绘
                }
            }
        }

        /// <summary>
        /// K线图是否可见
        /// </summary>
        public bool IsKLineVisible
        {
            get { return pnlKLine.Visible; }
            set { pnlKLine.Visible = value; }
        }
        /// <summary>
        /// 分时图是否可见
        /// </summary>
        public bool IsTimeLineVisible
        {
            get { return pnlTimeLine.Visible; }
            set { pnlTimeLine.Visible = value; }
        }

        public void setFocus(bool isFocusTimeOrKLine)
        {
            // With true, the K-line is shown only if the last recorded mode was K-line for the
            // current code. For example, after EscKeyEnterKLine for code X1, KLineOrTimeLine is
            // "KLineX1" and the K-line gets focus. After a change to another code it no longer
            // matches, so the time line is chosen.
            if (isFocusTimeOrKLine)
            {
                if (KLineOrTimeLine.Equals("KLine" + stockNo))
                {
                    pnlKLine.Visible = true;
                    pnlTimeLine.Visible = false;
                    kLineChart.Focus();
                    ButtonSuccess("KLine,BJP,no", null);
                }
                else
                {
                    pnlKLine.Visible = false;
                    pnlTimeLine.Visible = true;
                    timeLineChart.Focus();
                    ButtonSuccess("Time,BJP,no", null);
                }
            }
            else
            {
                // A false argument always returns to the time line, whatever mode was recorded.
                pnlKLine.Visible = false;
                pnlTimeLine.Visible = true;
                timeLineChart.Focus();
                ButtonSuccess("Time,BJP,no", null);
            }
        }

        /// <summary>
        /// 盘口是否可见
        /// </summary>
        public bool IsStockInfoVisible
        {
            get { return pnlStockInfo.Visible; }
            set { pnlStockInfo.Visible = value; }
        }

        /// <summary>
        /// 最后加载
        /// </summary>
        /// <param name="stockID">最后加载的股票代码</param>
        public void initReflesh(string stockID)
        {
            // Sets the code on all three children before loading any of them, so no child loads
            // with an old code. It works directly on the children and does not change stockNo or
            // the adapters, so callers set stockNo themselves first.
            timeLineChart.StockCode = stockID;
            kLineChart.StockCode = stockID;
            stockInfoPanel.StockCode = stockID;
            timeLineChart.LoadQuoteData();
            kLineChart.LoadQuoteData();
            stockInfoPanel.LoadQuoteData();
        }

        /// <summary>
        /// 修改代码
        /// </summary>
        /// <param name="code"></param>
        private void changeCodeT(string code)
        {
            // Used by PageUp, PageDown and the wheel while the time line is active. It moves to
            // another code and keeps the time line visible.
            bool newFormCreate = true;
            if (AddIns_Global_View.GlobalData.isShowFenBi)
            {
                AddIns_Global_View.GlobalData.FenBiChangeCode(code);
            }

            // The info window reports back through isInfoFileExit. The flag is cleared,
            // InfoChangeCode is called, and the value read back decides whether this control also
            // switches. If the flag is still false afterwards, the method returns without changing
            // the code here.
            if (AddIns_Global_View.GlobalData.isShowInfoForm)
            {
                AddIns_Global_View.GlobalData.isInfoFileExit = false;
                AddIns_Global_View.GlobalData.InfoChangeCode(code);
                newFormCreate = AddIns_Global_View.GlobalData.isInfoFileExit;
                AddIns_Global_View.GlobalData.isInfoFileExit = false;
            }

            if (!newFormCreate)
                return;

            // An empty code from the lookup leaves the view unchanged.
            if (code != "")
            {
                // The previous code is kept only so it can be reported in ButtonSuccess after the
                // switch.
                string tmpCode = stockNo;
                stockNo = code;
                Thread.Sleep(30);

                // stockNo is written directly instead of through StockNo, so the adapters are not
                // reassigned and the doubleClickTimer_Tick subscription is not added again.
                initReflesh(stockNo);
                pnlKLine.Visible = false;
                pnlStockInfo.Visible = true;
                pnlTimeLine.Dock = DockStyle.Fill;
                pnlTimeLine.Visible = true;
                timeLineChart.Focus();

                // Reports the switch twice: ButtonSuccess carries the old code, and
                // quoteCodeChangeTime carries the new code with the view name.
                ButtonSuccess("Time,Time," + tmpCode, null);
                quoteCodeChangeTime(stockNo + ",Time", null);

            }
        }

        /// <summary>
        /// 修改代码
        /// </summary>
        /// <param name="code"></param>
        private void changeCodeK(string code)
        {
            // Same steps as changeCodeT, used while the K-line is active. It differs only in
            // leaving the K-line visible and in the view name it reports.
            bool newFormCreate = true;
            if (AddIns_Global_View.GlobalData.isShowFenBi)
            {
                AddIns_Global_View.GlobalData.FenBiChangeCode(code);
            }

            if (AddIns_Global_View.GlobalData.isShowInfoForm)
            {
                AddIns_Global_View.GlobalData.isInfoFileExit = false;
                AddIns_Global_View.GlobalData.InfoChangeCode(code);
                newFormCreate = AddIns_Global_View.GlobalData.isInfoFileExit;
                AddIns_Global_View.GlobalData.isInfoFileExit = false;
            }

            if (!newFormCreate)
                return;

            if (code != "")
            {
                string tmpCode = stockNo;
                stockNo = code;
                Thread.Sleep(30);

                initReflesh(stockNo);
                pnlKLine.Visible = true;
                pnlStockInfo.Visible = true;
                pnlTimeLine.Dock = DockStyle.Fill;
                pnlTimeLine.Visible = false;
                kLineChart.Focus();

                ButtonSuccess("KLine,KLine," + tmpCode, null);
                quoteCodeChangeTime(stockNo + ",KLine", null);

            }
        }

        /// <summary>
        /// 按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timeLineChart_KeyDown(object sender, KeyEventArgs e)
        {
            string stockCode;

            // Matches on KeyData, which includes modifier bits, so Shift+A or Ctrl+PageDown match
            // no case and fall to default.
            switch (e.KeyData)
            {
                case Keys.Enter://回车
                case Keys.F5://F5分笔
                    // Enter or F5 on the time line switches to the K-line for the same code.
                    // ShowKLine runs only when the K-line holds another code, and the quote panel
                    // is made visible again afterwards because ShowKLine hides it.
                    if (null != OnKeyDownChange) OnKeyDownChange(sender, e);
                    //显示K线图
                    if (stockNo != kLineChart.StockCode) ShowKLine(stockNo);
                    //隐藏分时图
                    if (AddIns_Global_View.GlobalData.isShowTimeInfoForm)
                        AddIns_Global_View.GlobalData.closeTimeForm();
                    pnlTimeLine.Visible = false;
                    pnlStockInfo.Visible = true;
                    pnlKLine.Dock = DockStyle.Fill;
                    pnlKLine.Visible = true;
                    kLineChart.Focus();
                    ButtonSuccess("KLine,Time," + stockNo, null);
                    break;
                case Keys.PageDown://PageDown

                    // When the lookup returns the current code, for example because there is no
                    // other code to move to, nothing happens.
                    stockCode = AddIns_Global_View.GlobalData.getNextStockId(this.stockNo);

                    if (stockCode != stockNo)
                    {
                        changeCodeT(stockCode);
                    }

                    break;
                case Keys.PageUp://PageUp

                    stockCode = AddIns_Global_View.GlobalData.getBeforeStockId(this.stockNo);
                    if (stockCode != stockNo)
                    {
                        changeCodeT(stockCode);
                    }

                    break;
                case Keys.D0://D0
                case Keys.D1://D1
                case Keys.D2://D2
                case Keys.D3://D3
                case Keys.D4://D4
                case Keys.D5://D5
                case Keys.D6://D6
                case Keys.D7://D7
                case Keys.D8://D8
                case Keys.D9://D9
                case Keys.A://A
                case Keys.B://B
                case Keys.C://C
                case Keys.D://D
                case Keys.E://E
                case Keys.F://F
                case Keys.G://G
                case Keys.H://H
                case Keys.I://I
                case Keys.J://J
                case Keys.K://K
                case Keys.L://L
                case Keys.M://M
                case Keys.N://N
                case Keys.O://O
                case Keys.P://P
                case Keys.Q://Q
                case Keys.R://R
                case Keys.S://S
                case Keys.T://T
                case Keys.U://U
                case Keys.V://V
                case Keys.W://W
                case Keys.X://X
                case Keys.Y://Y
                case Keys.Z://Z
                case Keys.NumPad0://NumPad0
                case Keys.NumPad1://NumPad1
                case Keys.NumPad2://NumPad2
                case Keys.NumPad3://NumPad3
                case Keys.NumPad4://NumPad4
                case Keys.NumPad5://NumPad5
                case Keys.NumPad6://NumPad6
                case Keys.NumPad7://NumPad7
                case Keys.NumPad8://NumPad8
                case Keys.NumPad9://NumPad9
                    // Any letter or digit opens the keyboard form pre-filled with that character.
                    // NumPad7 becomes "7" and Keys.Q stays "Q".
                    string keyValue = changeKeyCode(e.KeyCode.ToString());
                    // A new form is created on each key press. Its confirm event goes to
                    // keyBoradSelect_codeTime, which switches the code, and its text event goes to
                    // keyBoradSelect_TextChanged, which only reports the typed code.
                    KeyBoardForm keyBoardForm = new KeyBoardForm(keyValue);
                    keyBoardForm.keyBoardSendCodeToBJP += keyBoradSelect_codeTime;
                    keyBoardForm.keyBoardSendCode += keyBoradSelect_TextChanged;
                    keyBoardForm.StartPosition = FormStartPosition.Manual;
                    keyBoardForm.Size = new Size(140, 197);//新窗口大小
                    // Places the 140 by 197 form at the bottom-right corner of this control,
                    // offset by the main form's stored position plus 71 pixels down.
                    keyBoardForm.Location = new Point(this.Width - keyBoardForm.Width + GlobalData.mainFormLocaX,
                        this.Height - keyBoardForm.Height + 71 + GlobalData.mainFormLocaY);

                    keyBoardForm.Show();
                    break;
                // Navigation and editing keys are listed only to document that they deliberately
                // do nothing here.
                case Keys.Escape:
                case Keys.Tab:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Control | Keys.Tab:
                case Keys.Shift | Keys.Tab:
                case Keys.Shift | Keys.Left:
                case Keys.Shift | Keys.Up:
                case Keys.Shift | Keys.Right:
                case Keys.Shift | Keys.Down:
                case Keys.Space:
                case Keys.End:
                case Keys.Home:
                default:
                    break;
            }
        }

        /// <summary>
        /// 切换到时间
        /// </summary>
        public void EscKeyEnterTime()
        {
            // Closes each of the four GlobalData pop-up windows that is open before recording the
            // mode, so no pop-up keeps showing the old view.
            if (AddIns_Global_View.GlobalData.isShowTimeInfoForm)
                AddIns_Global_View.GlobalData.closeTimeForm();

            if (AddIns_Global_View.GlobalData.isShowKLineInfoForm)
                AddIns_Global_View.GlobalData.closeKLineForm();

            if (AddIns_Global_View.GlobalData.isShowFenBi)
                AddIns_Global_View.GlobalData.closeFenBiForm();

            if (AddIns_Global_View.GlobalData.isShowInfoForm)
                AddIns_Global_View.GlobalData.closeInfoForm();

            // Recording "TimeLine" plus the code makes a later setFocus(true) choose the time line
            // for this code.
            KLineOrTimeLine = "TimeLine" + stockNo;

            // SendSuccess reports the code with the view name, and ButtonSuccess reports a switch
            // from "BJP" to the time line.
            SendSuccess(stockNo + ",TimeLine", null);
            ButtonSuccess("BJP,Time," + stockNo, null);


        }

        /// <summary>
        /// 切换到kline
        /// </summary>
        public void EscKeyEnterKLine()
        {
            if (AddIns_Global_View.GlobalData.isShowTimeInfoForm)
                AddIns_Global_View.GlobalData.closeTimeForm();

            if (AddIns_Global_View.GlobalData.isShowKLineInfoForm)
                AddIns_Global_View.GlobalData.closeKLineForm();

            if (AddIns_Global_View.GlobalData.isShowFenBi)
                AddIns_Global_View.GlobalData.closeFenBiForm();

            if (AddIns_Global_View.GlobalData.isShowInfoForm)
                AddIns_Global_View.GlobalData.closeInfoForm();


            // Recording "KLine" plus the code is what lets setFocus(true) bring the K-line back
            // for this same code.
            KLineOrTimeLine = "KLine" + stockNo;

            SendSuccess(stockNo + ",KLine", null);
            ButtonSuccess("BJP,KLine," + stockNo, null);


        }

        /// <summary>
        /// 显示分笔
        /// </summary>
        public void showFenBi(string flag)
        {
            // Only one tick-by-tick form is allowed, so the method returns at once while one is
            // shown.
            if (AddIns_Global_View.GlobalData.isShowFenBi)
                return;

            // The tick tables and previous close are read through StockNo before the form is
            // built, and the form receives them in its constructor.
            List<DataTable> list = AddIns_Global_View.GlobalData.getFenBiDT(StockNo, -1);

            //获取昨收盘
            decimal yesClose = AddIns_Global_View.GlobalData.getPreCloseData(StockNo);

            //隐藏分时图
            if (AddIns_Global_View.GlobalData.isShowTimeInfoForm)
                AddIns_Global_View.GlobalData.closeTimeForm();

            //隐藏K线图
            if (AddIns_Global_View.GlobalData.isShowKLineInfoForm)
                AddIns_Global_View.GlobalData.closeKLineForm();


            // clearFenBiEvent runs before the new form's methods are attached to the GlobalData
            // hooks. Later page, close, code, size, location, call and minimise requests from
            // elsewhere then reach this form.
            TickDirecForm thisFrom = new TickDirecForm(list, yesClose, StockNo);//创建新窗口 
            AddIns_Global_View.GlobalData.clearFenBiEvent();
            //添加事件
            AddIns_Global_View.GlobalData.fenBiChangePage += thisFrom.changePage_KeyDown;

            AddIns_Global_View.GlobalData.FenBiFromSuccess += thisFrom.closeForm;

            AddIns_Global_View.GlobalData.fenBiChangeCode += thisFrom.changeCode;

            AddIns_Global_View.GlobalData.fenBiChangeSize += thisFrom.changeSize;

            AddIns_Global_View.GlobalData.fenBiChangeLocation += thisFrom.changeLocation;

            AddIns_Global_View.GlobalData.CallFenBi += thisFrom.AsynTime_SendSuccess;

            AddIns_Global_View.GlobalData.fenBiFromMin += thisFrom.minForm;

            // The form's own key, close and keyboard-selection events come back into this control.
            // From here they are relayed outward or change the code in the time-line or K-line
            // view.
            thisFrom.SendQuickKey += viewTime_KeyDown;
            thisFrom.SendQuickKeyClose += closeFenBi_KeyDown;
            thisFrom.keyBoardSendCodeTime += keyBoradSelect_codeTime;
            thisFrom.keyBoardSendCodeKLine += keyBoradSelect_codeKLine;

            //设置新窗口的显示位置
            thisFrom.Size = new Size(AddIns_Global_View.GlobalData.quoteWeight, AddIns_Global_View.GlobalData.quoteHeight);//新窗口大小
            // Manual start position uses the main form's stored location plus 1 across and 89
            // down. Width and height come from GlobalData.
            thisFrom.StartPosition = FormStartPosition.Manual;
            thisFrom.Location = new Point(AddIns_Global_View.GlobalData.mainFormLocaX + 1,
                AddIns_Global_View.GlobalData.mainFormLocaY + 89);

            //标志置为真
            AddIns_Global_View.GlobalData.isShowFenBiAlready = true;

            // Only the exact string "kLine" makes the K-line chart the owner. Any other flag,
            // including "KLine", uses the time-line chart.
            if (flag.Equals("kLine"))
            {
                thisFrom.Show(this.kLineChart);
            }
            else
            {
                thisFrom.Show(this.timeLineChart);
            }

            //隐藏分时明细窗口
            if (AddIns_Global_View.GlobalData.isShowInfoForm)
            {
                AddIns_Global_View.GlobalData.closeInfoForm();
            }


        }

        /// <summary>
        /// view页面的键盘事件循环
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void viewTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Relays the key with a null sender, so hosts cannot tell which form it came from.
            SendQuickKeyUc(null, e);
        }

        public void closeFenBi_KeyDown(object sender, EventArgs e)
        {
            SendQuickKeyUcClose(null, e);
        }

        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            // Wheel handlers are detached while the accumulated scroll is handled, so wheel events
            // arriving meanwhile do not change deltaCount or restart the timer.
            this.timeLineChart.MouseWheel -= new System.Windows.Forms.MouseEventHandler(this.timeLineChart_MouseWheel);
            this.kLineChart.MouseWheel -= new System.Windows.Forms.MouseEventHandler(this.kLineChart_MouseWheel);

            // The Elapsed handler runs on a thread-pool thread because the timer has no
            // synchronizing object. The lock serialises it with any other Elapsed call that holds
            // the same timer.
            lock (aTimer)
            {

                string stockCode = string.Empty;
                // A zero count means the notches cancelled out, so no code change happens and the
                // timer is left as it is.
                if (deltaCount != 0)
                {
                    // A positive count moves backwards by that many codes and a negative count
                    // moves forwards. Three notches up of +120 each give 3, so
                    // getWheelBeforeStockId is called with 3.
                    if (deltaCount >= 1)//Down
                    {
                        stockCode = AddIns_Global_View.GlobalData.getWheelBeforeStockId(this.stockNo, deltaCount);
                    }

                    if (deltaCount <= -1)//Up
                    {
                        stockCode = AddIns_Global_View.GlobalData.getWheelNextStockId(this.stockNo, -deltaCount);
                    }

                    // stockCode stays empty only if neither branch ran, which cannot happen once
                    // deltaCount is non-zero.
                    if (stockCode != stockNo)
                    {
                        // TimeKLineQuoteVisible picks the view: 1 uses the time-line path and 2
                        // uses the K-line path. Any other value changes nothing, but the counter
                        // is still reset below.
                        if (AddIns_Global_View.GlobalData.TimeKLineQuoteVisible == 1)
                        {
                            //更新股票行情
                            ChangeCodeCallback d = new ChangeCodeCallback(changeCodeT);
                            // Invoke runs the switch synchronously on the UI thread, which the
                            // child controls and panels require, and blocks this timer thread
                            // until it finishes.
                            this.Invoke(d, new object[] { stockCode });
                        }

                        if (AddIns_Global_View.GlobalData.TimeKLineQuoteVisible == 2)
                        {
                            //更新股票行情
                            ChangeCodeCallback d = new ChangeCodeCallback(changeCodeK);
                            this.Invoke(d, new object[] { stockCode });
                        }
                    }

                    //清空计数器及关闭事件
                    aTimer.Enabled = false;
                    // Detaching OnTimedEvent means the next wheel event must re-arm the timer, and
                    // deltaCount then starts again from zero.
                    aTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.OnTimedEvent);
                    aTimer.Stop();
                    aTimer.Close();
                    deltaCount = 0;
                }
            }

            // The handlers are re-attached only after the lock is released, so one handler of each
            // is in place again.
            this.timeLineChart.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.timeLineChart_MouseWheel);
            this.kLineChart.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.kLineChart_MouseWheel);


        }

        /// <summary>
        /// 鼠标滚轮事件--启动定时器轮询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timeLineChart_MouseWheel(object sender, MouseEventArgs e)
        {
            // Every notch restarts a one-shot 40 ms wait. Notches closer together than that are
            // summed and handled as one move.
            aTimer.Stop();
            aTimer.Close();
            aTimer.Interval = 40;
            aTimer.AutoReset = false;
            aTimer.Enabled = true;

            // Removing before adding keeps exactly one OnTimedEvent subscription, however many
            // notches arrive.
            aTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.OnTimedEvent);//到达时间的时候执行事件
            aTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimedEvent);//到达时间的时候执行事件
            aTimer.Start(); //开始定时

            // One standard notch has a Delta of 120 and adds 1. A high-resolution wheel reporting
            // 60 adds 0 because of integer division.
            deltaCount += e.Delta / 120;


        }

        /// <summary>
        /// Subscribed only by the parameterless constructor. Wheel scrolling over the K-line
        /// changes nothing.
        /// </summary>
        public void kLineChart_MouseWheel(object sender, MouseEventArgs e)
        {

        }

        private void keyBoradSelect_TextChanged(object sender, EventArgs e)
        {
            string code = "";
            // The keyboard form passes the typed code as the sender. Any other sender is ignored
            // and no event is raised.
            if (sender != null && sender is string)
            {
                code = sender as string;
                quoteCodeChangeTime(code + ",Time", null);
            }

        }

        private void keyBoradSelectK_TextChanged(object sender, EventArgs e)
        {
            string code = "";
            if (sender != null && sender is string)
            {
                code = sender as string;
                quoteCodeChangeTime(code + ",KLine", null);
            }

        }

        public void keyBoradSelect_codeTime(object sender, EventArgs e)
        {
            // Reads the code chosen in the keyboard form from GlobalData, and an empty selection
            // is ignored. The second identical check has no further effect.
            if (GlobalData.keyBoardSeleStockID != "")
            {
                if (GlobalData.keyBoardSeleStockID != "")
                {
                    // stockNo is replaced before the comparison below, so it holds the chosen code
                    // even on the early return.
                    string btStockCode = stockNo;
                    stockNo = GlobalData.keyBoardSeleStockID;
                    // If the time line already shows the chosen code, nothing is forwarded or
                    // reported.
                    if (timeLineChart.StockCode.Equals(stockNo))
                    {
                        //代码没有发生变化
                        return;

                    }
                    else
                    {
                        //代码发生变化 

                        if (AddIns_Global_View.GlobalData.isShowFenBi)
                        {
                            AddIns_Global_View.GlobalData.FenBiChangeCode(stockNo);
                        }

                        // Unlike changeCodeT, the info window's isInfoFileExit answer is not
                        // consulted, so this control always switches.
                        if (AddIns_Global_View.GlobalData.isShowInfoForm)
                        {
                            AddIns_Global_View.GlobalData.InfoChangeCode(stockNo);
                        }
                    }

                    // The reload is queued with BeginInvoke so it runs later on the UI thread. The
                    // check is repeated inside because the control may be disposed before the
                    // queued call runs.
                    if (IsHandleCreated && !IsDisposed)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            if (IsHandleCreated && !IsDisposed)
                            {
                                initReflesh(stockNo);
                                pnlKLine.Visible = false;
                                pnlStockInfo.Visible = true;
                                pnlTimeLine.Dock = DockStyle.Fill;
                                pnlTimeLine.Visible = true;
                                timeLineChart.Focus();
                            }
                        }));
                    }

                    // Both events are raised at once, before the queued reload has run, so
                    // handlers may still see the old chart data.
                    ButtonSuccess("Time,Time," + btStockCode, null);
                    quoteCodeChangeTime(stockNo + ",Time", null);
                }
            }
        }

        public void timeLineChart_DoubleClick(object sender, EventArgs e)
        {
            // Closes the time info pop-up, then reuses the F5 path, so a double-click switches to
            // the K-line exactly as the key does.
            if (AddIns_Global_View.GlobalData.isShowTimeInfoForm)
                AddIns_Global_View.GlobalData.closeTimeForm();

            //创建按键参数
            KeyEventArgs keyEventArgs = new KeyEventArgs(Keys.F5);
            //数据调走keyd事件
            timeLineChart_KeyDown(sender, keyEventArgs);
        }

        /// <summary>
        /// 转换键盘值
        /// </summary>
        /// <returns></returns>
        private string changeKeyCode(string keyCode)
        {
            // Digit and NumPad names become the bare digit. Every other name is returned as it is,
            // for example "A" for Keys.A.
            string changeValue = "";

            switch (keyCode)
            {
                case "D0":
                    changeValue = "0";
                    break;
                case "D1":
                    changeValue = "1";
                    break;
                case "D2":
                    changeValue = "2";
                    break;
                case "D3":
                    changeValue = "3";
                    break;
                case "D4":
                    changeValue = "4";
                    break;
                case "D5":
                    changeValue = "5";
                    break;
                case "D6":
                    changeValue = "6";
                    break;
                case "D7":
                    changeValue = "7";
                    break;
                case "D8":
                    changeValue = "8";
                    break;
                case "D9":
                    changeValue = "9";
                    break;
                case "NumPad0":
                    changeValue = "0";
                    break;
                case "NumPad1":
                    changeValue = "1";
                    break;
                case "NumPad2":
                    changeValue = "2";
                    break;
                case "NumPad3":
                    changeValue = "3";
                    break;
                case "NumPad4":
                    changeValue = "4";
                    break;
                case "NumPad5":
                    changeValue = "5";
                    break;
                case "NumPad6":
                    changeValue = "6";
                    break;
                case "NumPad7":
                    changeValue = "7";
                    break;
                case "NumPad8":
                    changeValue = "8";
                    break;
                case "NumPad9":
                    changeValue = "9";
                    break;
                default:
                    changeValue = keyCode;
                    break;
            }

            return changeValue;
        }

        /// <summary>
        /// k线按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void kLineChart_KeyDown(object sender, KeyEventArgs e)
        {
            string stockCode;
            // Mirror of the time-line handler: Enter or F5 returns to the time line, PageUp and
            // PageDown step through codes with changeCodeK, and letters or digits open the
            // keyboard form.
            switch (e.KeyData)
            {
                case Keys.Enter://回车
                case Keys.F5://F5分笔
                    // ShowTimeLine runs only when the time line holds another code. The panel
                    // settings after it are applied either way, so the view always switches.
                    if (null != OnKeyDownChange) OnKeyDownChange(sender, e);
                    //显示分时图
                    if (stockNo != timeLineChart.StockCode) ShowTimeLine(stockNo);
                    //隐藏K线图
                    if (AddIns_Global_View.GlobalData.isShowKLineInfoForm)
                        AddIns_Global_View.GlobalData.closeKLineForm();

                    pnlKLine.Visible = false;
                    pnlStockInfo.Visible = true;
                    pnlTimeLine.Dock = DockStyle.Fill;
                    pnlTimeLine.Visible = true;
                    timeLineChart.Focus();
                    ButtonSuccess("Time,KLine," + stockNo, null);
                    break;
                case Keys.PageDown:// PageDown

                    stockCode = AddIns_Global_View.GlobalData.getNextStockId(this.stockNo);
                    if (stockCode != stockNo)
                    {
                        changeCodeK(stockCode);
                    }
                    break;
                case Keys.PageUp://PageUp
                    stockCode = AddIns_Global_View.GlobalData.getBeforeStockId(this.stockNo);
                    if (stockCode != stockNo)
                    {
                        changeCodeK(stockCode);
                    }

                    break;
                case Keys.D0://D0
                case Keys.D1://D1
                case Keys.D2://D2
                case Keys.D3://D3
                case Keys.D4://D4
                case Keys.D5://D5
                case Keys.D6://D6
                case Keys.D7://D7
                case Keys.D8://D8
                case Keys.D9://D9
                case Keys.A://A
                case Keys.B://B
                case Keys.C://C
                case Keys.D://D
                case Keys.E://E
                case Keys.F://F
                case Keys.G://G
                case Keys.H://H
                case Keys.I://I
                case Keys.J://J
                case Keys.K://K
                case Keys.L://L
                case Keys.M://M
                case Keys.N://N
                case Keys.O://O
                case Keys.P://P
                case Keys.Q://Q
                case Keys.R://R
                case Keys.S://S
                case Keys.T://T
                case Keys.U://U
                case Keys.V://V
                case Keys.W://W
                case Keys.X://X
                case Keys.Y://Y
                case Keys.Z://Z
                case Keys.NumPad0://NumPad0
                case Keys.NumPad1://NumPad1
                case Keys.NumPad2://NumPad2
                case Keys.NumPad3://NumPad3
                case Keys.NumPad4://NumPad4
                case Keys.NumPad5://NumPad5
                case Keys.NumPad6://NumPad6
                case Keys.NumPad7://NumPad7
                case Keys.NumPad8://NumPad8
                case Keys.NumPad9://NumPad9

                    // Same keyboard form, but its confirm event leads to keyBoradSelect_codeKLine
                    // and its text event reports the code with ",KLine".
                    string keyValue = changeKeyCode(e.KeyCode.ToString());
                    KeyBoardForm keyBoardForm = new KeyBoardForm(keyValue);
                    keyBoardForm.keyBoardSendCodeToBJP += keyBoradSelect_codeKLine;
                    keyBoardForm.keyBoardSendCode += keyBoradSelectK_TextChanged;
                    keyBoardForm.StartPosition = FormStartPosition.Manual;
                    keyBoardForm.Size = new Size(140, 197);//新窗口大小
                    keyBoardForm.Location = new Point(this.Width - keyBoardForm.Width + GlobalData.mainFormLocaX,
                        this.Height - keyBoardForm.Height + 71 + GlobalData.mainFormLocaY);

                    keyBoardForm.Show();

                    break;
                case Keys.Escape:
                case Keys.Tab:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Control | Keys.Tab:
                case Keys.Shift | Keys.Tab:
                case Keys.Shift | Keys.Left:
                case Keys.Shift | Keys.Up:
                case Keys.Shift | Keys.Right:
                case Keys.Shift | Keys.Down:
                case Keys.Space:
                case Keys.End:
                case Keys.Home:
                default:
                    break;
            }
        }

        public void keyBoradSelect_codeKLine(object sender, EventArgs e)
        {
            // Same flow as keyBoradSelect_codeTime, but it compares against the K-line's code and
            // keeps the K-line visible after the queued reload.
            if (GlobalData.keyBoardSeleStockID != "")
            {
                string btStockCode = stockNo;
                stockNo = GlobalData.keyBoardSeleStockID;
                // The early return comes after stockNo has already taken the new value, so the
                // field and the K-line still agree.
                if (kLineChart.StockCode.Equals(stockNo))
                {
                    //代码没有发生变化
                    return;

                }
                else
                {
                    //代码发生变化 

                    if (AddIns_Global_View.GlobalData.isShowFenBi)
                    {
                        AddIns_Global_View.GlobalData.FenBiChangeCode(stockNo);
                    }

                    if (AddIns_Global_View.GlobalData.isShowInfoForm)
                    {
                        AddIns_Global_View.GlobalData.InfoChangeCode(stockNo);
                    }
                }

                // The queued block repeats the handle and disposal check because the control may
                // be gone by the time it runs.
                if (IsHandleCreated && !IsDisposed)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        if (IsHandleCreated && !IsDisposed)
                        {
                            initReflesh(stockNo);
                            pnlTimeLine.Visible = false;
                            pnlStockInfo.Visible = true;
                            pnlKLine.Dock = DockStyle.Fill;
                            pnlKLine.Visible = true;
                            kLineChart.Focus();
                        }
                    }));
                }
                // Reported at once with the previous code and the new code, before the queued
                // reload has run.
                ButtonSuccess("KLine,KLine," + btStockCode, null);
                quoteCodeChangeTime(stockNo + ",KLine", null);
            }
        }


        /// <summary>
        /// K线图双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void kLineChart_DoubleClick(object sender, EventArgs e)
        {
            // Closes the K-line info pop-up, then reuses the F5 path, which switches back to the
            // time line.
            if (AddIns_Global_View.GlobalData.isShowKLineInfoForm)
                AddIns_Global_View.GlobalData.closeKLineForm();


            //创建按键参数
            KeyEventArgs keyEventArgs = new KeyEventArgs(Keys.F5);
            //数据调走keyd事件
            kLineChart_KeyDown(sender, keyEventArgs);
        }

        /// <summary>
        /// 盘口双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void stockInfoPanel_DoubleClick(object sender, MouseEventArgs e)
        {

            // Double-clicks on the quote panel do anything only while a quick buy or quick sell
            // window is open.
            if (AddIns_Global_View.GlobalData.isShowQuitSell || AddIns_Global_View.GlobalData.isShowQuitBuy)
            {
                //判断是否为指数,如果是指数跳出方式
                string tempFlag = AddIns_Global_View.GlobalData.getCodeType(this.StockNo);
                //true 为指数
                if (tempFlag.Equals(AddIns_Global_View.GlobalData.agreeValue)
                    || tempFlag.Equals(AddIns_Global_View.GlobalData.marketValue))
                    return;

                // The panel maps the click point to a price and trade string. An empty result
                // means the click hit no usable cell.
                string stockInfo = stockInfoPanel.getPriceAndTradeDic(e.Location);
                if (stockInfo == "")
                    return;
                // The current code is appended, so the sender becomes the panel's string followed
                // by ",code".
                stockInfo += "," + StockNo;

                stockDoubleClickSuccess(stockInfo, null);//鼠标双击
            }
        }

        /// <summary>
        /// 对于下挂的DevXpress控件，在重绘自身控件时可能出现无法将界面全部刷新的bug，此处同时刷新子控件
        /// </summary>
        public override void Refresh()
        {
            // Children are refreshed after the base call, each only when its field is set.
            base.Refresh();

            if (this.kLineChart != null)
                this.kLineChart.Refresh();

            if (this.timeLineChart != null)
                this.timeLineChart.Refresh();

            if(this.stockInfoPanel != null)
                this.stockInfoPanel.Refresh();
        }
        #region 初始化
        /// <summary>
        /// 初始化分时图
        /// </summary>
        private void InitTimeLine(string stockCode)
        {
            try
            {
                // Reloads only when the code changes, except that "1A0001" is always reloaded even
                // if it is already shown.
                if (timeLineChart.StockCode != stockCode || timeLineChart.StockCode == "1A0001")
                {
                    //物理适配器
                    if (null == timeLineChart.H5) timeLineChart.H5 = h5;

                    // An adapter already on the chart is kept. h5 fills it in only when it is
                    // empty.
                    timeLineChart.StockCode = stockCode;    //初始化股票代码

                    timeLineChart.LoadQuoteData();
                }
                // Refresh runs even when no reload was needed. Any exception in these steps is
                // caught and ignored, so a failed load leaves the chart as it was.
                timeLineChart.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// 初始化K线图
        /// </summary>
        /// <param name="stockCode"></param>
        private void InitKLine(string stockCode)
        {
            try
            {
                // Same reload rule as InitTimeLine, with "1A0001" always reloaded.
                if (kLineChart.StockCode != stockCode || kLineChart.StockCode == "1A0001")
                {
                    //物理适配器
                    if (null == kLineChart.H5)
                    {
                        kLineChart.H5 = h5;
                        // The market-type callback is attached only together with the first
                        // adapter assignment. A chart that already has an adapter keeps whatever
                        // callback it had.
                        kLineChart.H5.ChangeMarketTypeEvent = ChangeMktType;
                    }
                    kLineChart.StockCode = stockCode;    //初始化股票代码

                    kLineChart.LoadQuoteData();
                }
                kLineChart.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// 初始化股票盘口窗口
        /// </summary>
        /// <param name="stockCode"></param>
        private void InitStockInfo(string stockCode)
        {
            try
            {
                // Same reload rule as the other Init helpers. ShowTimeLineAndStockInfo assigns the
                // code again afterwards.
                if (stockInfoPanel.StockCode != stockCode || stockInfoPanel.StockCode == "1A0001")
                {
                    //物理适配器
                    if (null == stockInfoPanel.H5) stockInfoPanel.H5 = h5;

                    stockInfoPanel.StockCode = stockCode;    //初始化股票代码

                    stockInfoPanel.LoadQuoteData();
                }
                stockInfoPanel.Refresh();
            }
            catch { }
        }
        #endregion

        #region 股票盘口支持闪电买卖事件

        /// <summary>
        /// 买档信号量(当某档股票价格被点击，则抛出)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void stockInfoPanel_LevelInfoBuyActiveEvent(object sender, EventArgs eventArgs)
        {
            // Passes the panel's arguments on with this control as the sender. If the arguments
            // are not LevelEventArgs, null is passed instead.
            var args = eventArgs as LevelEventArgs;
            if (LevelInfoBuyActive != null)
                LevelInfoBuyActive(this, args);
        }

        /// <summary>
        /// 卖档信号量(当某档股票价格被点击，则抛出)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void stockInfoPanel_LevelInfoSellActiveEvent(object sender, EventArgs eventArgs)
        {
            // Same relay for sell levels. The panel's own sender is replaced by this control.
            var args = eventArgs as LevelEventArgs;
            if (LevelInfoSellActive != null) LevelInfoSellActive(this, args);
        }

        /// <summary>
        /// 价格点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void stockInfoPanel_PriceActiveEvent(object sender, EventArgs eventArgs)
        {
            // Arguments of another type reach PriceActive subscribers as null.
            var args = eventArgs as PriceEventArgs;
            if (PriceActive != null) PriceActive(this, args);
        }

        /// <summary>
        /// 转换市场号
        /// </summary>
        /// <param name="sourceMktType"></param>
        /// <returns></returns>
        private int ChangeMktType(int sourceMktType)
        {
            // The incoming market type is ignored. The result is MarketNub from the first row of
            // GlobalData's table, so with rows whose first MarketNub is 2 every call returns 2.
            if (null != AddIns_Global_View.GlobalData.maketTypeAndNub && AddIns_Global_View.GlobalData.maketTypeAndNub.Rows.Count > 0)
            {
                return Convert.ToInt32(AddIns_Global_View.GlobalData.maketTypeAndNub.Rows[0]["MarketNub"]);
            }
            else
            {
                // A missing or empty table gives 0.
                return 0;
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 显示分时图
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        public void ShowTimeLine(string stockCode)
        {
            // Hides the K-line and fills the left side with the time line, and shows the quote
            // panel next to it.
            InitTimeLine(stockCode);            //初始化分时图

            //显示分时图和盘口，分时图填充显示
            pnlKLine.Visible = false;
            pnlStockInfo.Visible = true;
            pnlTimeLine.Dock = DockStyle.Fill;//填充
            pnlTimeLine.Visible = true;
        }

        /// <summary>
        /// 显示分时图和盘口
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        public void ShowTimeLineAndStockInfo(string stockCode)
        {
            // InitStockInfo compares against the panel's previous code before the code is set
            // again here.
            InitStockInfo(stockCode);	        //初始化右侧盘口窗口
            stockInfoPanel.StockCode = stockCode;
            InitTimeLine(stockCode);            //初始化分时图

            //显示分时图和盘口，分时图填充显示
            pnlKLine.Visible = false;
            pnlStockInfo.Visible = true;
            pnlTimeLine.Dock = DockStyle.Fill;//填充
            pnlTimeLine.Visible = true;
        }

        /// <summary>
        /// 显示K线图
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        public void ShowKLine(string stockCode)
        {
            // Hides both the time line and the quote panel, so the K-line fills the left side
            // alone.
            InitKLine(stockCode);	//初始化K线图

            //只显示K线图，并填充显示
            pnlTimeLine.Visible = false;
            pnlStockInfo.Visible = false;
            pnlKLine.Dock = DockStyle.Fill;//填充
            pnlKLine.Visible = true;
        }

        /// <summary>
        /// 显示K线图和盘口
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        public void ShowKLineAndStockInfo(string stockCode)
        {
            // The quote panel is prepared before the K-line, and both stay visible.
            InitStockInfo(stockCode);	        //初始化右侧盘口窗口
            InitKLine(stockCode);	            //初始化K线图

            //显示K线图和盘口，K线图填充显示
            pnlTimeLine.Visible = false;
            pnlStockInfo.Visible = true;
            pnlKLine.Dock = DockStyle.Fill;//填充
            pnlKLine.Visible = true;
        }

        /// <summary>
        /// 显示行情面板(上证和深圳)
        /// </summary>
        /// <param name="stockCode"></param>
        public void ShowStockInfo(string stockCode)
        {
            // Hides both charts and narrows the whole control to the quote panel's width, leaving
            // only the panel showing.
            InitStockInfo(stockCode);	        //初始化右侧盘口窗口

            pnlKLine.Visible = false;
            pnlTimeLine.Visible = false;

            this.Width = pnlStockInfo.Width;
            pnlStockInfo.Visible = true;
        }
        #endregion

        #region 键盘事件

        /// <summary>
        /// K线图获取焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kLineChart_Click(object sender, EventArgs e)
        {
            // Click handlers move focus to the chart so that its KeyDown handler receives the next
            // keys.
            kLineChart.Focus();
        }

        private void timeLineChart_Click(object sender, EventArgs e)
        {
            timeLineChart.Focus();
        }

        private void stockInfoPanel_Click(object sender, EventArgs e)
        {
                      
        }

        private void stockInfoPanel_MouseClick(object sender, MouseEventArgs e)
        {
           
        }

        private void doubleClickTimer_Tick(object sender, EventArgs e)
        {
           
        }


        Point position = new Point();
        int milliseconds = 0;
        /// <summary>
        /// Windows Forms timer whose interval and Tick handler are set in the StockNo setter.
        /// </summary>
        System.Windows.Forms.Timer doubleClickTimer = new System.Windows.Forms.Timer();
        bool isFirstClick = true;
        bool isDoubleClick = false;
        string returnStr = "";
        MouseEventArgs mev = null;
        #endregion

        private void stockInfoPanel_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The child controls belong to
            // Controls, which base.Dispose disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The left pane of the split container holds both the K-line panel, docked to fill, and
        /// the time-line panel, docked right and 219 wide. The right pane holds the quote panel,
        /// fixed in width with a minimum of 130. The Show methods change visibility and Dock
        /// afterwards, so these values only set the starting layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlKLine = new Alnonex.Framework.HSControls.hsPanel();
            this.kLineChart = new Alnonex.Framework.Quote.KLineChart();
            this.pnlStockInfo = new Alnonex.Framework.HSControls.hsPanel();
            this.stockInfoPanel = new Alnonex.Framework.Quote.StockInfoPanel();
            this.pnlTimeLine = new Alnonex.Framework.HSControls.hsPanel();
            this.timeLineChart = new Alnonex.Framework.Quote.TimeLineChart();
            this.hsSplitContainer1 = new Alnonex.Framework.HSControls.hsSplitContainer();
            this.pnlKLine.SuspendLayout();
            this.pnlStockInfo.SuspendLayout();
            this.pnlTimeLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hsSplitContainer1)).BeginInit();
            this.hsSplitContainer1.Panel1.SuspendLayout();
            this.hsSplitContainer1.Panel2.SuspendLayout();
            this.hsSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlKLine
            // 
            this.pnlKLine.Controls.Add(this.kLineChart);
            this.pnlKLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlKLine.Location = new System.Drawing.Point(0, 0);
            this.pnlKLine.Name = "pnlKLine";
            this.pnlKLine.Size = new System.Drawing.Size(288, 465);
            this.pnlKLine.TabIndex = 0;
            // 
            // kLineChart
            // 
            this.kLineChart.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.kLineChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kLineChart.H5 = null;
            this.kLineChart.Location = new System.Drawing.Point(0, 0);
            this.kLineChart.Name = "kLineChart";
            this.kLineChart.Size = new System.Drawing.Size(288, 465);
            this.kLineChart.StockCode = "";
            this.kLineChart.TabIndex = 0;
            this.kLineChart.Text = "kLineChart1";
            this.kLineChart.Click += new System.EventHandler(this.kLineChart_Click);
            this.kLineChart.DoubleClick += new System.EventHandler(this.kLineChart_DoubleClick);
            // 
            // pnlStockInfo
            // 
            this.pnlStockInfo.AutoScroll = true;
            this.pnlStockInfo.Controls.Add(this.stockInfoPanel);
            this.pnlStockInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStockInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlStockInfo.MinimumSize = new System.Drawing.Size(120, 0);
            this.pnlStockInfo.Name = "pnlStockInfo";
            this.pnlStockInfo.Size = new System.Drawing.Size(181, 465);
            this.pnlStockInfo.TabIndex = 1;
            // 
            // stockInfoPanel
            // 
            this.stockInfoPanel.AutoScroll = true;
            this.stockInfoPanel.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.stockInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.stockInfoPanel.MinimumSize = new System.Drawing.Size(120, 0);
            this.stockInfoPanel.Name = "stockInfoPanel";
            this.stockInfoPanel.Size = new System.Drawing.Size(181, 465);
            this.stockInfoPanel.TabIndex = 0;
            this.stockInfoPanel.Text = "stockInfoPanel1";
            this.stockInfoPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.stockInfoPanel_DoubleClick);
            this.stockInfoPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stockInfoPanel_MouseDown);
            // 
            // pnlTimeLine
            // 
            this.pnlTimeLine.Controls.Add(this.timeLineChart);
            this.pnlTimeLine.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTimeLine.Location = new System.Drawing.Point(288, 0);
            this.pnlTimeLine.Name = "pnlTimeLine";
            this.pnlTimeLine.Size = new System.Drawing.Size(219, 465);
            this.pnlTimeLine.TabIndex = 2;
            // 
            // timeLineChart
            // 
            this.timeLineChart.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.timeLineChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeLineChart.H5 = null;
            this.timeLineChart.Location = new System.Drawing.Point(0, 0);
            this.timeLineChart.Name = "timeLineChart";
            this.timeLineChart.Size = new System.Drawing.Size(219, 465);
            this.timeLineChart.StockCode = "";
            this.timeLineChart.TabIndex = 0;
            this.timeLineChart.Text = "timeLineChart1";
            this.timeLineChart.Click += new System.EventHandler(this.timeLineChart_Click);
            this.timeLineChart.DoubleClick += new System.EventHandler(this.timeLineChart_DoubleClick);
            // 
            // hsSplitContainer1
            // 
            this.hsSplitContainer1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.hsSplitContainer1.CustomTheme = false;
            this.hsSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.hsSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.hsSplitContainer1.Name = "hsSplitContainer1";
            this.hsSplitContainer1.Panel1.Controls.Add(this.pnlKLine);
            this.hsSplitContainer1.Panel1.Controls.Add(this.pnlTimeLine);
            this.hsSplitContainer1.Panel2.AutoScroll = true;
            this.hsSplitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.hsSplitContainer1.Panel2.Controls.Add(this.pnlStockInfo);
            this.hsSplitContainer1.Panel2MinSize = 130;
            this.hsSplitContainer1.Size = new System.Drawing.Size(689, 465);
            this.hsSplitContainer1.SplitterDistance = 507;
            this.hsSplitContainer1.SplitterWidth = 1;
            this.hsSplitContainer1.TabIndex = 0;
            // 
            // UCQuoteEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsSplitContainer1);
            this.Name = "UCQuoteEx";
            this.Size = new System.Drawing.Size(689, 465);
            this.pnlKLine.ResumeLayout(false);
            this.pnlStockInfo.ResumeLayout(false);
            this.pnlTimeLine.ResumeLayout(false);
            this.hsSplitContainer1.Panel1.ResumeLayout(false);
            this.hsSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hsSplitContainer1)).EndInit();
            this.hsSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
