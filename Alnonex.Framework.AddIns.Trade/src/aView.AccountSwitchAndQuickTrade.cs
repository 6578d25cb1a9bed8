/*
 * Handles the trade add-in's account login and switching, several left-menu query panels, and
 * one-click buy and sell from the quote view. Most state is shared through static GlobalData
 * fields: the current account and password, the selected left-menu item (curItemID), and the lock
 * flags. The panel handlers also set instance flags such as historyDealPanelGrid. Most panel
 * handlers clear the panel, apply a column layout looked up by group ID and grid name in
 * xmlLayoutInfo, and only then start a query, so the grid has its columns before rows arrive. The
 * two account selectors, ucTrade1.CmbManyLoginAccount and tbAccount, copy each selection into
 * GlobalData and into each other. Quick buy and sell take a code and price from either the quote
 * list or ucQuoteEx1, then either keep the order for a password prompt or open the delisting
 * detail form.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.Entity;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.Communication;
using Alnonex.Framework.MVP;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.Quote;

using AddIns_Global_View;
using System.Runtime.Remoting;


using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace Alnonex.Framework.AddIns
{
    #region 插件模型
    public partial class aView : AddInPartBase
    {


        /// <summary>
        /// Opens the history-deal panel. Its start date is set before the query runs, the column
        /// layout is applied on every click, and the query uses the panel's own button handler with
        /// null arguments, as if the user had pressed it.
        /// </summary>
        private void btnLeftHistoryDeal_Click(object sender, EventArgs e)
        {
            //清空部分属性值
            ucTrade1.UcTransactionHistory1.clearHistoryDealPanel();

            // Example: clicked on the 20th at 14:05, the range starts on the 13th at 14:05,
            // because the time of day is kept.
            ucTrade1.UcTransactionHistory1.DtpHistoryDealStart.Value = DateTime.Now.AddDays(-7);

            string groupID = "619904";//历史成交查询
            string gridName = "dgvHistoryDeal";
            // The layout groups come from the file that loadLayoutFromFile reads in the
            // first-login branch of btnManyLoginAccount_Click, so this lookup depends on a login
            // having completed.
            MyGrid tempGrid = xmlLayoutInfo.findGroupByName(groupID).findGridByName(gridName);
            CommonFunction.addLayoutToView(ucTrade1.UcTransactionHistory1.DgvViewHistoryDeal, tempGrid);

            // Records that the history-deal grid has its layout.
            historyDealPanelGrid = true;

            ucTrade1.UcTransactionHistory1.btnHistoryDealQuery_Click(null, null);
        }

        #region 配送查询
        /// <summary>
        /// Opens the delivery query. The supplier address data is reloaded before the layout is
        /// applied and before DeliveryQuery runs with an empty argument.
        /// </summary>
        private void hsButton21_Click(object sender, EventArgs e)
        {
            // When GlobalData.Delivery is set, Panel47 is hidden. Nothing here shows it again, so
            // it stays hidden for later opens.
            if (GlobalData.Delivery)
            {
                ucTrade1.UcDelivery1.Panel47.Visible = false;
            }
            ucTrade1.UcDelivery1.clearDeliveryPanel();
            ucTrade1.UcDelivery1.LblTextBox4.Clear();
            // The radio button is shown only when GlobalData.tiHuoFunctionPeiSong is true and is
            // hidden otherwise.
            ucTrade1.UcDelivery1.HSRadioButton26.Visible = GlobalData.tiHuoFunctionPeiSong;

            //配送供应商
            cpAddressInfoQuery();

            string groupID = "619503";//配送查询
            string gridName = "dgvDelivery";
            MyGrid tempGrid = xmlLayoutInfo.findGroupByName(groupID).findGridByName(gridName);
            CommonFunction.addLayoutToView(ucTrade1.UcDelivery1.DgvViewDelivery, tempGrid);

            // Marks that the delivery grid has its layout before the query fills it.
            DeliveryPanelGrid = true;
            DeliveryQuery("");//查询
        }
        #endregion

        #region 银证业务
        /// <summary>
        /// Opens the bank business panel. It sets southOrNorth to "south" and highlights
        /// btnLeftBankMoney. Unlike the product and share handlers below, it does not change
        /// GlobalData.curItemID.
        /// </summary>
        private void hsButton25_Click(object sender, EventArgs e)
        {
            southOrNorth = "south";
            setBackCor(btnLeftBankMoney);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            // The panel is cleared before bankInfoQuery so that old account rows do not stay
            // visible while the new request runs.
            ucTrade1.UcBankMoney1.clearBankMoneyPanel();
            bankInfoQuery();
        }
        #endregion

        #region 右上角登录账户
        /// <summary>
        /// Shows the login dialog in one of two modes. With no account and no closed-account flag
        /// it is a first login: the dialog is built from the container and communication objects,
        /// its hsButton1 is disabled, and a success fully initializes the trade UI. Otherwise the
        /// dialog is built from T2, hsButton1 is enabled, and a success only rebinds the account
        /// lists and shows the panels again.
        /// </summary>
        private void btnManyLoginAccount_Click(object sender, EventArgs e)
        {
            //登录 请求账号列表

            bool isShow = false;

            // Example: account "" and isCloseAccount false give isShow true. Account "" with
            // isCloseAccount true, or any non-empty account, gives false.
            if (GlobalData.account == "" && !GlobalData.isCloseAccount)
            {
                isShow = true;
            }

            ReFormLogin reLogin = null;

            if (isShow)
            {
                reLogin = new ReFormLogin(this.addInContainer, this.communication);
                reLogin.hsButton1.Enabled = false;
            }
            else
            {
                reLogin = new ReFormLogin(T2);

                reLogin.hsButton1.Enabled = true;
            }
            // If the dialog returns anything other than OK, nothing in the UI changes.
            if (reLogin.ShowDialog().Equals(DialogResult.OK))
            {
                this.hsSplitContainer2.IsSplitterFixed = false;
                if (isShow)
                {
                    // Even after OK, an account that is still empty skips all the initialization
                    // below.
                    if (GlobalData.account != "")
                    {
                        // This sequence runs in order: T2 is taken from the dialog, the layout
                        // file is loaded, the trade delegates are set up, both selectors are
                        // bound, the holdings grid layout is applied, the images and trade state
                        // are initialized, and the trade panel is shown.
                        T2 = null;
                        T2 = reLogin.t2;
                        string basicPath = Application.StartupPath;
                        string path = basicPath + "//Resources//ColumnLayout.xml";
                        //读取多表头xml文件信息，存储在全局对象中
                        loadLayoutFromFile(path);
                        //显示面板之前先指定对应的委托
                        initTradeDelegate();
                        //填充帐户账户
                        ucTrade1.CmbManyLoginAccount.DataSource = tradeBizUnity.getLoginAccountDT();
                        // Both selectors are bound to the login-account table so that their
                        // ValueChanged handlers can find the same account in each other.
                        tbAccount.DataSource = tradeBizUnity.getLoginAccountDT();

                        //就显示面板之前进行面板对应的初始化处理
                        string groupID = "619008";//持仓查询
                        string gridName = "dgvHoldAmount";//买入面板
                        MyGrid tempGrid = xmlLayoutInfo.findGroupByName(groupID).findGridByName(gridName);
                        // The holdings layout can only be applied once the layout file has been
                        // loaded a few steps above.
                        CommonFunction.addLayoutToView(ucTrade1.dgvHoldViewBuy, tempGrid);

                        initImage();
                        initTrade();

                        showTradePanel();
                    }
                }
                else
                {
                    //隐藏快速交易面板
                    if (!this.hsPanel5.Visible)
                    {
                        // Swaps in the quick-trade panel hsPanel5 and hides hsPanel12, but only
                        // when hsPanel5 was hidden.
                        this.hsPanel5.Visible = true;
                        this.hsPanel12.Visible = false;
                    }
                    // Both halves of the split container are expanded so that the quote side and
                    // the trade side are both visible again.
                    this.hsSplitContainer2.Panel1Collapsed = false;
                    this.hsSplitContainer2.Panel2Collapsed = false;

                    ucTrade1.CmbManyLoginAccount.DataSource = tradeBizUnity.getLoginAccountDT();
                    tbAccount.DataSource = tradeBizUnity.getLoginAccountDT();
                    showTradePanel();
                }

                // Runs after either branch. sendOnLine checks this flag again and also skips an
                // empty account.
                if (GlobalData.isDangDianLogin)
                {
                    sendOnLine(GlobalData.account);
                }
            }
        }

        /// <summary>
        /// Sends the online notice for the account on a thread-pool thread so the UI thread does
        /// not wait. The account string is captured in the closure as it was at the time of the
        /// call.
        /// </summary>
        private void sendOnLine(string account)
        {
            if (account == "") return;
            if (!GlobalData.isDangDianLogin) return;
            ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
            {
                sendOnLineMessage(account);
            }));
        }

        /// <summary>
        /// Same pattern as sendOnLine, for the logout notice. It does nothing for an empty account
        /// or when isDangDianLogin is off.
        /// </summary>
        private void sendLoginOut(string account)
        {
            if (account == "") return;
            if (!GlobalData.isDangDianLogin) return;
            ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
            {
                sendLoginOutMessage(account);
            }));
        }

        /// <summary>
        /// Shows the trade panel in one of two ways. With isTopGuanWangBtn, both delist menu
        /// buttons are enabled and given images before btnTrade_Click_1 runs. Otherwise
        /// GlobalData.isOpenTrade is set first, so btnTrade_Click already sees it as true.
        /// </summary>
        private void showTradePanel()
        {
            //初始化交易面板界面
            if (GlobalData.isTopGuanWangBtn)
            {
                ucMenu1.btnBuyCD.Enabled = true;
                ucMenu1.btnSellCD.Enabled = true;
                ucMenu1.btnBuyCD.BackgroundImage = VersionUtility.GetPicture<Image>("F摘牌1.png");

                // When VersionUtility.GetPicture returns null, the image built into the project
                // resources is used instead. The sell button below does the same.
                if (ucMenu1.btnBuyCD.BackgroundImage == null)
                    ucMenu1.btnBuyCD.BackgroundImage = Properties.Resources.F摘牌1;

                ucMenu1.btnSellCD.BackgroundImage = VersionUtility.GetPicture<Image>("摘卖1.png");
                if (ucMenu1.btnSellCD.BackgroundImage == null)
                    ucMenu1.btnSellCD.BackgroundImage = Properties.Resources.摘卖1;
                btnTrade_Click_1(null, null);
            }
            else
            {
                GlobalData.isOpenTrade = true;
                btnTrade_Click(null, null);
            }
        }

        /// <summary>
        /// Puts a stock code into the code box of the buy or sell panel that matches
        /// GlobalData.curItemID. Buy panels are skipped when isLockStockBuy is set and sell panels
        /// when isLockStockSell is set. Any other curItemID leaves every panel unchanged.
        /// </summary>
        private void setPanelVisibleText(string code)
        {
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
            {
                if (!GlobalData.isLockStockBuy)
                {
                    ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text = code;
                }
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
            {
                if (!GlobalData.isLockStockBuy)
                {
                    ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Text = code;
                }
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
            {
                if (!GlobalData.isLockStockSell)
                {
                    ucTrade1.PanelSell.Txt2.Text = code;
                }
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
            {
                if (!GlobalData.isLockStockSell)
                {
                    ucTrade1.UcPreSell1.PreSell.Txt2.Text = code;
                }
            }
        }

        /// <summary>
        /// Runs when the main account selector changes and copies the selected row into GlobalData.
        /// A blank value or no selected row goes to accountInfoOrPhoneNo instead. After the copy,
        /// it re-runs the query for whichever panel is open, refreshes everything, and may show a
        /// switch alert.
        /// </summary>
        private void cmbManyLoginAccount_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            //初始化全局对象属性
            if (ucTrade1.CmbManyLoginAccount.Value != "" && ucTrade1.CmbManyLoginAccount.GetSelectItem() != null)
            {
                // These GlobalData fields are what later requests use as the current identity, so
                // they are set before any re-query below.
                GlobalData.account = ucTrade1.CmbManyLoginAccount.GetValueToString("account");
                GlobalData.password = ucTrade1.CmbManyLoginAccount.GetValueToString("password");
                GlobalData.fundAccount = ucTrade1.CmbManyLoginAccount.GetValueToString("fundAccount");
                GlobalData.otcAccount = ucTrade1.CmbManyLoginAccount.GetValueToString("otcAccount");
                GlobalData.holderName = ucTrade1.CmbManyLoginAccount.GetValueToString("holderName");
                // setIdentity receives the same account and holder name as GlobalData, so the
                // communication layer matches the selected row.
                ReFormLogin.setIdentity(this.communication, GlobalData.account, GlobalData.holderName);
                tradeBizUnity.otcexchTypeStr = ucTrade1.CmbManyLoginAccount.GetValueToString("otcexchTypeStr");
                // branchNo is only overwritten when the row has a value. An empty value keeps the
                // previous branch number, and a non-numeric value makes Convert.ToInt32 throw a
                // FormatException.
                if (ucTrade1.CmbManyLoginAccount.GetValueToString("branchNo") != "")
                {
                    GlobalData.branchNo = Convert.ToInt32(ucTrade1.CmbManyLoginAccount.GetValueToString("branchNo"));
                }
                // Keeps the quick-trade selector showing the same account as this one.
                tbAccount.Value = ucTrade1.CmbManyLoginAccount.GetValueToString("accountAndName");

                // The online notice is sent only for the first account chosen. After that
                // beforeLoginAccount is no longer empty, so later switches skip it.
                if (GlobalData.beforeLoginAccount == "")
                {
                    if (GlobalData.isDangDianLogin)
                    {
                        sendOnLine(GlobalData.account);
                    }

                    GlobalData.beforeLoginAccount = GlobalData.account;
                }

                // The cast requires the data source to be a DataTable; any other type throws an
                // InvalidCastException.
                if ((DataTable)ucTrade1.CmbManyLoginAccount.DataSource != null)
                {
                    //如果在查询配送界面，则重新查询账户
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDelivery ||
                        GlobalData.curItemID == GlobalData.LeftBtnNameEnum.BTN_TRADE_LEFT_INQUERY_DELIEVE_NOTICE)
                    {
                        // The delivery and delivery-notice panels list addresses for the account,
                        // so they are queried again for the new one.
                        cpAddressInfoQuery();
                    }
                    //如果在查询银证账户界面，则重新查询账户,8843查询既可见到转账也可见到出入金
                    if ((GlobalData.curItemID == GlobalData.LeftBtnNameEnum.BTN_LEFT_CHUANZHANG_IN ||
                        GlobalData.curItemID == GlobalData.LeftBtnNameEnum.BTN_LEFT_CHUANZHANG_BUY ||
                        GlobalData.curItemID == GlobalData.LeftBtnNameEnum.BTN_LEFT_CHUANZHANG_OUT ||
                        GlobalData.curItemID == GlobalData.LeftBtnNameEnum.BTN_LEFT_CHUANZHANG_SELL) || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.BTN_LEFT_CHUANZHANG_INBANK)
                    {
                        // All five transfer-related panels share this bank query; the comment
                        // above notes that one query covers both transfers and deposits or
                        // withdrawals.
                        bankInfoQuery();
                    }

                    // The transfer panels are rebuilt by calling their menu handler again with
                    // null arguments.
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTransfer || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.BTN_LEFT_TRANSFER_APPORVE)
                    {
                        btnLeftTransfer_Click(null, null);
                    }
                    // The status label shows the account and holder text unless
                    // tradeBizUnity.isFuWuReXian is set.
                    if (!tradeBizUnity.isFuWuReXian)
                    {
                        toolStripLabel4.Text = ucTrade1.CmbManyLoginAccount.GetValueToString("accountAndName");
                    }
                    // Visible panels are cleared before the refresh so that no data from the
                    // previous account is left on screen.
                    clearVisiblePanel();
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy ||
                        GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell ||
                        GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy ||
                        GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                    {
                        // With quote trading on, the code currently selected in the quote area is
                        // put into the open buy or sell panel. It comes from the quote list when
                        // TimeKLineQuoteVisible is 0 and from ucQuoteEx1 otherwise.
                        if (tradeSystemPara.isQuoteTrade)
                        {
                            string code = "";
                            if (GlobalData.TimeKLineQuoteVisible == 0)
                            {
                                code = this.quotePanel1.getSelectCode();
                            }
                            else
                            {
                                code = ucQuoteEx1.StockNo;
                            }
                            setPanelVisibleText(code);
                        }
                    }
                    // Refreshes all panels for the new account.
                    btnAllFresh_Click(null, null);
                    // The alert depends on the account count. Example: old 3 and new 3 means a
                    // switch within the same list, so the alert shows. Old 2 and new 3 means the
                    // list has just grown, so no alert shows. New 0 never shows it.
                    newAccountCount = ((DataTable)ucTrade1.CmbManyLoginAccount.DataSource).Rows.Count;
                    if (oldAccountCount >= newAccountCount && newAccountCount != 0)
                    {
                        //弹出信息框
                        if (addInContainer != null)
                        {
                            // The cast requires addInContainer to be a Form; any other type throws
                            // an InvalidCastException.
                            Form form = (Form)this.addInContainer;
                            alertControl1.Show(form, "切换账号成功", "切换账号" + ucTrade1.CmbManyLoginAccount.Value + "成功！", Alnonex.Framework.AddIns.Properties.Resources.Alarm_Clock);
                        }
                    }

                    // Stores the current count for the comparison on the next change.
                    oldAccountCount = newAccountCount;
                }
            }
            else
            {
                //账号为null，弹出登录面板
                accountInfoOrPhoneNo();
            }
        }

        /// <summary>
        /// Updates the status label about half a second later without blocking the UI thread. The
        /// wait runs on a pool thread, and the label is then set through BeginInvoke.
        /// </summary>
        private void changeAccount()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
            {
                Thread.Sleep(500);
                // BeginInvoke needs a created handle. The check is repeated inside the callback
                // because the form can be disposed between posting the call and running it.
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        if (this.IsHandleCreated && !this.IsDisposed)
                        {
                            toolStripLabel12.Text = "登录账号" + ucTrade1.CmbManyLoginAccount.Value + "成功！";
                        }
                    }));
                }
            }));
        }
        #endregion

        #region 快速交易界面
        /// <summary>
        /// Runs when the quick-trade selector changes. It copies the same row fields into
        /// GlobalData as the main selector, but does not call setIdentity or refresh any panels.
        /// </summary>
        private void tbAccount_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            //初始化全局对象属性
            if (tbAccount.Value != "" && tbAccount.GetSelectItem() != null)
            {
                GlobalData.account = tbAccount.GetValueToString("account");
                GlobalData.password = tbAccount.GetValueToString("password");
                GlobalData.fundAccount = tbAccount.GetValueToString("fundAccount");
                GlobalData.otcAccount = tbAccount.GetValueToString("otcAccount");
                GlobalData.holderName = tbAccount.GetValueToString("holderName");
                tradeBizUnity.otcexchTypeStr = tbAccount.GetValueToString("otcexchTypeStr");
                if (tbAccount.GetValueToString("branchNo") != "")
                {
                    GlobalData.branchNo = Convert.ToInt32(tbAccount.GetValueToString("branchNo"));
                }
                // Setting the main selector's value hands the identity update and the panel
                // refreshes to cmbManyLoginAccount_ValueChanged, if that control raises
                // ValueChanged for this assignment.
                ucTrade1.CmbManyLoginAccount.Value = tbAccount.GetValueToString("accountAndName");
            }
        }
        #endregion

        #region 摘牌
        /// <summary>
        /// Returns the price of the last entry in sellLevels. It returns 0 when the list is empty
        /// or that price is 0; callers treat 0 as no price.
        /// </summary>
        private decimal getSDSellPrice()
        {
            if (ucQuoteEx1.stockInfoPanel.sellLevels.Count <= 0)
                return 0;
            if (ucQuoteEx1.stockInfoPanel.sellLevels[ucQuoteEx1.stockInfoPanel.sellLevels.Count - 1].Price != 0)
            {
                return ucQuoteEx1.stockInfoPanel.sellLevels[ucQuoteEx1.stockInfoPanel.sellLevels.Count - 1].Price;
            }
            return 0;
        }

        /// <summary>
        /// Returns the price of the first entry in buyLevels. It returns 0 when the list is empty
        /// or that price is 0.
        /// </summary>
        private decimal getSDBuyPrice()
        {
            if (ucQuoteEx1.stockInfoPanel.buyLevels.Count <= 0)
                return 0;
            if (ucQuoteEx1.stockInfoPanel.buyLevels[0].Price != 0)
            {
                return ucQuoteEx1.stockInfoPanel.buyLevels[0].Price;
            }
            return 0;
        }

        /// <summary>
        /// Quick buy. Without an account it opens the login dialog, and with an empty quote list it
        /// shows a tip. Otherwise it takes the code, name and sell-side price either from the quote
        /// list (TimeKLineQuoteVisible == 0) or from ucQuoteEx1.
        /// </summary>
        private void hsPictureBoxBUY_Click(object sender, EventArgs e)
        {
            if (GlobalData.account == "")
            {
                btnManyLoginAccount_Click(null, null);
            }
            else if (this.quotePanel1.RowCollection.Count <= 0)
            {
                // Checks the quote list's row count even when the price will come from ucQuoteEx1.
                showTip("暂无代码！");
            }
            else
            {
                decimal realstockPrice = 0;
                string stockCode = "";

                string stockName = "";
                //如果是报价界面
                if (GlobalData.TimeKLineQuoteVisible == 0)
                {
                    // A buy is priced from the sell side: getSellPriceAview here, or
                    // getSDSellPrice for ucQuoteEx1.
                    stockCode = this.quotePanel1.getSelectCode();
                    realstockPrice = this.quotePanel1.getSellPriceAview();
                    stockName = this.quotePanel1.getSelectCodeName();
                }
                else
                {
                    stockCode = ucQuoteEx1.stockInfoPanel.correspondingStockCodeInfo.StockID;
                    realstockPrice = getSDSellPrice();
                    stockName = ucQuoteEx1.stockInfoPanel.correspondingStockCodeInfo.StockName;
                }
                // A price of 0 means there is no sell quote, so nothing is traded and only a tip
                // is shown.
                if (realstockPrice != 0)
                {
                    // An invalid code returns silently; any message comes from isLegelStockNo
                    // itself.
                    if (!isLegelStockNo(stockCode))
                        return;

                    string type = GlobalData.getCodeType(stockCode);

                    // When the screen is locked, the order is only stored and focus moves to the
                    // password box. The trade panel is opened first, using btnTrade_Click_1 or
                    // hsButton23_Click depending on isTopGuanWangBtn.
                    if (this.isLock)
                    {
                        if (GlobalData.isTopGuanWangBtn)
                        {
                            btnTrade_Click_1(null, null);
                        }
                        else
                        {
                            hsButton23_Click(null, null);
                        }
                        this.isHaveQuickTrade = true;
                        // Stored as comma-separated fields. Example: price 12.5 gives
                        // "买入yes,12.5," followed by the name and then the code.
                        this.quickTradeSaveStr = "买入yes," + realstockPrice + "," + stockName + "," + stockCode;
                        this.tbPassword.Focus();
                    }
                    else
                    {
                        //协议交易不能摘牌
                        if (type.Equals(GlobalData.agreeValue) || type.Equals(GlobalData.marketValue)) return;
                        //指数不允许交易
                        string typeStr = type.Substring(type.LastIndexOf(".") + 1);
                        // The type's text after its last dot is compared. Example: "A.B.INDEX"
                        // gives "INDEX". A type with no dot gives LastIndexOf -1, so the whole
                        // string is compared.
                        if (typeStr.Equals("INDEX"))
                        {
                            showTip("指数不允许交易");
                        }
                        else
                            listingSingleClickStockEvent(true, realstockPrice.ToString(), stockCode, stockName, "1");
                    }
                }
                else
                {
                    showTip("暂无卖价！");
                }
            }
        }

        /// <summary>
        /// Opens the delisting detail form for one code. The form is created once and then reused.
        /// Its three events are detached and reattached so that repeated calls never stack a second
        /// handler.
        /// </summary>
        private void listingSingleClickStockEvent(bool isOnePrice, string tradePrice, string nowStockCode, string nowStockName, string delistDirection)
        {
            if (nowStockCode == "")
                return;
            // Reusing one instance keeps a single form open no matter how many times this runs.
            if (frmListingDetail == null)
            {
                frmListingDetail = new FrmListingDetail();
            }
            // The direction, code and name are stored in GlobalData, where the handlers attached
            // below can read them.
            GlobalData.curDelistDirection = delistDirection;//摘牌方向
            FrmListingDetail frmListingDetail1 = frmListingDetail;
            frmListingDetail1.doDelistEntrust -= doDelistEntrust;
            frmListingDetail1.doDelistEntrust += doDelistEntrust;
            FrmListingDetail frmListingDetail2 = frmListingDetail;
            frmListingDetail2.batchDelistEntrust -= batchDelistEntrust;
            frmListingDetail2.batchDelistEntrust += batchDelistEntrust;
            FrmListingDetail frmListingDetail3 = frmListingDetail;
            frmListingDetail3.getFeflashPrice -= getListingDetailDele;
            frmListingDetail3.getFeflashPrice += getListingDetailDele;
            GlobalData.curListingCode = nowStockCode;
            GlobalData.curListingName = nowStockName;
            // The entrust side is the opposite of the delist direction. Example: a buy delist "1"
            // gives entrust_bs "2"; the sell button's "2", or any other value, gives "1".
            string entrust_bs = "2";

            if (delistDirection == "1")
            {
                frmListingDetail.Text = "买方摘牌";
                entrust_bs = "2";
            }
            else
            {
                //窗体的委托方向
                frmListingDetail.Text = "卖方摘牌";
                entrust_bs = "1";
            }
            // isResh false marks this as a first load; getListingDetailDele sets it true for
            // refreshes.
            this.isResh = false;
            frmListingDetail.isOnePrice = isOnePrice;
            // Passes an empty entrust number, which marks a request that is not about an existing
            // order.
            GetListingDetail(tradePrice, nowStockCode, entrust_bs, "");
        }

        /// <summary>
        /// Runs when the detail form raises getFeflashPrice. It flags a refresh and passes the
        /// form's price, code, side and entrust number on to GetListingDetail.
        /// </summary>
        private void getListingDetailDele(string level_price, string stock_code, string entrust_bs,string entrustNo="")
        {
            //刷新价格
            this.isResh = true;
            GetListingDetail(level_price, stock_code, entrust_bs, entrustNo);
        }

        /// <summary>
        /// Same direction mapping as listingSingleClickStockEvent, but for frmDelistView. It
        /// attaches no events and does not set a title, and formDelistView is created on first use.
        /// </summary>
        private void listingViewSingleClickPriceEvent(string tradePrice, string nowStockCode, string nowStockName, string delistDirection)
        {
            if (nowStockCode == "")
                return;
            if (formDelistView == null)
            {
                formDelistView = new frmDelistView();
            }
            GlobalData.curDelistDirection = delistDirection;//摘牌方向
            GlobalData.curListingCode = nowStockCode;
            GlobalData.curListingName = nowStockName;
            string entrust_bs = "2";

            if (delistDirection == "1")
            {
                entrust_bs = "2";
            }
            else
            {
                //窗体的委托方向
                entrust_bs = "1";
            }
            // Marks a first load before requesting details with an empty entrust number.
            this.isResh = false;
            GetListingDetail(tradePrice, nowStockCode, entrust_bs, "");
        }

        private void initDelistInfo(DataTable dt)
        {
        }
        #endregion

        #region 卖出
        /// <summary>
        /// Quick sell. It mirrors the quick buy, but is priced from the buy side (getBuyPriceAview
        /// or getSDBuyPrice) and opens the delist form with direction "2".
        /// </summary>
        private void hsPictureBoxSELL_Click(object sender, EventArgs e)
        {
            //请求账户信息
            if (GlobalData.account == "")
            {
                // Without an account, opens the login dialog instead of selling.
                btnManyLoginAccount_Click(null, null);
            }
            else if (this.quotePanel1.RowCollection.Count <= 0)
            {
                showTip("暂无代码！");
            }
            else
            {
                decimal realstockPrice = 0;
                string stockCode = "";
                string stockName = "";
                //如果是报价界面
                if (GlobalData.TimeKLineQuoteVisible == 0)
                {
                    stockCode = this.quotePanel1.getSelectCode();
                    realstockPrice = this.quotePanel1.getBuyPriceAview();
                    stockName = this.quotePanel1.getSelectCodeName();
                }
                else
                {
                    stockCode = ucQuoteEx1.stockInfoPanel.correspondingStockCodeInfo.StockID;
                    realstockPrice = getSDBuyPrice();
                    stockName = ucQuoteEx1.stockInfoPanel.correspondingStockCodeInfo.StockName;
                }
                if (realstockPrice != 0)
                {
                    if (!isLegelStockNo(stockCode))
                        return;

                    string type = GlobalData.getCodeType(stockCode);
                    // When locked, only the split panels are expanded; the trade panel is not
                    // opened as it is for a buy. The order is then stored for the password prompt.
                    if (this.isLock)
                    {
                        // Both halves are expanded only when Panel2 was collapsed.
                        if (this.hsSplitContainer2.Panel2Collapsed)
                        {
                            this.hsSplitContainer2.Panel2Collapsed = false;
                            this.hsSplitContainer2.Panel1Collapsed = false;
                        }
                        this.isHaveQuickTrade = true;
                        // Same comma-separated format as the buy, with the 卖出 prefix.
                        this.quickTradeSaveStr = "卖出yes," + realstockPrice + "," + stockName + "," + stockCode;
                        this.tbPassword.Focus();
                    }
                    else
                    {
                        //协议交易不能摘牌,做市也不允许摘牌
                        if (type.Equals(GlobalData.agreeValue) || type.Equals(GlobalData.marketValue)) return;
                        //指数不允许交易
                        string typeStr = type.Substring(type.LastIndexOf(".") + 1);
                        // Same check as the buy: index types are refused with a tip, and agreement
                        // or market-making types returned silently just above.
                        if (typeStr.Equals("INDEX"))
                        {
                            showTip("指数不允许交易");
                        }
                        else
                        {
                            listingSingleClickStockEvent(true, realstockPrice.ToString(), stockCode, stockName, "2");
                        }
                    }
                }
                else
                {
                    showTip("暂无买价！");
                }
            }
        }
        #endregion


        /// <summary>
        /// While the pointer is over the login button, it shows the hover image; the MouseLeave
        /// handler below restores the normal one.
        /// </summary>
        private void btnManyLoginAccount_MouseHover(object sender, EventArgs e)
        {
            ucTrade1.BtnManyLoginAccount.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.dzhdl_1;
        }

        private void btnManyLoginAccount_MouseLeave(object sender, EventArgs e)
        {
            ucTrade1.BtnManyLoginAccount.BackgroundImage = Alnonex.Framework.AddIns.Properties.Resources.dzhdl;
        }

        /// <summary>
        /// Product info is requested through cpProductInfoQuery.
        /// </summary>
        private void requestProductInfo()
        {
            cpProductInfoQuery();
        }


        #region 产品信息查询
        /// <summary>
        /// Opens the product info panel. It records the previous menu item, selects this one,
        /// styles the button, and attaches the panel's handlers. It then applies the layout and a
        /// button column before the request.
        /// </summary>
        private void btnLeftProductInfo_Click(object sender, EventArgs e)
        {
            // The previous curItemID is saved as a string before it is overwritten, so it keeps
            // the last panel.
            lastLeftButtonId = GlobalData.curItemID.ToString();//产品信息
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftProductInfo;
            setLeftTextColor(btnLeftProductInfo);
            btnLeftProductInfo.Appearance.ForeColor = System.Drawing.Color.White;
            setBackCor(btnLeftProductInfo);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            ucTrade1.AddControl("btnLeftProductInfo");
            UCProductInfo ucProductInfo1 = ucTrade1.UcProductInfo1;
            // Detaching before attaching keeps exactly one productInfo handler, however many times
            // the panel is opened.
            ucProductInfo1.productInfo -= productInfo;
            ucProductInfo1.productInfo += productInfo;

            //双击产品详细信息弹出对话框
            ucTrade1.UcProductInfo1.dgvProductInfoView_DoubleClickEventHandler -= dgvProductInfoView_DoubleClick;
            // Same detach-then-attach step for the double-click event that opens the detail
            // dialog.
            ucTrade1.UcProductInfo1.dgvProductInfoView_DoubleClickEventHandler += dgvProductInfoView_DoubleClick;

            string groupID = "619510";
            string gridName = "dgvProductInfo";
            MyGrid tempGrid = xmlLayoutInfo.findGroupByName(groupID).findGridByName(gridName);
            CommonFunction.addLayoutToView(ucTrade1.UcProductInfo1.DgvProductInfoView, tempGrid);
            // The button column is added after the layout has set up the columns.
            addBtnColumn(ucTrade1.UcProductInfo1.DgvProductInfoView);

            // Marks that the product info grid has its layout before the data is requested.
            this.productInfoPanelGrid = true;
            requestProductInfo();
        }
        #endregion

        #region 份额登记查询
        /// <summary>
        /// Opens the share registration query panel. The layout and button column are added only on
        /// the first open; the query runs on every open.
        /// </summary>
        private void btnLeftQuitInfo_Click(object sender, EventArgs e)
        {
            // Saves the previous item, in the same way as the product info handler.
            lastLeftButtonId = GlobalData.curItemID.ToString();//份额登记查询
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftQuitInfo;
            setLeftTextColor(btnLeftQuitInfo);
            btnLeftQuitInfo.Appearance.ForeColor = System.Drawing.Color.White;
            setBackCor(btnLeftQuitInfo);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            ucTrade1.AddControl("btnLeftQuitInfo");
            ucTrade1.ucQuitFunc1.clearQuitInfoPanel();

            UCQuitFunc ucQuitFunc1 = ucTrade1.ucQuitFunc1;
            // Each event handler is detached and reattached so it is attached only once.
            ucQuitFunc1.quitInfo -= quitInfo;
            ucQuitFunc1.quitInfo += quitInfo;
            ucQuitFunc1.quitInfoQuery -= QuitInfoQuery;
            ucQuitFunc1.quitInfoQuery += QuitInfoQuery;

            // The quitInfoPanelGrid flag stops the layout and the button column from being applied
            // a second time.
            if (!quitInfoPanelGrid)
            {
                string groupID = "660001";
                string gridName = "dgvQuitInfo";
                MyGrid tempGrid = xmlLayoutInfo.findGroupByName(groupID).findGridByName(gridName);
                CommonFunction.addLayoutToView(ucTrade1.ucQuitFunc1.DgvQuitInfoView, tempGrid);
                addBtnColumnQuit(ucTrade1.ucQuitFunc1.DgvQuitInfoView);

                quitInfoPanelGrid = true;
            }
            // Runs the panel's own query handler with null arguments.
            ucTrade1.ucQuitFunc1.btnQuitInfoQuery_Click(null, null);
        }
        #endregion

        #region 份额登记操作
        /// <summary>
        /// Opens the share registration operation panel. It attaches the query and cancel handlers
        /// once each, applies the layout only on the first open, and then queries.
        /// </summary>
        private void btnLeftQuitOprInfo_Click(object sender, EventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();//份额登记操作
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftQuitOprInfo;
            setLeftTextColor(btnLeftQuitOprInfo);
            btnLeftQuitOprInfo.Appearance.ForeColor = System.Drawing.Color.White;
            setBackCor(btnLeftQuitOprInfo);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            ucTrade1.AddControl("btnLeftQuitOprInfo");
            ucTrade1.ucQuitOprInfo1.clearQuitOprInfoPanel();

            UCQuitOprInfo ucQuitOprInfo1 = ucTrade1.ucQuitOprInfo1;
            // Detaching before attaching keeps a single query handler and a single cancel handler,
            // even after the panel is opened again.
            ucQuitOprInfo1.QuitOprQuery -= QuitOprInfoQuery;
            ucQuitOprInfo1.QuitOprQuery += QuitOprInfoQuery;
            ucQuitOprInfo1.CancleQuitInfo -= quitOprCancle;
            ucQuitOprInfo1.CancleQuitInfo += quitOprCancle;

            // The layout is applied only on the first open and is not rebuilt later.
            if (!quitOprInfoPanelGrid)
            {
                string groupID = "660004";
                string gridName = "dgvQuitOprInfo";
                MyGrid tempGrid = xmlLayoutInfo.findGroupByName(groupID).findGridByName(gridName);
                CommonFunction.addLayoutToView(ucTrade1.ucQuitOprInfo1.DgvQuitOprInfoView, tempGrid);

                quitOprInfoPanelGrid = true;
            }

            // The query uses the panel's hsButton21_Click handler with null arguments.
            ucTrade1.ucQuitOprInfo1.hsButton21_Click(null, null);
        }
        #endregion
    }
    #endregion
}
