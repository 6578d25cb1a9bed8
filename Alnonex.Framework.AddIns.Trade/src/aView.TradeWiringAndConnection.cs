/*
 * Sets up the trade view: it registers handlers for quote, stock-info, trade-push and logout
 * events, and binds the trade control's buttons and buy-panel delegates to handlers on this view.
 * Each subscription is removed before it is added, so calling the init methods more than once
 * still leaves a single registration. Connection-status and reconnect notifications are moved onto
 * the UI thread with BeginInvoke, each guarded by IsHandleCreated and !IsDisposed checks. A
 * thread-pool worker waits until the main form is no longer minimized and then shows the welcome
 * announcement. Double-clicks on the quote list lead to the login prompt, to the unlock screen
 * with a saved quick trade, or to order entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;
using Alnonex.Framework.MVP;
using System.Runtime.Remoting.Messaging;
using Alnonex.Framework.Communication;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Quote;
using System.Drawing.Drawing2D;
using Alnonex.Framework.Entity;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {

        private void initTrade()
        {

            // Removing a handler that is not attached does nothing, so this remove-then-add pair
            // leaves exactly one quote_SendSuccess registration however often initTrade runs; a
            // bare += would make each extra run handle every event once more.
            quoteSuccess -= quote_SendSuccess;
            quoteSuccess += quote_SendSuccess;

            allStockInfoSuccess -= allStockInfo_SendSuccess;
            allStockInfoSuccess += allStockInfo_SendSuccess;

            initAllStockInfoSuccess -= initAllStockInfo_SendSuccess;
            initAllStockInfoSuccess += initAllStockInfo_SendSuccess;

            // The same pattern applies to the trade push callback, which hands each QuoteData to
            // Asyn_SendSuccess.
            Subscribe.CallBackEventTrade -= new Action<QuoteData>(Asyn_SendSuccess);
            Subscribe.CallBackEventTrade += new Action<QuoteData>(Asyn_SendSuccess);

            // loginOutSuc is wired to the global logout event with the same remove-then-add
            // pattern.
            GlobalData.loginOutEvent -= new EventHandler(loginOutSuc);
            GlobalData.loginOutEvent += new EventHandler(loginOutSuc);


            initMangLoginBtn();
            initLableName();
            initAllStockInfo();
            initOtcexchType();
            // After hsPanel12 is hidden, system parameters are fetched through tradeBizUnity
            // before initPanelAndBtn and initSystemParam run, in that sequence.
            this.hsPanel12.Visible = false;
            this.ucTrade1.PanelQuotation.initColorLB();
            tradeBizUnity.getSystemParam();
            initPanelAndBtn();
            initSystemParam();


        }





        /// <summary>
        /// Connects every event exposed by ucTrade1 and its sub-panels to this view's handlers,
        /// using the remove-then-add pattern so repeated calls do not stack handlers.
        /// </summary>
        private void initTradeDelegate()
        {

            this.ucTrade1.BtnBuyClickEventHandler -= this.btnBuy_Click;
            this.ucTrade1.BtnBuyClickEventHandler += this.btnBuy_Click;

            this.ucTrade1.BtnSellClickEventHandler -= this.btnSell_Click;
            this.ucTrade1.BtnSellClickEventHandler += this.btnSell_Click;

            this.ucTrade1.BtnRevokeClickEventHandler -= this.btnRevoke_Click;
            this.ucTrade1.BtnRevokeClickEventHandler += this.btnRevoke_Click;

            this.ucTrade1.BtnFundClickEventHandler -= this.btnFund_Click;
            this.ucTrade1.BtnFundClickEventHandler += this.btnFund_Click;

            this.ucTrade1.BtnNowDayOrderClickEventHandler -= this.btnNowDayOrder_Click;
            this.ucTrade1.BtnNowDayOrderClickEventHandler += this.btnNowDayOrder_Click;

            this.ucTrade1.BtnDealClickEventHandler -= this.btnDeal_Click;
            this.ucTrade1.BtnDealClickEventHandler += this.btnDeal_Click;

            this.ucTrade1.BtnTopInClickEventHandler -= this.btnTopIn_Click;
            this.ucTrade1.BtnTopInClickEventHandler += this.btnTopIn_Click;

            this.ucTrade1.BtnTopOutClickEventHandler -= this.btnTopOut_Click;
            this.ucTrade1.BtnTopOutClickEventHandler += this.btnTopOut_Click;

            this.ucTrade1.BtnManyLoginAccount_ClickEventHandler -= this.btnManyLoginAccount_Click;
            this.ucTrade1.BtnManyLoginAccount_ClickEventHandler += this.btnManyLoginAccount_Click;

            this.ucTrade1.CmbManyLoginAccount_ValueChangedEventHandler -= this.cmbManyLoginAccount_ValueChanged;
            this.ucTrade1.CmbManyLoginAccount_ValueChangedEventHandler += this.cmbManyLoginAccount_ValueChanged;

            this.ucTrade1.BtnDeleteAccount_ClickEventHandler -= this.btnDeleteAccount_Click;
            this.ucTrade1.BtnDeleteAccount_ClickEventHandler += this.btnDeleteAccount_Click;

            this.ucTrade1.BtnAllFresh_ClickEventHandler -= this.btnAllFresh_Click;
            this.ucTrade1.BtnAllFresh_ClickEventHandler += this.btnAllFresh_Click;

            this.ucTrade1.BtnAllOut_ClickEventHandler -= this.btnAllOut_Click;
            this.ucTrade1.BtnAllOut_ClickEventHandler += this.btnAllOut_Click;

            this.ucTrade1.BtnLock_ClickEventHandler -= this.btnLock_Click;
            this.ucTrade1.BtnLock_ClickEventHandler += this.btnLock_Click;

            this.ucTrade1.BtnSystem_ClickEventHandler -= this.btnSystem_Click;
            this.ucTrade1.BtnSystem_ClickEventHandler += this.btnSystem_Click;

            this.ucTrade1.BtnHelp_ClickEventHandler -= this.btnHelp_Click;
            this.ucTrade1.BtnHelp_ClickEventHandler += this.btnHelp_Click;

            this.ucTrade1.ButtonOpen_ClickEventHandler -= this.hsButtonOpen_Click;
            this.ucTrade1.ButtonOpen_ClickEventHandler += this.hsButtonOpen_Click;

            this.ucTrade1.BtnQuote_Click_1 -= this.btnQuote_Click_1;
            this.ucTrade1.BtnQuote_Click_1 += this.btnQuote_Click_1;

            this.ucTrade1.BtnTradeMax_Click -= this.btnTradeMax_Click;
            this.ucTrade1.BtnTradeMax_Click += this.btnTradeMax_Click;

            this.ucTrade1.BtnTradeClose_Click -= this.btnTradeClose_Click;
            this.ucTrade1.BtnTradeClose_Click += this.btnTradeClose_Click;

            //买入区按钮Delegate
            this.ucTrade1.PanelBuy.initSCOtherInfoBuy -= this.initSCOtherInfoBuy;
            // Buy-panel delegates follow; getStockText is the same method initQuoteReConnect calls
            // to read the locked stock code.
            this.ucTrade1.PanelBuy.initSCOtherInfoBuy += this.initSCOtherInfoBuy;

            this.ucTrade1.PanelBuy.dealBuyAndSellQuoteChange -= this.dealBuyAndSellQuoteChange;
            this.ucTrade1.PanelBuy.dealBuyAndSellQuoteChange += this.dealBuyAndSellQuoteChange;

            this.ucTrade1.PanelBuy.reInitCodeInfo -= this.reInitCodeInfo;
            this.ucTrade1.PanelBuy.reInitCodeInfo += this.reInitCodeInfo;

            this.ucTrade1.PanelBuy.useKeyBoard -= this.UseKeyBoard;
            this.ucTrade1.PanelBuy.useKeyBoard += this.UseKeyBoard;

            this.ucTrade1.PanelBuy.getStockText -= this.getStockText;
            this.ucTrade1.PanelBuy.getStockText += this.getStockText;

            this.ucTrade1.PanelBuy.getOtcexchType -= this.getOtcexchType;
            this.ucTrade1.PanelBuy.getOtcexchType += this.getOtcexchType;

            this.ucTrade1.PanelBuy.sstUserInfo -= this.sstUserInfo;
            this.ucTrade1.PanelBuy.sstUserInfo += this.sstUserInfo;

            this.ucTrade1.PanelBuy.doBuy -= this.doBuy;
            this.ucTrade1.PanelBuy.doBuy += this.doBuy;

            this.ucTrade1.PanelBuy.SendTradeInfo -= this.TradeInfo;
            this.ucTrade1.PanelBuy.SendTradeInfo += this.TradeInfo;

            // The direction is reversed here: this view's matchInfoSuc is the source and the buy
            // panel's matchTradeInfo is the listener.
            matchInfoSuc -= this.ucTrade1.PanelBuy.matchTradeInfo;
            matchInfoSuc += this.ucTrade1.PanelBuy.matchTradeInfo;

            this.ucTrade1.PanelBuy.doBuyAccountQuery -= doBuyAccountQuery;
            this.ucTrade1.PanelBuy.doBuyAccountQuery += doBuyAccountQuery;

            // Clicks on the quotation panel's buy-1 labels and double-clicks on the holdings grid
            // are also handled by this view.
            this.ucTrade1.PanelQuotation.LbBuy1A_ClickEventHandler -= this.lbbuy1A_Click;
            this.ucTrade1.PanelQuotation.LbBuy1A_ClickEventHandler += this.lbbuy1A_Click;

            this.ucTrade1.PanelQuotation.LbBuy1P_ClickEventHandler -= this.lbbuy1P_Click;
            this.ucTrade1.PanelQuotation.LbBuy1P_ClickEventHandler += this.lbbuy1P_Click;

            this.ucTrade1.BuyView.dgvHoldAmountView_DoubleClick -= this.dgvHoldAmountView_DoubleClick;
            this.ucTrade1.BuyView.dgvHoldAmountView_DoubleClick += this.dgvHoldAmountView_DoubleClick;


        }


        private void initMangLoginBtn()
        {
            // Under isTongYiDengLu, account switching and deletion are disabled, the account box
            // is locked and the unlock prompt asks only for the trade password.
            if (HttpCommunicationClass.isTongYiDengLu)
            {
                this.ucTrade1.BtnManyLoginAccount.Visible = false;
                this.ucTrade1.CmbManyLoginAccount.Enabled = false;
                this.ucTrade1.BtnDeleteAccount.Enabled = false;
                this.ucTrade1.BtnDeleteAccount.BackgroundImage = Properties.Resources.zhuxiao_2;
                this.tbAccount.Enabled = false;
                this.hsLabel40.Text = "请输入交易密码解锁";
            }

            // GlobalData.manyAccountIsShow then sets the visibility of the multi-account button
            // and combo.
            this.ucTrade1.btnManyLoginAccount.Visible = GlobalData.manyAccountIsShow;
            this.ucTrade1.cmbManyLoginAccount.Visible = GlobalData.manyAccountIsShow;
        }

        private void initLableName()
        {

            // The caption is the product name followed by 信息; for example, a productName of "ABC"
            // gives "ABC信息".
            this.btnLeftProductInfo.Caption = String.Format("{0}信息", GlobalData.productName);

        }


        /// <summary>
        /// Puts all eight buttons back to their normal images, then gives the passed button its
        /// highlighted "_2" image; passing null leaves everything normal.
        /// </summary>
        private void setButtunImage(hsButton button)
        {
            this.ucTrade1.btnBuy.BackgroundImage = Properties.Resources.f2_1;
            this.ucTrade1.btnRevoke.BackgroundImage = Properties.Resources.f4_1;
            this.ucTrade1.btnDeal.BackgroundImage = Properties.Resources.f9_1;
            this.ucTrade1.btnFund.BackgroundImage = Properties.Resources.f7_1;
            this.ucTrade1.btnSell.BackgroundImage = Properties.Resources.f3_1;
            this.ucTrade1.btnNowDayOrder.BackgroundImage = Properties.Resources.f8_1;
            this.ucTrade1.btnTopIn.BackgroundImage = Properties.Resources.btn8;
            this.ucTrade1.btnTopOut.BackgroundImage = Properties.Resources.btn8;

            if (button != null)
            {
                // Buttons are matched by Name. btnTopIn and btnTopOut have no highlighted branch,
                // so passing either one leaves them showing btn8.
                if (button.Name == this.ucTrade1.btnBuy.Name) button.BackgroundImage = Properties.Resources.f2_2;
                else if (button.Name == this.ucTrade1.btnSell.Name) button.BackgroundImage = Properties.Resources.f3_2;
                else if (button.Name == this.ucTrade1.btnRevoke.Name) button.BackgroundImage = Properties.Resources.f4_2;
                else if (button.Name == this.ucTrade1.btnFund.Name) button.BackgroundImage = Properties.Resources.f7_2;
                else if (button.Name == this.ucTrade1.btnDeal.Name) button.BackgroundImage = Properties.Resources.f9_2;
                else if (button.Name == this.ucTrade1.btnNowDayOrder.Name) button.BackgroundImage = Properties.Resources.f8_2;
            }
        }


        /// <summary>
        /// Marks the passed button as the selected one by clearing every Tag to false and setting
        /// its Tag to true; passing null clears the selection. Tag holds a boxed bool, so readers
        /// must unbox it.
        /// </summary>
        private void setButtonTag(hsButton button)
        {

            this.ucTrade1.btnBuy.Tag = false;
            this.ucTrade1.btnRevoke.Tag = false;
            this.ucTrade1.btnDeal.Tag = false;
            this.ucTrade1.btnFund.Tag = false;
            this.ucTrade1.btnSell.Tag = false;
            this.ucTrade1.btnNowDayOrder.Tag = false;
            this.ucTrade1.btnTopIn.Tag = false;
            this.ucTrade1.btnTopOut.Tag = false;

            if (button != null)
            {
                button.Tag = true;
            }
        }


        private void otherThreadShowWel()
        {
            // This runs on a pool thread so the waits below do not block the UI.
            ThreadPool.QueueUserWorkItem(o =>
            {
                // The method returns early when the welcome is not due today or there is no
                // container.
                if (!tradeBizUnity.getIsTodayShow())
                    return;
                if (this.addInContainer == null)
                    return;
                // The cast requires addInContainer to be a Form; any other container type throws
                // InvalidCastException on this worker thread.
                Form mainForm = (Form)this.addInContainer;
                // WindowState is polled every 100 ms until the form is Normal or Maximized, which
                // means it waits while the form is minimized.
                while (mainForm.WindowState != FormWindowState.Maximized && mainForm.WindowState != FormWindowState.Normal)
                {
                    Thread.Sleep(100);
                }
                tradeBizUnity.initWelcomeFileName();
                // Joining the current thread with a timeout cannot succeed, so this blocks for the
                // full 1800 ms, like a sleep.
                Thread.CurrentThread.Join(1800);
                // BeginInvoke moves the dialog onto the UI thread. The handle and disposed checks
                // are repeated inside the delegate because the view can close between queuing and
                // execution.
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        if (this.IsHandleCreated && !this.IsDisposed)
                        {
                            showWelcomeAnment();
                        }
                    }));
                }
            });
        }

        /// <summary>
        /// Builds the announcement dialog and shows it modally, centred by this view's size.
        /// </summary>
        private void showWelcomeAnment()
        {
            WelcomeAnnouncement welcomeAnnouncement = new WelcomeAnnouncement();

            String result = welcomeAnnouncement.showWeb();
            // A result of "none" from showWeb means there is nothing to display, so no dialog
            // opens.
            if (result == "none")
                return;
            welcomeAnnouncement.weilcomeFileStr = result;
            welcomeAnnouncement.StartPosition = FormStartPosition.Manual;
            // Centering uses integer division; for example, a view width of 1200 and a dialog
            // width of 600 give x = 300, and the same is done for the height.
            welcomeAnnouncement.Location = new Point(Convert.ToInt32((this.Width - welcomeAnnouncement.Size.Width) / 2), Convert.ToInt32((this.Height - welcomeAnnouncement.Size.Height) / 2));
            welcomeAnnouncement.ShowDialog();

        }












        /// <summary>
        /// Refreshes the quote list together with the view itself.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            this.quotePanel1.Refresh();
        }

        private void ConnectStatus_SendSuccess(object sender, EventArgs e)
        {
            // Looks up the shared ConnectStatusItem under the key "ConnetStatusItem" and, on first
            // use, creates one bound to toolStripLabel5 and registers it under that key, which
            // must match exactly for later lookups. The result of Add is used as the item.
            ConnectStatusItem statusItem = (ConnectStatusItem)base.AddInController.WorkItem.Items.Get("ConnetStatusItem")
                ?? base.AddInController.WorkItem.Items.Add(new ConnectStatusItem(toolStripLabel5), "ConnetStatusItem");
            // sender carries the status text as a string.
            statusItem.changeConnectStatus(sender as String);
        }


        private void ReInitQuoteInfo_SendSuccess(object sender, EventArgs e)
        {
            // A quote re-initialisation request re-runs the OTC code query.
            otcCodeQuery();
        }











        private void ConnectStatusChange_SendSuccess(object sender, EventArgs e)
        {

            // The event may arrive off the UI thread, so the label update is marshalled with
            // BeginInvoke.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new Action(()=>{
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        // sender must be a non-null string; a null status throws on Equals.
                        String status = sender as String;

                        // Only "UnConnect" and "Connect" are recognised; any other value leaves
                        // the icon and connectStatusStr unchanged.
                        if (status.Equals("UnConnect"))
                        {
                            this.toolStripLabel5.BackgroundImage = Properties.Resources.duankai;
                            connectStatusStr = "断开";
                        }
                        else if (status.Equals("Connect"))
                        {
                            this.toolStripLabel5.BackgroundImage = Properties.Resources.lianjie;
                            connectStatusStr = "连接";
                        }

                    }
                }));

            }

        }



        private void ConnectInitQuote_SendSuccess(object sender, EventArgs e)
        {
            // The reconnect refresh is marshalled onto the UI thread.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new Action(()=>{
                    initQuoteReConnect();
                }));
            }

        }

        /// <summary>
        /// Refreshes whichever quote view is active after a reconnect, then re-selects the stock in
        /// the trade panel when that panel is expanded.
        /// </summary>
        private void initQuoteReConnect()
        {


            // A value of 0 means the quote list is showing; any other value refreshes ucQuoteEx1
            // for its current stock.
            if (GlobalData.TimeKLineQuoteVisible == 0)
            {
                quotePanel1.outRefeshData();
            }
            else
            {
                ucQuoteEx1.initReflesh(ucQuoteEx1.StockNo);
            }


            // The trade panel is updated only when Panel2 is expanded.
            if (!hsSplitContainer2.Panel2Collapsed)
            {

                String innnerCode = "";
                // While a buy or sell stock is locked, the locked code wins over the quote
                // selection.
                if (GlobalData.isLockStockBuy || GlobalData.isLockStockSell)
                {
                    innnerCode = getStockText();
                }
                else
                {
                    if (GlobalData.TimeKLineQuoteVisible == 0)
                    {
                        innnerCode = quotePanel1.getSelectCode();
                    }
                    else
                    {
                        innnerCode = ucQuoteEx1.StockNo;
                    }
                }
                // The chosen code is written back to the trade panel and passed to tradeSuc.
                setTextCode(innnerCode);
                tradeSuc(innnerCode);
            }
        }




        /// <summary>
        /// Only a double-click that selects a row on the quote list is acted on.
        /// </summary>
        private void quotePanel1_DoubleClick(object sender, MouseEventArgs e)
        {
            if (quotePanel1.clickSelectRow(e.Location, 2))
            {
                Decimal price = quotePanel1.getClickPrice(e.Location);
                // A non-zero price starts a quick trade; a zero price is handled as if Enter had
                // been pressed on the list.
                if (price != 0)
                {
                    // With no logged-in account, the account login prompt opens and the trade
                    // stops.
                    if (GlobalData.account == "")
                    {
                        btnManyLoginAccount_Click(null, null);
                        return;
                    }
                    String innerCode = quotePanel1.getSelectCode();
                    if (!isLegelStockNo(innerCode))
                        return;
                    String stockName = quotePanel1.getSelectCodeName();
                    String codeType = GlobalData.getCodeType(innerCode);

                    // While the view is locked, the unlock screen opens through one of two buttons
                    // chosen by isTopGuanWangBtn. The trade is saved as "flag,price,name,code",
                    // for example "买价,12.30,name,code", and the password box gets focus.
                    if (isLock)
                    {
                        if (GlobalData.isTopGuanWangBtn)
                        {
                            btnTrade_Click_1(null, null);
                        }
                        else
                        {
                            hsButton23_Click(null, null);
                        }

                        isHaveQuickTrade = true;
                        quickTradeSaveStr = quotePanel1.quickTradeFlag + "," + price + "," + stockName + "," + innerCode;

                        this.tbPassword.Focus();

                        return;
                    }

                    // Codes of the agree or market type are ignored without a message.
                    if (codeType.Equals(GlobalData.agreeValue) || codeType.Equals(GlobalData.marketValue))
                    {
                        return;
                    }
                    // The text after the last dot is the type; for example, "SH.INDEX" gives
                    // "INDEX". If there is no dot, LastIndexOf returns -1 and the whole string is
                    // used.
                    String typeStr = codeType.Substring(codeType.LastIndexOf(".") + 1);
                    if (typeStr.Equals("INDEX"))
                    {
                        showTip("指数不允许交易");
                        return;
                    }
                    // A 买价 flag sends side "1"; any other flag sends "2".
                    if (quotePanel1.quickTradeFlag.Equals("买价"))
                    {
                        listingSingleClickStockEvent(true,price.ToString(), innerCode, stockName, "1");
                    }
                    else
                    {
                        listingSingleClickStockEvent(true,price.ToString(), innerCode, stockName, "2");
                    }

                    }
                else
                {
                    quotePanel1_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                }



            }
        }
        /// <summary>
        /// Returns 0 when nothing is focused, 1 for the quote list, 2 for the time-line chart and 3
        /// for the K-line chart. Only the view matching TimeKLineQuoteVisible (0, 1 or 2) is
        /// checked, so at most one of the tests can succeed.
        /// </summary>
        private int getQuoteFocus()
        {
            int focus = 0;
            if (GlobalData.TimeKLineQuoteVisible == 0 && quotePanel1.Focused)
            {
                focus = 1;
            }

            if (GlobalData.TimeKLineQuoteVisible == 1 && ucQuoteEx1.timeLineChart.Focused)
            {
                focus = 2;
            }
            if (GlobalData.TimeKLineQuoteVisible == 2 && ucQuoteEx1.kLineChart.Focused)
            {
                focus = 3;
            }
            return focus;
        }
    }
}
