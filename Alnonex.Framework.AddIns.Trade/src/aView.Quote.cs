/*
 * Joins the view to the quote feed once its controls exist. The first OnCreateControl call
 * registers handlers on the static SdkCallback and Subscribe events and on the quote area's keys
 * and bounds. It then builds the quote-board rows from the code table. Pushed quotes are
 * marshalled onto the UI thread and written into matching rows. Trade pushes become
 * "time,price,volume,direction,code" strings for the tick window. Re-initialisation events reload
 * the board, time chart, K-line chart or info panel through onUi. The quote area's screen bounds
 * are copied into GlobalData, where the tick window reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.Quote.ChartElement;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 行情区的接入：报价盘的代码行（代码表）、报价盘主推（Subscribe.CallBackEvent），
    /// 以及行情重新初始化时的刷新（SdkCallback.CallInitEvent / CallTimeInitEvent / CallKineInitEvent / CallStockInfoInitEvent）。
    /// </summary>
    public partial class aView
    {
        /// <summary>
        /// This flag keeps subscriptions and row loading to a single run per instance, even if
        /// OnCreateControl is called again.
        /// </summary>
        private bool quoteAreaJoined = false;

        protected override void OnCreateControl()
        {
            // UserControl.OnCreateControl 触发 OnLoad（OnLoadPart 在其中挂好报价盘与走势的事件），之后接入行情区。
            base.OnCreateControl();
            // The designer and a missing quote connection skip joining. The flag is set before
            // subscribing, so the join is not retried later.
            if (DesignMode || quoteAreaJoined || !GlobalData.isQuoteConnect) return;
            quoteAreaJoined = true;

            // Each static event is unsubscribed before it is subscribed, so a handler is attached
            // once. The static events also keep this instance reachable while subscribed.
            SdkCallback.CallInitEvent -= new EventHandler(QuoteInit_SendSuccess);
            SdkCallback.CallInitEvent += new EventHandler(QuoteInit_SendSuccess);
            SdkCallback.CallTimeInitEvent -= new EventHandler(TimeInit_SendSuccess);
            SdkCallback.CallTimeInitEvent += new EventHandler(TimeInit_SendSuccess);
            SdkCallback.CallKineInitEvent -= new EventHandler(KLineInit_SendSuccess);
            SdkCallback.CallKineInitEvent += new EventHandler(KLineInit_SendSuccess);
            SdkCallback.CallStockInfoInitEvent -= new EventHandler(StockInfoInit_SendSuccess);
            SdkCallback.CallStockInfoInitEvent += new EventHandler(StockInfoInit_SendSuccess);
            Subscribe.CallBackEvent -= new Action<List<QuoteData>>(QuoteList_SendSuccess);
            Subscribe.CallBackEvent += new Action<List<QuoteData>>(QuoteList_SendSuccess);
            Subscribe.CallBackEventTrade -= new Action<QuoteData>(FenBiPush);
            Subscribe.CallBackEventTrade += new Action<QuoteData>(FenBiPush);

            // F1（分笔）由视图的按键（view_KeyDown）打开，分笔窗口再按行情区摆放
            quotePanel1.KeyDown -= new KeyEventHandler(QuoteArea_KeyDown);
            quotePanel1.KeyDown += new KeyEventHandler(QuoteArea_KeyDown);
            ucQuoteEx1.timeLineChart.KeyDown -= new KeyEventHandler(QuoteArea_KeyDown);
            ucQuoteEx1.timeLineChart.KeyDown += new KeyEventHandler(QuoteArea_KeyDown);
            ucQuoteEx1.kLineChart.KeyDown -= new KeyEventHandler(QuoteArea_KeyDown);
            ucQuoteEx1.kLineChart.KeyDown += new KeyEventHandler(QuoteArea_KeyDown);

            // 分笔、明细等浮动窗口按行情区的大小与位置摆放
            ucQuoteEx1.SizeChanged -= new EventHandler(QuoteArea_Moved);
            ucQuoteEx1.SizeChanged += new EventHandler(QuoteArea_Moved);
            ucQuoteEx1.LocationChanged -= new EventHandler(QuoteArea_Moved);
            ucQuoteEx1.LocationChanged += new EventHandler(QuoteArea_Moved);

            // 报价盘跟随代码表：先放行，后取行情
            loadQuoteRows();
        }

        private void QuoteArea_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal F1 exactly, so modified F1 presses are ignored.
            if (e.KeyData != Keys.F1) return;
            setQuoteAreaBounds();
            GlobalData.FenBiChangeSize();
        }

        private void QuoteArea_Moved(object sender, EventArgs e)
        {
            // A hidden quote area is not measured, so GlobalData keeps the last visible bounds.
            if (!ucQuoteEx1.Visible) return;
            setQuoteAreaBounds();
            GlobalData.FenBiChangeSize();
        }

        /// <summary>
        /// GlobalData.quoteWeight/quoteHeight 为行情区大小；mainFormLocaX/Y 使分笔窗口（放在 X+1、Y+89 处）正好盖住行情区。
        /// </summary>
        private void setQuoteAreaBounds()
        {
            // PointToScreen needs a handle, and a zero-sized area would give useless bounds.
            if (!ucQuoteEx1.IsHandleCreated || ucQuoteEx1.Width <= 0 || ucQuoteEx1.Height <= 0) return;
            System.Drawing.Point p = ucQuoteEx1.PointToScreen(System.Drawing.Point.Empty);
            GlobalData.quoteWeight = ucQuoteEx1.Width;
            GlobalData.quoteHeight = ucQuoteEx1.Height;
            GlobalData.mainFormLocaX = p.X - 1;
            // Example: area at screen (200,150) stores X 199 and Y 61, and the tick window at X+1,
            // Y+89 lands back on (200,150).
            GlobalData.mainFormLocaY = p.Y - 89;
        }

        /// <summary>
        /// 按代码表（GlobalData.getStockIDAndName）生成报价盘各行，登记可见代码并订阅主推。
        /// </summary>
        private void loadQuoteRows()
        {
            DataTable codes = GlobalData.getStockIDAndName();
            // A null or empty table leaves the existing rows and subscriptions unchanged.
            if (codes == null || codes.Rows.Count == 0) return;

            List<Row> rows = new List<Row>();
            List<string> codeList = new List<string>();
            foreach (DataRow dr in codes.Rows)
            {
                string code = Convert.ToString(dr["StockID"]);
                // Blank and repeated codes are skipped; the first row's name wins for a repeated
                // code.
                if (code == "" || codeList.Contains(code)) continue;
                codeList.Add(code);
                rows.Add(new Row(code, Convert.ToString(dr["StockName"])));
            }
            quotePanel1.RowCollection = rows;
            // drawRowList gets its own copy, separate from the list used below.
            GlobalData.drawRowList = new List<string>(codeList);
            // The visible list is cleared and refilled under a lock, so other code locking the
            // same list never sees it half-filled.
            lock (GlobalData.StockCodeVisibleList)
            {
                GlobalData.StockCodeVisibleList.Clear();
                GlobalData.StockCodeVisibleList.AddRange(codeList);
            }
            // Without H5 the rows are shown but no quote data is loaded for them.
            if (GlobalData.H5 != null)
            {
                quotePanel1.H5 = GlobalData.H5;
                // 各行经 H5 适配器订阅；同一会话上的主推也经 SdkCallback 到 Subscribe（报价盘、盘口、分笔）
                quotePanel1.LoadQuoteData();
            }
        }

        /// <summary>
        /// 报价盘主推（只在 TimeKLineQuoteVisible == 0 时到来）：写入对应行的最新、买卖价与总量。
        /// </summary>
        private void QuoteList_SendSuccess(List<QuoteData> list)
        {
            // Pushes can arrive off the UI thread. They are dropped if the view is disposed or has
            // no handle, and otherwise queued with BeginInvoke.
            if (list == null || IsDisposed || !IsHandleCreated) return;
            BeginInvoke(new MethodInvoker(() =>
            {
                foreach (QuoteData data in list)
                {
                    foreach (Row row in quotePanel1.RowCollection)
                    {
                        // Every row is scanned for each item, so all rows with a matching code are
                        // updated.
                        if (row.StockCode != data.StockID) continue;
                        // A zero last or previous close keeps the old value. Bid and ask fall back
                        // to buypx/sellpx when the depth lists are empty.
                        if (data.last != 0) row.LastPrice = data.last;
                        if (data.preClose != 0) row.PrevClosePrice = data.preClose;
                        row.BuyPrice = data.bidPriceList != null && data.bidPriceList.Count > 0 ? data.bidPriceList[0] : data.buypx;
                        row.SellPrice = data.offerPriceList != null && data.offerPriceList.Count > 0 ? data.offerPriceList[0] : data.sellpx;
                        row.Volume = data.vol;
                    }
                }
                // The board is repainted once per batch rather than once per row.
                quotePanel1.Invalidate();
            }));
        }

        /// <summary>
        /// 成交主推转给分笔窗口（TickDirecForm.AsynTime_SendSuccess 经 GlobalData.CallFenBi 接收）。
        /// </summary>
        private static void FenBiPush(QuoteData data)
        {
            string tick = FenBiTick(data);
            if (tick != null) GlobalData.callFenBi(tick);
        }

        /// <summary>
        /// 主推到分笔串 "时间,价格,现量,方向,代码"：方向按成交价对卖一/买一判为 B、S，其余为 none；无现量时为 null。
        /// </summary>
        public static string FenBiTick(QuoteData data)
        {
            // Null, zero-price or zero-volume pushes produce no tick.
            if (data == null || data.last == 0 || data.lastVol <= 0) return null;
            uint t = data.timestamp;
            // Example: timestamp 93015500 is above 235959, so it becomes 93015, formats as
            // "093015" and then "09:30:15".
            if (t > 235959) t /= 1000;   // 带毫秒 HHmmssfff
            string time = t.ToString("000000");
            time = time.Substring(0, 2) + ":" + time.Substring(2, 2) + ":" + time.Substring(4, 2);
            decimal sell1 = data.offerPriceList != null && data.offerPriceList.Count > 0 ? data.offerPriceList[0] : data.sellpx;
            decimal buy1 = data.bidPriceList != null && data.bidPriceList.Count > 0 ? data.bidPriceList[0] : data.buypx;
            // Example: ask 10.02 and bid 10.00 give B for a last of 10.02, S for 10.00 and none
            // for 10.01.
            string direction = sell1 != 0 && data.last >= sell1 ? "B" : (buy1 != 0 && data.last <= buy1 ? "S" : "none");
            return time + "," + data.last + "," + data.lastVol + "," + direction + "," + data.StockID;
        }

        /// <summary>行情重新初始化：报价盘重取行情</summary>
        private void QuoteInit_SendSuccess(object sender, EventArgs e)
        {
            onUi(() =>
            {
                // An empty board is built from scratch; otherwise only the quote data is reloaded.
                if (quotePanel1.RowCollection.Count == 0) loadQuoteRows();
                else quotePanel1.LoadQuoteData();
            });
        }

        /// <summary>行情重新初始化：分时图重取</summary>
        private void TimeInit_SendSuccess(object sender, EventArgs e)
        {
            onUi(() => ucQuoteEx1.timeLineChart.LoadQuoteData());
        }

        /// <summary>行情重新初始化：K线图重取</summary>
        private void KLineInit_SendSuccess(object sender, EventArgs e)
        {
            onUi(() => ucQuoteEx1.kLineChart.LoadQuoteData());
        }

        /// <summary>行情重新初始化：盘口重取</summary>
        private void StockInfoInit_SendSuccess(object sender, EventArgs e)
        {
            onUi(() => ucQuoteEx1.stockInfoPanel.LoadQuoteData());
        }

        private void onUi(MethodInvoker action)
        {
            // Calls after disposal or before the handle exists are dropped. Calls from other
            // threads are queued onto the UI thread.
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired) BeginInvoke(action);
            else action();
        }
    }
}
