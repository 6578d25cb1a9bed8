/*
 * Handles the trade add-in's left-menu screens for today's deals, today's orders and holdings,
 * plus the single refresh button and the helpers that feed a stock code into the buy, sell and
 * purchase panels. Each screen handler records the previous screen, sets GlobalData.curItemID,
 * styles the menu, loads a grid layout from xmlLayoutInfo and starts that screen's query.
 * btnAllFresh_Click and most helpers branch on GlobalData.curItemID, so that value must already
 * name the active screen when they run. initBuyCodeData writes the code, then tradeSuc clears the
 * quote and tick views and requests fresh quote data. The wait helpers re-enable the buy or sell
 * button from a pool thread once a signal or timeout arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;
using Alnonex.Framework.Entity;
using Alnonex.Framework.AddIn.WinForms;
using DevExpress.XtraGrid;
using System.Data;
using System.Threading;
using Alnonex.Framework.Quote;
using DevExpress.XtraNavBar;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        #region 左侧按钮事件

     
        #region  成交界面 左侧按钮
        /// <summary>
        /// 左侧交易菜单 当日成交 按钮
        /// </summary>
        private void btnDeal_Click(object sender, EventArgs e)
        {
            // The previous screen id is captured as a string before curItemID is overwritten;
            // reversing these two lines would store the new screen as the last one.
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftDeal;
            setxPanderPanel(navBarGroup3);
            setLeftTextColor(btnLeftDeal);
            btnLeftDeal.Appearance.ForeColor = Color.White;
            ucTrade1.AddControl("btnLeftDeal");
            // The disabled state of ucTrade1.btnDeal acts as a re-entry guard: the first pass
            // disables it, and any later click while it stays disabled stops here. The screen
            // switch, menu styling and AddControl above still run, but no layout reload or query
            // is issued.
            if (!ucTrade1.btnDeal.Enabled) return;
            else { ucTrade1.btnDeal.Enabled = false; }

            // The styling calls below run only on a pass that got through the guard.
            setBackCor(btnLeftDeal);

            setButtunImage(ucTrade1.btnDeal);
            setButtonTag(ucTrade1.btnDeal);
            setTextCor(ucTrade1.btnDeal);
            ////////////当日成交
            string group = "619007";
            string grid = "dgvNowDayDeal";

            // The layout is read from xmlLayoutInfo on every pass that gets through the guard. It
            // is located by group name, then by grid name, and applied to the today's-deal grid
            // view.
            MyGrid dgvData = xmlLayoutInfo.findGroupByName(group).findGridByName(grid);

            CommonFunction.addLayoutToView(ucTrade1.UcTransaction1.DgvNowDayDealView, dgvData);
            
            // The panel flag is set before the wait helper and the query are called.
            dealPanelGrid = true;
            // The wait helper is called before DealQuery starts.
            waitIsDealReturn();
            DealQuery();


            //设置选中行为
            ucTrade1.UcTransaction1.DgvNowDayDeal.Focus();
        }
        #endregion
        #region  委托界面 左侧按钮
        /// <summary>
        /// 当日委托 按钮
        /// </summary>
        private void btnNowDayOrder_Click(object sender, EventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftOrder;
            setxPanderPanel(navBarGroup3);
            setLeftTextColor(btnLeftOrder);
            btnLeftOrder.Appearance.ForeColor = Color.White;


            setBackCor(btnLeftOrder);

            setButtunImage(ucTrade1.btnNowDayOrder);
            setButtonTag(ucTrade1.btnNowDayOrder);
            setTextCor(ucTrade1.btnNowDayOrder);
            ucTrade1.AddControl("btnLeftOrder");

            // Removing the handler before adding it keeps exactly one subscription of
            // dgvRevokeDealView1_DoubleClick however many times this screen is opened. Removing a
            // delegate that is not attached has no effect.
            ucTrade1.UcOrder1.dgvRevokeDealView1_DoubleClickEventHandler -= new EventHandler(dgvRevokeDealView1_DoubleClick);
            ucTrade1.UcOrder1.dgvRevokeDealView1_DoubleClickEventHandler += new EventHandler(dgvRevokeDealView1_DoubleClick);

            // The handler wiring above sits before this guard, so it is refreshed even when a
            // second click returns early.
            if (!ucTrade1.btnNowDayOrder.Enabled) return;
            else { ucTrade1.btnNowDayOrder.Enabled = false; }

            string group = "619005";
            string grid = "dgvRevokeDeal1";
            MyGrid dgvData = xmlLayoutInfo.findGroupByName(group).findGridByName(grid);

            CommonFunction.addLayoutToView(ucTrade1.UcOrder1.DgvRevokeDealViewOrder, dgvData);
            

            orderPanelGrid = true;
            waitIsOrderReturn();
            RevokeQuery();
            //设置选中行为
            ucTrade1.UcOrder1.DgvRevokeDealOrder.Focus();
        }
        #endregion


        /// <summary>
        /// Collapses every group in xPanderPanelList, then expands only the requested one. If
        /// xPanderPanelList is null, nothing changes, and the target group is not expanded either.
        /// The target does not need to be in the list.
        /// </summary>
        private void setxPanderPanel(NavBarGroup xPanderPanel)
        {
            if (xPanderPanelList == null) return;
            for (int i = 0; i < xPanderPanelList.Count; i++)
            {
                xPanderPanelList[i].Expanded = false;
            }
            xPanderPanel.Expanded = true;
        }
        #region 持仓界面 左侧按钮

        /// <summary>
        /// 持仓 按钮
		/// </summary>
        private void btnFund_Click(object sender, EventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftHold;
            setxPanderPanel(navBarGroup3);
              
            setLeftTextColor(btnLeftHold);
            btnLeftHold.Appearance.ForeColor = Color.White;

            setBackCor(btnLeftHold);

            setButtunImage(ucTrade1.btnFund);
            setButtonTag(ucTrade1.btnFund);
            setTextCor(ucTrade1.btnFund);
            ucTrade1.AddControl("btnLeftHold");

            // As with the order screen, the handler is removed and re-added so the holdings
            // double-click handler stays attached exactly once.
            ucTrade1.UcHold1.dgvHoldAmountView2_DoubleClickEventHandler -= new EventHandler(dgvHoldAmountView2_DoubleClick);
            ucTrade1.UcHold1.dgvHoldAmountView2_DoubleClickEventHandler += new EventHandler(dgvHoldAmountView2_DoubleClick);

            // The same disabled-button guard as the deal and order screens; here it protects two
            // layout loads and two queries.
            if (!ucTrade1.btnFund.Enabled) return;
            else { ucTrade1.btnFund.Enabled = false; }
            ///////////资产信息
            string group = "619014";
            // The first grid on the holdings screen is asset information. It gets its layout and
            // AssetQuery, with no wait helper around that query.
            string grid = "dgvAssetsInfo";
            MyGrid dgvData = xmlLayoutInfo.findGroupByName(group).findGridByName(grid);

            CommonFunction.addLayoutToView(ucTrade1.UcHold1.DgvAssetsInfoView, dgvData);

            assertPanelGrid = true;
            AssetQuery();

            // group and grid are reused for the second grid, the holdings list. Only this grid
            // goes through waitIsHoldReturn before its query.
            group = "619008";
            grid = "dgvHoldAmount2";
            MyGrid dgvData1 = xmlLayoutInfo.findGroupByName(group).findGridByName(grid);

            CommonFunction.addLayoutToView(ucTrade1.UcHold1.DgvHoldAmountView2, dgvData1);
          
            holdPanelGrid = true;
            waitIsHoldReturn();
            HoldQuery(); //查询

            ucTrade1.UcHold1.DgvHoldAmount2.Focus();
        }
        #endregion
        #region 功能界面0 获取当前界面 dataGridView
        /// <summary>
        /// 刷新获取当前焦点所在界面 dataGirdView
        /// </summary>
        private void btnAllFresh_Click(object sender, EventArgs e)
        {
            // The refresh stops at once if its button is disabled. The button is disabled at the
            // end of a successful dispatch and then left to waitIsAllReturn.
            if (!ucTrade1.BtnAllFresh.Enabled) return; 
            bool fundQueryFlags = true;
            // Passing the string "none" as sender turns off fund and account queries. With it, the
            // buy, sell and purchase branches refresh only their grids, and several branches below
            // that require fundQueryFlags are skipped.
            if (sender != null && sender is string && (sender as string).Equals("none"))
            {
                fundQueryFlags = false;
            }
            // Nothing is refreshed while the information panel is collapsed. The refresh button
            // also stays enabled in that case.
            if (hsSplitContainer2.Panel2Collapsed) return;//基础信息折叠，直接返回
            // The branches test curItemID in order, and the first match wins. Each grid branch
            // calls getSelectIndexNew on that screen's grid before starting its query.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
            {
                if (fundQueryFlags)
                {
                    fundQuery();
                    // The buy-account query needs a price. With NupBuyPrice at 0, only funds are
                    // refreshed, and the stock code is not read.
                    if (ucTrade1.PanelBuy.NupBuyPrice.Value != 0)
                    {
                        string stockCode = getStockText();
                        buyAccountQuery(stockCode, "0B0", ucTrade1.PanelBuy.NupBuyPrice.Value);
                    }
                }
                getSelectIndexNew(ucTrade1.dgvHoldViewBuy);
                HoldQuery(); 
                
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
            {

                if (fundQueryFlags)
                {
                    fundQuery();
                    sellAccountQuery(getStockText());
                }
                getSelectIndexNew(ucTrade1.UcSellView1.dgvHoldView);
                HoldQuery();
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                if (fundQueryFlags)
                {
                    // On the combined buy-and-sell screen, buyOrSellFocus chooses the account
                    // query. "sell" uses sellAccountQuery; any other value takes the buy path,
                    // which needs a non-zero price.
                    if (buyOrSellFocus.Equals("sell"))
                    {
                        fundQuery();
                        sellAccountQuery(getStockText());
                    }
                    else
                    {
                        fundQuery();
                        if (ucTrade1.PanelBuy.NupBuyPrice.Value != 0)
                        {
                            string stockCode = getStockText();
                            buyAccountQuery(stockCode, "0B0", ucTrade1.PanelBuy.NupBuyPrice.Value);
                        }
                    }
                }
                

                getSelectIndexNew(ucTrade1.UcBuyAndSell1.DgvHoldAmountView9);
                HoldQuery();
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCancle)
            {
                // The cancel, holdings, order and deal screens hand off to their own refresh
                // handlers, passing null sender and args.
                btnCDfresh_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHold)
            {
                btnCCFresh_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftOrder)
            {
                btnDDFresh_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDeal)
            {
                btnCJFresh_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)
            {
                if (fundQueryFlags)
                {
                    fundQuery();
                    if (ucTrade1.PanelBuy.NupBuyPrice.Value != 0)
                    {

                        string stockCode = getStockText();
                        // The new-share purchase screens pass "7B0" where the buy screens pass
                        // "0B0". The price check is the same.
                        buyAccountQuery(stockCode, "7B0", ucTrade1.PanelBuy.NupBuyPrice.Value);
                    }
                }


                getSelectIndexNew(ucTrade1.UcPurchase1.DgvShenGouView);
                ShenGouQuery1(GlobalData.TradeDate);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou)
            {

                if (fundQueryFlags)
                {
                    fundQuery();
                    if (ucTrade1.PanelBuy.NupBuyPrice.Value != 0)
                    {

                        string stockCode = getStockText();
                        buyAccountQuery(stockCode, "7B0", ucTrade1.PanelBuy.NupBuyPrice.Value);
                    }
                }


                getSelectIndexNew(ucTrade1.UcPurchase1.DgvShenGouView);
                //申购可申报
                ShenGouQuery1(GlobalData.TradeDate);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGouFund)
            {
                getSelectIndexNew(ucTrade1.UcPurchaseFund1.DgvShenGouFundView);
                ShenGouFundQuery();
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGouFund)
            {
                getSelectIndexNew(ucTrade1.UcPurchaseFund1.DgvShenGouFundView);
                ShenGouFundQuery();
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGouFundHistory)
            {
                getSelectIndexNew(ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundViewHistory);
                ucTrade1.UcPurchaseFundHistory1.btnSGQuery_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHistoryOrder && fundQueryFlags)
            {
                getSelectIndexNew(ucTrade1.UcOrderHistory1.DgvHistoryOrderView);
                ucTrade1.UcOrderHistory1.btnHistoryOrderQuery_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHistoryDeal && fundQueryFlags)
            {
                getSelectIndexNew(ucTrade1.UcTransactionHistory1.DgvViewHistoryDeal);
                ucTrade1.UcTransactionHistory1.btnHistoryDealQuery_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankToEx)
            {
                PaymentQuery();
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBank)
            {
                PaymentQuery();
                // buyOrSellFund is assigned before fundQuery is called, so anything reading
                // GlobalData.buyOrSellFund during that call sees "ExToBankPay".
                GlobalData.buyOrSellFund = "ExToBankPay";
                fundQuery();
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTransfer)
            {
                ucTrade1.UcTransfer1.btnTransQuery_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftPeiHao)
            {

                ucTrade1.UcDistribution1.btnPeiHaoQuery_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftXNBCZ)
            {

                searchStockInfoQuery("");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftXNBCX)
            {
                searchRecordQuery("");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftJiaoGe)
            {

                ucTrade1.UcDeliveryQuery1.btnJiaoGeQuery_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftZhongQian)    //中签查询
            {

                ucTrade1.UcLottery1.btnZhongQianQuery_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSZhongQian)    //中签查询
            {

                ucTrade1.UcLottery1.btnZhongQianQuery_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitInfo)
            {
                ucTrade1.ucQuitFunc1.btnQuitInfoQuery_Click(null, null);

            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitOprInfo)
            {
                ucTrade1.ucQuitOprInfo1.hsButton21_Click(null, null);

            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitInfoQY)
            {
                ucTrade1.ucQuitFuncQY1.btnQuitInfoQuery_Click(null, null);

            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitOprInfoQY)
            {
                ucTrade1.ucQuitOprInfoQY1.hsButton21_Click(null, null);

            }
            else if (hsPanelInvestorBuy.Visible)
            {
                getSelectIndex(dgvHoldAmount4);
                HoldQuery();

            }
            else if (hsPanelInvestorSell.Visible)
            {
                getSelectIndex(dgvHoldAmount5);
                HoldQuery();

            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy && fundQueryFlags)
            {
                if (fundQueryFlags)
                {
                    fundQuery();
                    if (ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Value != 0)
                    {

                        string stockCode = getStockText();
                        buyAccountQuery(stockCode, "7B0", ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Value);
                    }
                }


                getSelectIndexNew(ucTrade1.UcPreBuy1.DgvMaiDanBuyView);
                // Under "jres", the pre-order grid is rebound from
                // tradeBizUnity.findYuMaiDanInfosXML through initYuMaiData. Any other value of
                // cresOrJres uses MaiDanQuery.
                if (GlobalData.cresOrJres == "jres")
                {
                    //获取预卖单信息
                    List<yuMaiDanInfo> yuMaiDanInfoList1 = tradeBizUnity.findYuMaiDanInfosXML();

                    ucTrade1.UcPreBuy1.DgvMaiDanBuy.DataSource = initYuMaiData(yuMaiDanInfoList1);

                }
                else
                {
                    MaiDanQuery();
                }
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell && fundQueryFlags)
            {
                if (fundQueryFlags)
                {
                    fundQuery();
                    sellAccountQuery(getStockText());
                }
                getSelectIndexNew(ucTrade1.UcPreSell1.DgvMaiDanSellView);
                if (GlobalData.cresOrJres == "jres")
                {
                    //获取预卖单信息
                    List<yuMaiDanInfo> yuMaiDanInfoList1 = tradeBizUnity.findYuMaiDanInfosXML();

                    ucTrade1.UcPreSell1.DgvMaiDanSell.DataSource = initYuMaiData(yuMaiDanInfoList1);

                }
                else
                {
                    MaiDanQuery();
                }
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankToExHK)
            {
                ucTrade1.UcBankToExHK1.btnInQueryHK_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBankHK)
            {
                ucTrade1.UcExToBankHK1.btnOutQueryHK_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTransferHK)
            {
                ucTrade1.UcTransferHK1.btnTransQueryHK_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDelivery)
            {
                getSelectIndexNew(ucTrade1.UcDelivery1.DgvViewDelivery);
                ucTrade1.UcDelivery1.hsButton26_Click(null, null);
            }


            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftProductInfo)
            {
                getSelectIndexNew(ucTrade1.UcProductInfo1.DgvProductInfoView);

                requestProductInfo();
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftAppointmentHosting)
            {
                getSelectIndexNew(ucTrade1.UcAppointment1.DgvAppointmentHostingView);
                ucTrade1.UcAppointment1.hsButton21_Click_1(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTouPiaoBiaoJue)
            {
                getSelectIndexNew(ucTrade1.UcVote1.DgvTouPiaoBiaoJueView);
                btnCodeDelitingQuery_Click(null, null);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTouPiaoBiaoQuery)
            {
                getSelectIndexNew(ucTrade1.UcVoteQuery1.DgvTouPiaoBiaoQueryView);
                ucTrade1.UcVoteQuery1.btnVoteQuery_Click(null, null);
            }
            else
            {
                // Screens with no branch return here, before the button is disabled, so the
                // refresh button stays usable.
                return;
            }


            // The button is disabled after a branch has started its refresh, and waitIsAllReturn
            // takes over from here.
            ucTrade1.BtnAllFresh.Enabled = false;
            waitIsAllReturn();
        }
        #endregion

        #region 业务相关 委托 持仓 点击买入卖出
       /// <summary>
       /// Routes a stock code by flag into the code box of the current screen. "generalBuy" and
       /// "generalSell" write nothing while isLockStockBuy or isLockStockSell is set, or when
       /// curItemID matches none of their screens. "shenGou" and the two investor flags always
       /// write. An unknown flag writes nothing, but buyOrSell and tradeSuc are still updated.
       /// </summary>
       private void initBuyCodeData(string stockCode, string flag)
        {

            if (flag.Equals("generalBuy"))
            {

                if (!GlobalData.isLockStockBuy)
                {
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                    {
                        ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text = stockCode;
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                    {
                        ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text = stockCode;
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                    {
                        ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Text = stockCode;
                    }
                }

            }
            else if (flag.Equals("generalSell"))
            {
                if (!GlobalData.isLockStockSell)
                {
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                    {
                        ucTrade1.PanelSell.Txt2.Text = stockCode;
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                    {
                        ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Text = stockCode;
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                    {
                        ucTrade1.UcPreSell1.PreSell.Txt2.Text = stockCode;
                    }
                }
            }
            else if (flag.Equals("shenGou"))
            {

                // The purchase code is written with no lock check and no screen check.
                ucTrade1.PanelBuy.CmbPurchaseCode.Value = stockCode;

            }


            else if (flag.Equals("investorBuy"))
            {

                tbInvestorBuyCode.Text = stockCode;

            }
            else if (flag.Equals("investorSell"))
            {

                tbInvestorSellCode.Text = stockCode;

            }
            // buyOrSell takes the flag as given, even when no text box was written.
            buyOrSell = flag;

            // tradeSuc runs for every flag, so the quote refresh happens even when the code box
            // was locked.
            tradeSuc(stockCode);
        }
       /// <summary>
       /// Resets the quote and tick state for a stock, then requests new data for it. While either
       /// quick-trade mode is on, the panels are not cleared; the totals are still reset and the
       /// requests still sent.
       /// </summary>
       private void tradeSuc(string stockCode)
        {
            if (!GlobalData.isQuickTradeSell && !isQuickTradeBuy)
            {
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                {

                    ucTrade1.PanelQuotation.clearBuyAndSellFive();

                    // The tick grid is cleared under detail_lock, which serialises it with any
                    // other code that takes the same lock. The sell and pre-order screens clear
                    // the same BuyView grid as the buy screen.
                    lock (detail_lock)
                    {
                        clearDataTable(ucTrade1.BuyView.PanelBuySplitTransaction.DgvFenBi);
                    }
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                {
                    ucTrade1.PanelQuotation.clearBuyAndSellFive();

                    lock (detail_lock)
                    {
                        clearDataTable(ucTrade1.BuyView.PanelBuySplitTransaction.DgvFenBi);
                    }
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                {
                    ucTrade1.PanelQuotation.clearBuyAndSellFive();

                    lock (detail_lock)
                    {
                        clearDataTable(ucTrade1.BuyView.PanelBuySplitTransaction.DgvFenBi);
                    }
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                {

                    ucTrade1.PanelQuotation.clearBuyAndSellFive();

                    lock (detail_lock)
                    {
                        clearDataTable(ucTrade1.BuyView.PanelBuySplitTransaction.DgvFenBi);
                    }

                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                {
                    // The purchase screen clears the five-level quote on PanelBuy instead of
                    // PanelQuotation.
                    ucTrade1.PanelBuy.clearBuyAndSellFive();

                    lock (detail_lock)
                    {
                        clearDataTable(ucTrade1.BuyView.PanelBuySplitTransaction.DgvFenBi);
                    }

                }
            }
          
            
            // Traded volume and both prices are reset to zero; new decimal() is 0. This happens
            // before the new requests, so values from the previous stock are gone before new data
            // arrives.
            GlobalData.totalTradedVolumeTrade = 0;
            GlobalData.buypx=new decimal();
            GlobalData.sellpx = new decimal();

            // Both requests use the same stockCode. The market string is derived from the code's
            // market type and passed with the fixed count and tag to the tick request.
            GlobalData.AsyngetQuoteInfo(stockCode, "tradeInfo");
            string market = GlobalData.getStrMarket(GlobalData.getMarketType(stockCode));
            GlobalData.AnsyTickDirection(stockCode, market, 9u, "tradeDetail");
        }
        #endregion

        

        /// <summary>
        /// Returns the DataRow behind the first entry of SelectedRows, or null when nothing is
        /// selected. The bound item must be a DataRowView, which means the grid is bound to a
        /// DataTable or DataView; otherwise the as-cast yields null and reading .Row throws.
        /// </summary>
        private DataRow GetSelectedRow(hsDataGridView dataGridView)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                return (dataGridView.SelectedRows[0].DataBoundItem as DataRowView).Row;
            }
            else
            {
                return null;
            }
        }

        #region 行情相关 委托持仓 双机买入卖出
        /// <summary>
        /// Fills the stock code first, then records the flag in GlobalData.buyOrSellFund.
        /// isRequestAssert reads that flag, so it must be set before the call.
        /// </summary>
        private void initSCOtherInfoBuy(string stockCode, string flag)
        { 
            initBuyCodeData(Convert.ToString(stockCode), flag);
            GlobalData.buyOrSellFund = flag;
            isRequestAssert();
        }
         /// <summary>
         /// Queries funds only when the available-funds box for the current flag and screen is
         /// empty. For example, "generalSell" on the pre-sell screen with an empty
         /// PreSell.TbAvaliableFundS calls fundQuery; if the box holds any text, or the flag or
         /// screen matches no branch, nothing is queried.
         /// </summary>
         private void isRequestAssert()
        {
            if (GlobalData.buyOrSellFund.Equals("generalBuy"))
            {
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                {
                    if (ucTrade1.PanelBuy.TbAvailableFunds.Text == "")
                    {
                        fundQuery();
                    }
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                {
                    if (ucTrade1.PanelBuy.TbAvailableFunds.Text == "")
                    {
                        fundQuery();
                    }
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                {
                    if (ucTrade1.UcPreBuy1.PreBuy.TbAvailableFunds.Text == "")
                    {
                        fundQuery();
                    }
                }
            }
            else if (GlobalData.buyOrSellFund.Equals("shenGou"))
            {
                if (ucTrade1.PanelBuy.TbAvailableFunds.Text == "")
                {
                    fundQuery();
                }
            }
            else if (GlobalData.buyOrSellFund.Equals("generalSell"))
            {
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                {
                    if (ucTrade1.PanelSell.TbAvaliableFundS.Text == "")
                    {
                        fundQuery();
                    }
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                {
                    if (ucTrade1.UcPreSell1.PreSell.TbAvaliableFundS.Text == "")
                    {
                        fundQuery();
                    }
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                {
                    if (ucTrade1.UcBuyAndSell1.UcBothSell.TbAvaliableFundS.Text == "")
                    {
                        fundQuery();
                    }
                }
            }
            else if (GlobalData.buyOrSellFund.Equals("investorBuy"))
            {
                if (tbInvestorBuyFund.Text == "")
                {
                    fundQuery();
                }
            }
            else if (GlobalData.buyOrSellFund.Equals("investorSell"))
            {
                if (tbInvestorSellFund.Text == "")
                {
                    fundQuery();
                }
            }
        }
       /// <summary>
       /// Returns the stock code for the current context. The quick-buy box wins over the
       /// quick-sell box, and both win over the screen-based branches. Visible investor panels are
       /// checked only after every screen id. With no match, the result is an empty string.
       /// </summary>
       private string getStockText()
        {
            if (isQuickTradeBuy)
            {
                return tbInvestorBuyCode.Text;
            }
            else if (GlobalData.isQuickTradeSell)
            {
                return tbInvestorSellCode.Text;
            }
            else
            {
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                {
                    return ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text;
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                {
                    return ucTrade1.PanelSell.Txt2.Text;
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou ||
                    GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou)
                {
                    return ucTrade1.PanelBuy.CmbPurchaseCode.Value;
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                {
                    return ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Text;
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                {
                    return ucTrade1.UcPreSell1.PreSell.Txt2.Text;
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                {
                    // On the combined screen, only the focus value "sell" reads the sell box; any
                    // other value reads the buy box.
                    if (buyOrSellFocus.Equals("sell"))
                    {

                        return ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Text;
                    }
                    else
                    {
                        return ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text;
                    }
                }
                else if (hsPanelInvestorBuy.Visible)
                {
                    return tbInvestorBuyCode.Text;
                }
                else if (hsPanelInvestorSell.Visible)
                {
                    return tbInvestorSellCode.Text;
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Checks a price against the stock's limit range, returned as a comma-separated string
        /// with the down limit first and the up limit second. The check is skipped, returning true,
        /// when there are fewer than two parts or either part is exactly "0".
        /// </summary>
        private bool jianYanPrice(decimal tradePrice)
        {
            string result = tradeBizUnity.getUpAndDownPrice(getStockText());
            string[] resultArray = result.Split(new char[] { ',' });
            if (resultArray.Length >= 2 && !resultArray[0].Equals("0") && !resultArray[1].Equals("0"))
            {
                decimal upPrice = Convert.ToDecimal(resultArray[1]);
                decimal downPrice = Convert.ToDecimal(resultArray[0]);
                // The bounds are inclusive. For "9.00,11.00", a price of 11.00 passes, while 11.01
                // shows the tip and returns false. A part that Convert.ToDecimal cannot parse
                // throws FormatException.
                if (tradePrice < downPrice || tradePrice > upPrice)
                {
                    showTip("您输入的价格不在跌停到涨停[" + downPrice + "," + upPrice + "]之内，请重新输入！");
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 进程即时刷新方法
        /// <summary>
        /// Re-enables btnBuy after a holdings reply is signalled or GlobalData.requireTime passes,
        /// whichever comes first; both outcomes run the same UI action. When GlobalData.queryTime
        /// is positive, the button is enabled at once and no wait starts.
        /// </summary>
        private void waitIsBuyHoldReturn()
        {
            if (GlobalData.queryTime > 0)
            {
                ucTrade1.btnBuy.Enabled = true;
                return;
            }

            ThreadPool.QueueUserWorkItem(o =>
            {
                // The reset happens on the pool thread, just before the wait begins.
                isBuyHoldReturnEvent.Reset();

                if (isBuyHoldReturnEvent.WaitOne(GlobalData.requireTime))
                {

                    // BeginInvoke moves the control update onto the UI thread. It needs a created
                    // window handle, and a disposed form must not be touched, hence this check; if
                    // it fails, the button is left disabled.
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(delegate
                        {
                            ucTrade1.btnBuy.Enabled = true;

                        }));
                    }
                }
                else
                {

                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(delegate
                        {
                            ucTrade1.btnBuy.Enabled = true;
                        }));
                    }
                }
            });
        }
        /// <summary>
        /// Mirrors waitIsBuyHoldReturn for btnSell, using isSellHoldReturnEvent, with the same
        /// queryTime shortcut, timeout and handle check.
        /// </summary>
        private void waitIsSellHoldReturn()
        {

            if (GlobalData.queryTime > 0)
            {
                ucTrade1.btnSell.Enabled = true;
                return;
            }

            ThreadPool.QueueUserWorkItem(o =>
            {
                isSellHoldReturnEvent.Reset();

                if (isSellHoldReturnEvent.WaitOne(GlobalData.requireTime))
                {

                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(delegate
                        {
                            ucTrade1.btnSell.Enabled = true;

                        }));

                    }
                }
                else
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(delegate
                        {
                            ucTrade1.btnSell.Enabled = true;
           
                        }));
                    }
                }
            });
        }
        #endregion

        #endregion



    }
}
