/*
 * Handles clicks on the trade view's left navigation menu. Most handlers that do their own work
 * follow one sequence: save the previous GlobalData.curItemID as a string, store the new menu id,
 * highlight the clicked link, ask ucTrade1 to show the panel for a string key, wire that panel's
 * events to handlers in this class, and then run an entry or click routine that loads the panel.
 * Other links only forward to existing click or entry handlers. isOKInMoney decides whether a
 * deposit may be made now, using the bank status and the morning and afternoon windows that come
 * from a time query.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.HSControls;
using DevExpress.XtraEditors.Repository;
using AddIns_Global_View;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Alnonex.Framework.Entity;
using DevExpress.XtraNavBar;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        #region 左侧菜单栏
        
        //left 申购
        /**左侧菜单*/
        private void btnLeftShengGouFund_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Read before curItemID is overwritten on the next line; swapping the two would store
            // the new id instead of the previous one.
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftShengGouFund;
            setLeftTextColor(btnLeftShengGouFund);
            // White is set after setLeftTextColor, so it is the last color applied to the clicked
            // link.
            btnLeftShengGouFund.Appearance.ForeColor = Color.White;
            ucTrade1.AddControl("btnLeftShengGouFund");
            // Removing and then adding keeps exactly one subscription of shenGouFund on a
            // field-like event, however many times the link is clicked; removing a handler that is
            // not attached does nothing.
            ucTrade1.UcPurchaseFund1.shenGouFund -= shenGouFund;
            ucTrade1.UcPurchaseFund1.shenGouFund += shenGouFund;
            // Runs only after the panel is shown and its event is wired, so the entry routine
            // works on the visible, connected control.
            shenGouFundEnter();
        }

        /**左侧菜单 创业板认购*/
        private void btnLeftCGSShengGouFund_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftCGSShengGouFund;
            setLeftTextColor(btnLeftCGSShengGouFund);
            btnLeftCGSShengGouFund.Appearance.ForeColor = Color.White;
            // This link opens the same "btnLeftShengGouFund" panel with the same wiring as the
            // plain purchase link; only curItemID and the highlighted link differ.
            ucTrade1.AddControl("btnLeftShengGouFund");
            ucTrade1.UcPurchaseFund1.shenGouFund -= shenGouFund;
            ucTrade1.UcPurchaseFund1.shenGouFund += shenGouFund;
            shenGouFundEnter();
        }

        /**左侧菜单 申购历史查询*/
        private void btnLeftShengGouFundHistory_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftShengGouFundHistory;
            setLeftTextColor(btnLeftShengGouFundHistory);
            btnLeftShengGouFundHistory.Appearance.ForeColor = Color.White;
            ucTrade1.AddControl("btnLeftShengGouFundHistory");
            ucTrade1.UcPurchaseFundHistory1.ShenGouFundHistoryQuery -= ShenGouFundHistoryQuery;
            ucTrade1.UcPurchaseFundHistory1.ShenGouFundHistoryQuery += ShenGouFundHistoryQuery;
            // Resets the panel's date pickers on every visit, before shenGouFundHistoryEnter runs.
            ucTrade1.UcPurchaseFundHistory1.initDateTimePicker();
            shenGouFundHistoryEnter();

        }

        /**左侧菜单 预约申购开户*/
        private void btnLeftAppointmentHosting_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftAppointmentHosting;
            setLeftTextColor(btnLeftAppointmentHosting);
            btnLeftAppointmentHosting.Appearance.ForeColor = Color.White;
            // Unlike the purchase and allotment links, this handler also calls setBackCor and
            // passes null to the image, tag and text-color setters.
            setBackCor(btnLeftAppointmentHosting);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.AddControl("btnLeftAppointmentHosting");
            ucTrade1.UcAppointment1.AppAccountQuery -= AppAccountQuery;
            ucTrade1.UcAppointment1.AppAccountQuery += AppAccountQuery;
            ucTrade1.UcAppointment1.CancleAppointmentHostingCode -= CancleAppointmentHostingCode;
            ucTrade1.UcAppointment1.CancleAppointmentHostingCode += CancleAppointmentHostingCode;
            // Null sender and args are passed because the load is started from code, not from a
            // real button click.
            btnLeftAppointmentHosting_Click(null, null);
        }

        //left 交易
        private void btnLeftBuy_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Forwards the menu click to the existing handler, which does its own selection
            // bookkeeping.
            btnLeftBuy_Click_1(null, null);
        }

        private void btnLeftSell_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftSell_Click_1(null, null);
        }

        private void btnLeftBuyAndSell_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftBuyAndSell_Click(null, null);
        }

        /// <summary>
        /// Goes straight to maiDanBuyEnter; this handler does no curItemID or color bookkeeping
        /// itself.
        /// </summary>
        private void btnLeftMaiDanBuy_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            maiDanBuyEnter();
        }

        /**左侧菜单 限价卖出*/
        private void btnLeftMaiDanSell_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell;
            setLeftTextColor(btnLeftMaiDanSell);
            btnLeftMaiDanSell.Appearance.ForeColor = Color.White;
            setBackCor(btnLeftMaiDanSell);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.AddControl("btnLeftMaiDanSell");
            // Most of these events belong to the inner PreSell control and the rest to the
            // UcPreSell1 wrapper. Each pair uses the remove-then-add pattern so repeat visits do
            // not stack handlers.
            ucTrade1.UcPreSell1.PreSell.initSCOtherInfoBuy -= initSCOtherInfoBuy;
            ucTrade1.UcPreSell1.PreSell.initSCOtherInfoBuy += initSCOtherInfoBuy;
            ucTrade1.UcPreSell1.PreSell.dealBuyAndSellQuoteChange -= dealBuyAndSellQuoteChange;
            ucTrade1.UcPreSell1.PreSell.dealBuyAndSellQuoteChange += dealBuyAndSellQuoteChange;
            ucTrade1.UcPreSell1.PreSell.reInitCodeInfo -= reInitCodeInfo;
            ucTrade1.UcPreSell1.PreSell.reInitCodeInfo += reInitCodeInfo;
            ucTrade1.UcPreSell1.PreSell.useKeyBoard -= UseKeyBoard;
            ucTrade1.UcPreSell1.PreSell.useKeyBoard += UseKeyBoard;
            ucTrade1.UcPreSell1.PreSell.getStockText -= getStockText;
            ucTrade1.UcPreSell1.PreSell.getStockText += getStockText;
            ucTrade1.UcPreSell1.PreSell.doSell -= doSell;
            ucTrade1.UcPreSell1.PreSell.doSell += doSell;
            ucTrade1.UcPreSell1.PreSell.getCCAmount -= getCCAmount;
            ucTrade1.UcPreSell1.PreSell.getCCAmount += getCCAmount;
            ucTrade1.UcPreSell1.getOtcexchType -= getOtcexchType;
            ucTrade1.UcPreSell1.getOtcexchType += getOtcexchType;
            ucTrade1.UcPreSell1.removeMaiDanOprQuery -= removeMaiDanOprQuery;
            ucTrade1.UcPreSell1.removeMaiDanOprQuery += removeMaiDanOprQuery;
            // RefreshYuManDanSell is attached to both the wrapper's refresh and the inner
            // PreSell.refresh, so either one can start the same refresh.
            ucTrade1.UcPreSell1.refresh -= RefreshYuManDanSell;
            ucTrade1.UcPreSell1.refresh += RefreshYuManDanSell;
            ucTrade1.UcPreSell1.PreSell.refresh -= RefreshYuManDanSell;
            ucTrade1.UcPreSell1.PreSell.refresh += RefreshYuManDanSell;
            ucTrade1.UcPreSell1.buyOrderThread -= buyOrderThread;
            ucTrade1.UcPreSell1.buyOrderThread += buyOrderThread;
            ucTrade1.UcPreSell1.yuMaiDanDet -= yuMaiDanDet;
            ucTrade1.UcPreSell1.yuMaiDanDet += yuMaiDanDet;
            ucTrade1.UcPreSell1.yuMaiDanOpr -= yuMaiDanOpr;
            ucTrade1.UcPreSell1.yuMaiDanOpr += yuMaiDanOpr;
            // Links two child controls directly: the split-transaction panel's setSellPrice event
            // calls the sell control's own setSellPrice, without going through this class.
            ucTrade1.PanelSplitTransaction.setSellPrice -= ucTrade1.UcPreSell1.PreSell.setSellPrice;
            ucTrade1.PanelSplitTransaction.setSellPrice += ucTrade1.UcPreSell1.PreSell.setSellPrice;
            // Entry runs last, so any event raised while the panel is loading already reaches its
            // handler.
            maiDanSellEnter();
        }


        private void btnLeftCancle_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftCancle_Click_1(null, null);
        }

        //left 转账
        /**左侧菜单 股份转让*/
        private void btnLeftDelivery_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftDelivery;
            setLeftTextColor(btnLeftDelivery);
            btnLeftDelivery.Appearance.ForeColor = Color.White;
            setBackCor(btnLeftDelivery);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.AddControl("btnLeftDelivery");
            ucTrade1.UcDelivery1.DeliveryApply -= DeliveryApply;
            ucTrade1.UcDelivery1.DeliveryApply += DeliveryApply;
            ucTrade1.UcDelivery1.DeliveryQuery -= DeliveryQuery;
            ucTrade1.UcDelivery1.DeliveryQuery += DeliveryQuery;
            ucTrade1.UcDelivery1.CancleDeliveryApply -= CancleDeliveryApply;
            ucTrade1.UcDelivery1.CancleDeliveryApply += CancleDeliveryApply;
            ucTrade1.UcDelivery1.GetAddressInfo -= getAddressInfo;
            ucTrade1.UcDelivery1.GetAddressInfo += getAddressInfo;
            // Starts the delivery panel's initial load through an existing button handler, with
            // null sender and args.
            hsButton21_Click(null, null);
        }

        /// <summary>
        /// Returns true only when bankNo is non-empty, the deposit-time query result is usable,
        /// bankStatus is "1", and the server time falls inside one of the two narrowed trading
        /// windows.
        /// </summary>
        private bool isOKInMoney(string bankNo){
            // An empty bankNo returns false at once, with no query and no tip.
            if(bankNo!=""){
                GlobalData.isTip = false;//由于日志有tip，避免重复，先把这个设false
                moneyInTimeQuery(bankNo);
                // The checks below read bankStatus and am_open, am_close, pm_open and pm_close,
                // which are fields of this class rather than values returned here.
                bool hasInTime = isReturnMoneyTime();
                if (!hasInTime)
                {
                    showTip("查询出入金时间失败！");
                    // The flag is set back after the failure tip is shown.
                    GlobalData.isTip = true;
                    return false;
                }
                else if (bankStatus != "1")
                {
                    showTip("该银行目前状态不支持入金！");
                    GlobalData.isTip = true;
                    return false;

                }else
                {
                    //入金时间
                    decimal retu = GlobalData.getSeversTime();
                    // The server time comes back as a decimal, and dealTime formats it so
                    // Convert.ToDateTime can parse it. The session bounds below go through the
                    // same formatting so all four values are compared on the same footing.
                    string stime = tradeBizUnity.dealTime(retu.ToString());
                    DateTime nowtime = Convert.ToDateTime(stime);
                    // Negative offset that moves each close time earlier by paySafeTime seconds.
                    int sec = 0 - GlobalData.paySafeTime;
                    // Example: with paySafeTime 300 and a morning session of 09:30 to 11:30,
                    // deposits are accepted from 09:35:00 through 11:25:00.
                    DateTime amop = Convert.ToDateTime(tradeBizUnity.dealTime(am_open)).AddSeconds(GlobalData.paySafeTime); //开盘时间后延迟开始
                    DateTime amcl = Convert.ToDateTime(tradeBizUnity.dealTime(am_close)).AddSeconds(sec);  //收盘时间提前结束
                    DateTime pmop = Convert.ToDateTime(tradeBizUnity.dealTime(pm_open)).AddSeconds(GlobalData.paySafeTime);
                    DateTime pmcl = Convert.ToDateTime(tradeBizUnity.dealTime(pm_close)).AddSeconds(sec);


                    // Both bounds are inclusive, so a time exactly on an adjusted open or close
                    // passes.
                    bool rsam = DateTime.Compare(nowtime, amop) >= 0 && DateTime.Compare(nowtime, amcl) <= 0;
                    bool rspm = DateTime.Compare(nowtime, pmop) >= 0 && DateTime.Compare(nowtime, pmcl) <= 0;


                    // A time between the narrowed morning close and the narrowed afternoon open,
                    // or outside both windows, gives false. No tip is shown on that path.
                    if (rsam || rspm)
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }else
                return false;
        }
        
        //left 账户资金
        private void btnLeftHold_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Forwards to the existing holdings handler with null sender and args.
            btnLeftHold_Click_1(null, null);
        }

        private void btnLeftOrder_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftOrder_Click_1(null, null);
        }

        private void btnLeftDeal_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftDeal_Click_1(null, null);
        }

        /**左侧菜单 历史委托*/
        private void btnLeftHistoryOrder_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Same sequence as the other self-contained handlers: save the previous id, select the
            // new one, highlight, show the panel, wire its events, then load.
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftHistoryOrder;
            setLeftTextColor(btnLeftHistoryOrder);
            btnLeftHistoryOrder.Appearance.ForeColor = Color.White;
            setBackCor(btnLeftHistoryOrder);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.AddControl("btnLeftHistoryOrder");
            ucTrade1.UcOrderHistory1.orderQueryHistory -= orderQueryHistory;
            ucTrade1.UcOrderHistory1.orderQueryHistory += orderQueryHistory;
            // showMenuStrip3 is the shared context-menu handler for the history-order panel and
            // the history-deal panel.
            ucTrade1.UcOrderHistory1.showMenuStrip3 -= showMenuStrip3;
            ucTrade1.UcOrderHistory1.showMenuStrip3 += showMenuStrip3;
            btnLeftHistoryOrder_Click(null, null);
        }

        /**左侧菜单 历史成交*/
        private void btnLeftHistoryDeal_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftHistoryDeal;
            setLeftTextColor(btnLeftHistoryDeal);
            btnLeftHistoryDeal.Appearance.ForeColor = Color.White;
            setBackCor(btnLeftHistoryDeal);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.AddControl("btnLeftHistoryDeal");
            // Only doDealQueryHistory is specific to this panel; the menu handler below is the
            // same one used by the order history.
            ucTrade1.UcTransactionHistory1.doDealQueryHistory -= doDealQueryHistory;
            ucTrade1.UcTransactionHistory1.doDealQueryHistory += doDealQueryHistory;
            ucTrade1.UcTransactionHistory1.showMenuStrip3 -= showMenuStrip3;
            ucTrade1.UcTransactionHistory1.showMenuStrip3 += showMenuStrip3;
            btnLeftHistoryDeal_Click(null, null);
        }

        private void btnLeftJiaoGe_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Forwards to the existing delivery-slip handler.
            btnLeftJiaoGe_Click(null, null);
        }

        /**左侧菜单 配号查询*/
        private void btnLeftPeiHao_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftPeiHao;
            setLeftTextColor(btnLeftPeiHao);
            btnLeftPeiHao.Appearance.ForeColor = Color.White;
            // Like the purchase links, this handler does not call setBackCor or the null setters
            // before showing the panel.
            ucTrade1.AddControl("btnLeftPeiHao");
            ucTrade1.UcDistribution1.PeiHaoQuery -= PeiHaoQuery;
            ucTrade1.UcDistribution1.PeiHaoQuery += PeiHaoQuery;
            btnLeftPeiHao_Click(null, null);
        }

        /**左侧菜单 中签查询*/
        private void btnLeftZhongQian_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftZhongQian;
            setLeftTextColor(btnLeftZhongQian);
            btnLeftZhongQian.Appearance.ForeColor = Color.White;
            ucTrade1.AddControl("btnLeftZhongQian");
            ucTrade1.UcLottery1.ZhongQianQuery -= ZhongQianQuery;
            ucTrade1.UcLottery1.ZhongQianQuery += ZhongQianQuery;
            btnLeftZhongQian_Click(null, null);
        }

        /**左侧菜单 中签查询*/
        private void btnLeftCGSZhongQian_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Shows its own "btnLeftCGSZhongQian" panel key but wires the same UcLottery1 event
            // and loads through btnLeftZhongQian_Click, the same as the plain lottery link.
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftCGSZhongQian;
            setLeftTextColor(btnLeftCGSZhongQian);
            btnLeftCGSZhongQian.Appearance.ForeColor = Color.White;
            ucTrade1.AddControl("btnLeftCGSZhongQian");
            ucTrade1.UcLottery1.ZhongQianQuery -= ZhongQianQuery;
            ucTrade1.UcLottery1.ZhongQianQuery += ZhongQianQuery;
            btnLeftZhongQian_Click(null, null);
        }

        /**左侧菜单 虚拟币充值*/
        private void btnLeftXNBCZ_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftXNBCZ;
            setLeftTextColor(btnLeftXNBCZ);
            btnLeftXNBCZ.Appearance.ForeColor = Color.White;
            ucTrade1.AddControl("btnLeftXNBCZ");

            setBackCor(btnLeftXNBCZ);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            // The wallet-refresh and deposit-address events are rewired on every visit using the
            // remove-then-add pattern.
            ucTrade1.UcChongBi.sendReflashWallet -= reflashWallet;
            ucTrade1.UcChongBi.sendReflashWallet += reflashWallet;

            ucTrade1.UcChongBi.sendChongBiAddress -= getChongBiAddress;
            ucTrade1.UcChongBi.sendChongBiAddress += getChongBiAddress;

            // ChongBiPanelGrid lets the grid layout and the button column be applied only on the
            // first visit during this instance's lifetime; without it, they would be applied again
            // on every click.
            if (!ChongBiPanelGrid)
            {
                // The layout group and grid are looked up by these names in xmlLayoutInfo, and the
                // result is applied to dgvChongBiView.
                string panelName = "319214";
                string gridName = "dgvChongBi";
                MyGrid grid = xmlLayoutInfo.findGroupByName(panelName).findGridByName(gridName);
                CommonFunction.addLayoutToView(ucTrade1.UcChongBi.dgvChongBiView, grid);
                addBtnColumnCB(ucTrade1.UcChongBi.dgvChongBiView, ucTrade1.UcChongBi.repositoryItemButtonEdit1);
                ChongBiPanelGrid = true;
            }
            // Runs after the panel, events and grid are all set up, so the query results land in a
            // grid that is already prepared.
            searchStockInfoQuery("");
        }
        #endregion

    }


}
