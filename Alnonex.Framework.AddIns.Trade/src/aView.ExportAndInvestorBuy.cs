/*
 * Turns the export button into a dispatcher and drives the buy ticket built from
 * tbInvestorBuyCode, nudInvestorBuyPrice, nudInvestorBuyAmount and btnInvestorBuy. btnAllOut_Click
 * matches GlobalData.curItemID against item IDs. It either opens a modal ExportForm for the grid
 * of the matching panel in ucTrade1 or forwards to another export handler; showOutForm wraps the
 * same open-and-center steps. On the ticket, typing a code either opens a KeyBoardForm picker or,
 * for an accepted code, loads the name, buy unit and price step. The unit and step are stored in
 * GlobalData.buyUnit and GlobalData.buyFloatnum, which the later key, leave and value handlers
 * read. Changing the price queries the account, and btnInvestorBuy_Click validates the fields,
 * optionally asks for confirmation and sends the order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using AddIns_Global_View;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Quote;
using Alnonex.Framework.Entity;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP;


namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// Compares the item IDs in order and handles only the first one that equals
        /// GlobalData.curItemID. Every branch ends in return, so one click opens at most one export
        /// dialog, and an ID that matches no branch does nothing. Most branches pass a dialog title
        /// and a GridView from ucTrade1 to ExportForm; four branches hand off to other export
        /// handlers instead.
        /// </summary>
        private void btnAllOut_Click(object sender, EventArgs e)
        {
            // While the second panel of hsSplitContainer2 is collapsed, the click exports nothing.
            if (this.hsSplitContainer2.Panel2Collapsed)
                return;

            // Each comparison uses a value of GlobalData.LeftBtnNameEnum; from one branch to the
            // next, only the title and the grid change.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
            {
                // The buy branch exports dgvHoldViewBuy, while the sell branch below uses the hold
                // grid of UcSellView1 under the same title.
                ExportForm exportFormBuy = new ExportForm("持仓记录", this.ucTrade1.dgvHoldViewBuy);
                exportFormBuy.StartPosition = FormStartPosition.Manual;
                // Manual start position is set first so that Location takes effect. Each offset is
                // half the size difference, using integer division: a view 1000 by 700 and a
                // dialog 400 by 300 give (300, 200), and a dialog larger than the view gives
                // negative offsets.
                exportFormBuy.Location = new Point(Convert.ToInt32((this.Width - exportFormBuy.Size.Width) / 2), Convert.ToInt32((this.Height - exportFormBuy.Size.Height) / 2));
                // ShowDialog is modal, so the handler waits here until the export dialog is closed
                // before returning.
                exportFormBuy.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
            {
                ExportForm exportFormSell = new ExportForm("持仓记录", this.ucTrade1.UcSellView1.dgvHoldView);
                exportFormSell.StartPosition = FormStartPosition.Manual;
                exportFormSell.Location = new Point(Convert.ToInt32((this.Width - exportFormSell.Size.Width) / 2), Convert.ToInt32((this.Height - exportFormSell.Size.Height) / 2));
                exportFormSell.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftJiaoGe)
            {
                ExportForm exportFormJioGe = new ExportForm("交割记录", this.ucTrade1.UcDeliveryQuery1.DgvJiaoGeView);
                exportFormJioGe.StartPosition = FormStartPosition.Manual;
                exportFormJioGe.Location = new Point(Convert.ToInt32((this.Width - exportFormJioGe.Size.Width) / 2), Convert.ToInt32((this.Height - exportFormJioGe.Size.Height) / 2));
                exportFormJioGe.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftAppointmentHosting)
            {
                ExportForm exportFormAppointment = new ExportForm("预约信息记录", this.ucTrade1.UcAppointment1.DgvAppointmentHostingView);
                exportFormAppointment.StartPosition = FormStartPosition.Manual;
                exportFormAppointment.Location = new Point(Convert.ToInt32((this.Width - exportFormAppointment.Size.Width) / 2), Convert.ToInt32((this.Height - exportFormAppointment.Size.Height) / 2));
                exportFormAppointment.ShowDialog();
                return;
            }

            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftProductInfo)
            {
                // The title starts with GlobalData.productName as it stands at the moment of the
                // click.
                ExportForm exportFormProductInfo = new ExportForm(GlobalData.productName + "信息记录", this.ucTrade1.UcProductInfo1.DgvProductInfoView);
                exportFormProductInfo.StartPosition = FormStartPosition.Manual;
                exportFormProductInfo.Location = new Point(Convert.ToInt32((this.Width - exportFormProductInfo.Size.Width) / 2), Convert.ToInt32((this.Height - exportFormProductInfo.Size.Height) / 2));
                exportFormProductInfo.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSpaySkfare)
            {
                ExportForm exportForm = new ExportForm("保管费明细记录", this.ucTrade1.ucSpayFare1.spaySkfareGridView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDelivery)
            {
                ExportForm exportForm = new ExportForm("提货申请记录", this.ucTrade1.UcDelivery1.DgvViewDelivery);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTouPiaoBiaoJue)
            {
                // The vote title places GlobalData.productName between two pieces of fixed text.
                ExportForm exportForm = new ExportForm("退市表决" + GlobalData.productName + "记录", this.ucTrade1.UcVote1.DgvTouPiaoBiaoJueView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                // The buy-and-sell item reuses the hold-record title with a different grid,
                // DgvHoldAmountView9.
                ExportForm exportForm = new ExportForm("持仓记录", this.ucTrade1.UcBuyAndSell1.DgvHoldAmountView9);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
            {
                ExportForm exportForm = new ExportForm("埋买单记录", this.ucTrade1.UcPreBuy1.DgvMaiDanBuyView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }

            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
            {
                ExportForm exportForm = new ExportForm("埋卖单记录", this.ucTrade1.UcPreSell1.DgvMaiDanSellView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCancle)
            {
                // The cancel, hold, order and deal items delegate to their own export handlers.
                // Sender and event args are passed as null because the call does not come from
                // those buttons.
                this.btnCDOut_Click(null, null);
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHold)
            {
                this.btnCCOut_Click(null, null);
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftOrder)
            {
                this.btnDDOut_Click(null, null);
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDeal)
            {
                this.btnCJOut_Click(null, null);
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHistoryOrder)
            {
                ExportForm exportForm = new ExportForm("历史委托记录", this.ucTrade1.UcOrderHistory1.DgvHistoryOrderView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHistoryDeal)
            {
                ExportForm exportForm = new ExportForm("历史成交记录", this.ucTrade1.UcTransactionHistory1.DgvViewHistoryDeal);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankToEx)
            {
                ExportForm exportForm = new ExportForm("出入金记录", this.ucTrade1.UcBankToEx1.DgvPaymentQueryView1);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }

            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBank)
            {
                ExportForm exportForm = new ExportForm("出金记录", this.ucTrade1.UcExToBank1.DgvPaymentQueryView2);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTransfer)
            {
                ExportForm exportForm = new ExportForm("出入金记录流水", this.ucTrade1.UcTransfer1.DgvPaymentHisToryQueryView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftPeiHao)
            {
                ExportForm exportForm = new ExportForm("配号信息", this.ucTrade1.UcDistribution1.DgvPeiHaoView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftZhongQian)
            {
                ExportForm exportForm = new ExportForm("中签信息", this.ucTrade1.UcLottery1.DgvZhongQianView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSZhongQian)
            {
                // This item and btnLeftZhongQian export the same grid,
                // UcLottery1.DgvZhongQianView, under the same title.
                ExportForm exportForm = new ExportForm("中签信息", this.ucTrade1.UcLottery1.DgvZhongQianView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }

            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftXNBCZ)
            {
                ExportForm exportForm = new ExportForm("可充币信息", this.ucTrade1.UcChongBi.dgvChongBiView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftXNBCX)
            {
                ExportForm exportForm = new ExportForm("充币记录", this.ucTrade1.UcChongBiRecord.dgvChongBiRecordView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }

            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankToExHK)
            {
                ExportForm exportForm = new ExportForm("入金记录", this.ucTrade1.UcBankToExHK1.DgvPaymentQueryHK1View);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }

            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitInfo)
            {
                ExportForm exportForm = new ExportForm("现金退市信息", this.ucTrade1.ucQuitFunc1.DgvQuitInfoView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitOprInfo)
            {
                ExportForm exportForm = new ExportForm("现金退市记录", this.ucTrade1.ucQuitOprInfo1.DgvQuitOprInfoView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }

            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitInfoQY)
            {
                ExportForm exportForm = new ExportForm("权益退市信息", this.ucTrade1.ucQuitFuncQY1.DgvQuitInfoView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitOprInfoQY)
            {
                ExportForm exportForm = new ExportForm("权益退市记录", this.ucTrade1.ucQuitOprInfoQY1.DgvQuitOprInfoView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }

            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBankHK)
            {
                ExportForm exportForm = new ExportForm("出金记录", this.ucTrade1.UcExToBankHK1.DgvPaymentQueryHK2View);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTransferHK)
            {
                ExportForm exportForm = new ExportForm("出入金历史记录流水", this.ucTrade1.UcTransferHK1.DgvPaymentHisToryQueryHKView);
                exportForm.StartPosition = FormStartPosition.Manual;
                exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
                exportForm.ShowDialog();
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)
            {
                // From here on, the branches call showOutForm, which performs the same create,
                // center and show steps as the inline blocks above.
                showOutForm("可申购代码记录", this.ucTrade1.UcPurchase1.DgvShenGouView);
                return;
            }
            // The purchaser item exports the same grid as btnLeftShengGou.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou)
            {
                showOutForm("可申购代码记录", this.ucTrade1.UcPurchase1.DgvShenGouView);
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGouFund)
            {
                showOutForm("申购记录", this.ucTrade1.UcPurchaseFund1.DgvShenGouFundView);
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGouFund)
            {
                // Like the pair above, btnLeftCGSShengGouFund shares the fund grid and the title
                // of btnLeftShengGouFund.
                showOutForm("申购记录", this.ucTrade1.UcPurchaseFund1.DgvShenGouFundView);
                return;
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGouFundHistory)
            {
                showOutForm("申购归档记录", this.ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundViewHistory);
                return;
            }
        }
        /// <summary>
        /// Opens a modal ExportForm titled text for gridView, centered with the same
        /// half-difference offsets as in btnAllOut_Click; it returns only after the dialog closes.
        /// </summary>
        private void showOutForm(string text, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            ExportForm exportForm = new ExportForm(text, gridView);
            exportForm.StartPosition = FormStartPosition.Manual;
            exportForm.Location = new Point(Convert.ToInt32((this.Width - exportForm.Size.Width) / 2), Convert.ToInt32((this.Height - exportForm.Size.Height) / 2));
            exportForm.ShowDialog();
        }

        #region RC分组交易新加的业务
        /// <summary>
        /// Entering the buy button passes the direction string buy to dealBuyAndSellQuoteChange;
        /// the sell button below passes sell.
        /// </summary>
        private void btnbuyOp_Enter(object sender, EventArgs e)
        {
            dealBuyAndSellQuoteChange("buy");
        }
        private void btnSellDeal_Enter(object sender, EventArgs e)
        {
            dealBuyAndSellQuoteChange("sell");
        }

        #endregion
        #region RC分组交易点击事件

        //机构入库交易按钮
        private void btnTopInvestorBuy_Click(object sender, EventArgs e)
        {
           
        }

        //机构出库按钮
        private void btnTopInvestorSell_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The left-menu button forwards its sender and args to the top-button handler, so both
        /// entry points share one behaviour; the sell pair below works the same way.
        /// </summary>
        private void btnLeftInvestorBuy_Click(object sender, EventArgs e)
        {
            btnTopInvestorBuy_Click(sender, e);
        }

        private void btnLeftInvestorSell_Click(object sender, EventArgs e)
        {
            btnTopInvestorSell_Click(sender, e);
        }
        #endregion
        #region //RC分组交易下的方法
        /// <summary>
        /// 重新加载
        /// </summary>   
        private void reInitCodeInfo()
        {
            // The || short-circuits, so Rows is read only when the table exists. The code table is
            // queried again only when it is missing or has no rows; a loaded table is reused.
            if (tradeBizUnity.otcexchTypeDT == null || tradeBizUnity.otcexchTypeDT.Rows.Count < 1)
            {
                otcCodeQuery();
            }
        }

        //获取输入的机构入库交易的代码信息
        private void tbInvestorBuyCode_TextChanged(object sender, EventArgs e)
        {
            #region 根据代码判断证券期权name及charA
            // Empty text does nothing. The handler also takes this path when it clears the box
            // itself, so clearing does not start another lookup.
            if (tbInvestorBuyCode.Text != "")
            {
                // A code that GlobalData.isExitStockFunc rejects is treated as a partial entry; an
                // accepted code fills in the ticket in the else branch.
                if (!(GlobalData.isExitStockFunc(tbInvestorBuyCode.Text)))
                {
                    // Only the first character decides, and the ranges are the ASCII digits 0-9
                    // and the letters A-Z and a-z. For 6 the value is 0x36 and the picker opens;
                    // for a space or a Chinese character the box is cleared.
                    int oResult = (int)tbInvestorBuyCode.Text.ToCharArray()[0];
                    if ((oResult >= 0x30 && oResult <= 0x39) || (oResult >= 0x41 && oResult <= 0x5a) || (oResult >= 0x61 && oResult <= 0x7a))
                    {
                        //无结果
                        KeyBoardForm keyBoardForm = new KeyBoardForm(tbInvestorBuyCode.Text);
                        // Removing each handler before adding it keeps it attached at most once on
                        // this form. A new KeyBoardForm is created on every change that leaves an
                        // unmatched code.
                        keyBoardForm.keyBoardSendCode -= new EventHandler(this.keyBoradSelect_TextChanged1);
                        keyBoardForm.keyBoardSendCode += new EventHandler(this.keyBoradSelect_TextChanged1);
                        
                        // GlobalData.TimeKLineQuoteVisible picks the receiver of
                        // keyBoardSendCodeToBJP: 0 gives this view's keyBoradSelect_codeBJP, 1
                        // gives the time handler of ucQuoteEx1 and 2 gives its K-line handler. Any
                        // other value attaches no receiver, leaving only keyBoardSendCode wired.
                        if (GlobalData.TimeKLineQuoteVisible == 0)
                        {
                            keyBoardForm.keyBoardSendCodeToBJP -= new EventHandler(this.keyBoradSelect_codeBJP);
                            keyBoardForm.keyBoardSendCodeToBJP += new EventHandler(this.keyBoradSelect_codeBJP);
                        }
                        else if (GlobalData.TimeKLineQuoteVisible == 1)
                        {
                            keyBoardForm.keyBoardSendCodeToBJP -= new EventHandler(ucQuoteEx1.keyBoradSelect_codeTime);
                            keyBoardForm.keyBoardSendCodeToBJP += new EventHandler(ucQuoteEx1.keyBoradSelect_codeTime);
                        }
                        else if (GlobalData.TimeKLineQuoteVisible == 2)
                        {
                            keyBoardForm.keyBoardSendCodeToBJP -= new EventHandler(ucQuoteEx1.keyBoradSelect_codeKLine);
                            keyBoardForm.keyBoardSendCodeToBJP += new EventHandler(ucQuoteEx1.keyBoradSelect_codeKLine);
                        }

                        keyBoardForm.StartPosition = FormStartPosition.Manual;
                        keyBoardForm.Size = new System.Drawing.Size(140, 197);
                        // The position depends only on the view size, with fixed offsets. For a
                        // view 1031 by 849 it is ((1031 - 231) / 2 + 73, (849 - 249) / 2 + 30) =
                        // (473, 330).
                        Point panelPoint = new Point(Convert.ToInt32((this.Width - 231) / 2 + 73), Convert.ToInt32((this.Height - 249) / 2) + 30);
                        keyBoardForm.Location = panelPoint;
                        // Show is not modal, so this handler returns at once, and the picker's
                        // choice arrives later through keyBoradSelect_TextChanged1.
                        keyBoardForm.Show();
                    }
                    else
                    {
                        // Setting the text raises TextChanged again with an empty string, which
                        // stops at the empty check above.
                        tbInvestorBuyCode.Text = "";
                    }
                }
                else
                {
                    // Order matters here. initSCOtherInfoBuy runs first with the investorBuy tag,
                    // and reInitCodeInfo then makes sure the code table is loaded before the name,
                    // unit and step are read from tradeBizUnity.
                    initSCOtherInfoBuy(getStockText(), "investorBuy");
                    reInitCodeInfo();
                    // The name returned by getOtcName passes through nameMostLeng before it
                    // reaches the label.
                    lbInvestorBuyName.Text = this.nameMostLeng(tradeBizUnity.getOtcName(getStockText()));
                    // buyUnit and buyFloatnum are shared through GlobalData. The amount and price
                    // handlers below step and check values with them, so those handlers use the
                    // values of the last code loaded here.
                    GlobalData.buyUnit = tradeBizUnity.getBuyUnit(getStockText());
                    // Setting Increment makes the spin buttons move by one buy unit; the price
                    // Increment below uses the price step in the same way.
                    this.nudInvestorBuyAmount.Increment = GlobalData.buyUnit;
                    GlobalData.buyFloatnum = tradeBizUnity.getFloatnum(getStockText());
                    this.nudInvestorBuyPrice.Increment = GlobalData.buyFloatnum;
                }
            }
            #endregion
        }

        /// <summary>
        /// 绑定键盘精灵keyBoardSendCode单击选择事件
        /// </summary>
        private void keyBoradSelect_TextChanged1(object obj, EventArgs e)
        {
            // A null from the picker clears the code box. A string becomes the new code, which
            // raises tbInvestorBuyCode_TextChanged and loads the ticket if the code is accepted.
            // An object of any other type is ignored.
            if (obj == null)
            {
                tbInvestorBuyCode.Text = "";
            }
            else if (obj is string)
            {
                string code = (string)obj;
                tbInvestorBuyCode.Text = code;
            }
        }
               
        /// <summary>
        /// textbox一输入代码直接按回车跳到下个textbox
        /// </summary>
        private void tbInvestorBuyCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is turned into a Tab keystroke, so focus moves to the next control in tab
            // order; the price box does the same.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// 机构购回价格
        /// </summary>
        private void nudInvestorBuyPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A zero price sends no query. Setting Value from the arrow keys below also raises
                // this handler, so each step triggers a fresh account query.
                if (this.nudInvestorBuyPrice.Value == 0)
                {
                    return;
                }
                if (this.nudInvestorBuyPrice.Value != 0 && getStockText() != "")
                {
                    string stockText = getStockText();
                    // buyAccountQuery receives the code from getStockText, the constant argument
                    // 0B0 and the new price.
                    buyAccountQuery(stockText, "0B0", nudInvestorBuyPrice.Value);
                }
            }
            catch (Exception)
            {
                // Any exception ends the handler. A message is shown only when T2.Connected is
                // false, and the price stays as entered.
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                    return;
                }
            }
        }

        /// <summary>
        /// 持仓买入价格键盘事件
        /// </summary>
        private void nudInvestorBuyPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up adds one price step from GlobalData.buyFloatnum: with a step of 0.01, a price
                // of 10.50 becomes 10.51.
                this.nudInvestorBuyPrice.Value += GlobalData.buyFloatnum;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Down subtracts a step only while the price is above zero.
                if (this.nudInvestorBuyPrice.Value > 0)
                {
                    this.nudInvestorBuyPrice.Value -= GlobalData.buyFloatnum;
                }
            }
        }

        /// <summary>
        /// 机构买价格选中
        /// </summary>
        private void nudInvestorBuyPrice_Enter(object sender, EventArgs e)
        {
            // Selecting characters 0 to 10 highlights the shown value on entry, so typed digits
            // replace it instead of being appended.
            nudInvestorBuyPrice.Select(0, 10);
        }

        /// <summary>
        /// 机构买入数量必须是买入单位的整数倍
        /// </summary>
        private void nudInvestorBuyAmount_Leave(object sender, EventArgs e)
        {
            // A buy unit of 0 means no code has been loaded yet. Returning here also keeps the
            // decimal % below from dividing by zero.
            if (GlobalData.buyUnit == 0)
            {
                return;
            }
            // With a unit of 100, an amount of 250 leaves a remainder of 50 and shows the tip,
            // while 300 passes. The tip does not change the value or hold focus in the box.
            if (this.nudInvestorBuyAmount.Value % GlobalData.buyUnit != 0)
            {
                // string.Concat joins the amount label, the unit in its default decimal text and
                // the fixed message parts.
                showTip(string.Concat(new object[] { GlobalData.buyAmountText, "必须是", GlobalData.buyUnit, "的整数倍，请重新输入！" }));
            }
        }
        /// <summary>
        /// 机构买的键盘事件
        /// </summary>
        private void nudInvestorBuyAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return submits only while btnInvestorBuy is enabled. btnInvestorBuy_Click turns
                // the button off at its start and leaves it off after a sent order, so this key
                // cannot resend that order.
                if (this.btnInvestorBuy.Enabled)
                {
                    btnInvestorBuy_Click(null, null);
                }
            }
            else if (e.KeyValue >= 48 && e.KeyValue <= 57)
            {
                // KeyValue 48 to 57 are the top-row digit keys; typing an amount with them calls
                // setBuyInvestorRadioButton with null. Numeric keypad digits have other key values
                // and do not reach this branch.
                setBuyInvestorRadioButton(null);
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up and Down step the amount by GlobalData.buyUnit.
                this.nudInvestorBuyAmount.Value += GlobalData.buyUnit;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Math.Max keeps the result at or above Minimum. With a unit of 100 and Minimum 0,
                // 150 becomes 50, and 50 becomes 0 rather than -50.
                if (this.nudInvestorBuyAmount.Value > 0)
                {
                    this.nudInvestorBuyAmount.Value = Math.Max(this.nudInvestorBuyAmount.Minimum, this.nudInvestorBuyAmount.Value - GlobalData.buyUnit);
                }
            }
        }

        /// <summary>
        /// 机构买选中输入框事件
        /// </summary>
        private void nudInvestorBuyAmount_Enter(object sender, EventArgs e)
        {
            // Focus is set before Select, so the selection applies to the active box and a typed
            // amount replaces the old one.
            nudInvestorBuyAmount.Focus();
            nudInvestorBuyAmount.Select(0, 10);
        }

        /// <summary>
        /// 机构买入按钮事件
        /// </summary>
        private void btnInvestorBuy_Click(object sender, EventArgs e)
        {
            // The button is disabled first to block a second submit. It is turned back on only on
            // a failed check, a declined confirmation, a failed market lookup or an exception.
            btnInvestorBuy.Enabled = false;
            #region 非空判断
            // The checks run in a fixed order: code, price, amount, then maximum. The first
            // failure shows its tip, re-enables the button and ends the click.
            if (getStockText() == "")
            {
                showTip(string.Format("请输入要买入的{0}代码！", GlobalData.productName));
                this.btnInvestorBuy.Enabled = true;
                return;
            }
            if (nudInvestorBuyPrice.Value == 0)
            {
                showTip(GlobalData.buyPriceText + "不能为0，请重新输入！");
                this.btnInvestorBuy.Enabled = true;
                return;
            }
            else if (nudInvestorBuyAmount.Value == 0)
            {
                showTip(GlobalData.buyAmountText + "不能为0，请重新输入！");
                this.btnInvestorBuy.Enabled = true;
                return;
            }
            else if (tbInvestorBuyMax.Text == "" || tbInvestorBuyMax.Text == "0")
            {
                // A blank or 0 maximum in tbInvestorBuyMax blocks the order before the amount is
                // compared with it.
                showTip(GlobalData.maxBuyAmountText + "数量为0，不能下单！");
                this.btnInvestorBuy.Enabled = true;
                return;
            }

            decimal buyMax = 0;
            if (tbInvestorBuyMax.Text != "")
            {
                buyMax = Convert.ToDecimal(tbInvestorBuyMax.Text);
            }
            // The amount may equal the maximum but not exceed it: with a maximum of 500, an amount
            // of 500 passes and 600 shows the tip.
            if (nudInvestorBuyAmount.Value > buyMax)
            {
                showTip(GlobalData.buyAmountText + "不能大于" + GlobalData.maxBuyAmountText + "，请重新输入！");
                this.btnInvestorBuy.Enabled = true;
                return;
            }
            #endregion

            try
            {
                // Code, amount and price are read once here, and these values are what
                // buyInvestorQuery receives.
                string stock = getStockText();

                decimal buyAmount = this.nudInvestorBuyAmount.Value;

                decimal buyPrice = this.nudInvestorBuyPrice.Value;

                // When isQuickTradeBuy is false, the user first confirms a summary; when it is
                // true, the order goes out at once. Both paths look up the market type and send
                // the order the same way.
                if (!isQuickTradeBuy)//如果是非快捷交易再弹出对话框
                {
                    // The summary lists direction, code, name, price with GlobalData.priceUnit,
                    // and amount, all read from the controls at this moment.
                    string strTip = "买卖方向：买入\n";
                    strTip += string.Format("{0}代码：", GlobalData.productName) + getStockText() + "\n";
                    strTip += string.Format("{0}名称：", GlobalData.productName) + this.lbInvestorBuyName.Text + "\n";
                    strTip += "委托价格：" + this.nudInvestorBuyPrice.Value + "(" + GlobalData.priceUnit + ")\n";
                    strTip += "委托数量：" + this.nudInvestorBuyAmount.Value + "\n";
                    strTip += "\n\n确定要发出委托吗？";
                    if (MessageUtility.ShowTipsYesNo(strTip) == DialogResult.Yes)
                    {
                        string otcexchType = getOtcexchType(getStockText());
                        // An empty result from getOtcexchType means no market type was found for
                        // the code. The order is then not sent, a status message is shown and the
                        // button is re-enabled.
                        if (otcexchType == "")
                        {
                            sstUserInfo(string.Format("该{0}权益市场查询失败！", GlobalData.productName));
                            this.btnInvestorBuy.Enabled = true;
                            return;
                        }
                        // buyInvestorQuery sends the order and waitIsQuickBuyReturn follows it;
                        // the button is not re-enabled on this path.
                        buyInvestorQuery(stock, buyAmount, buyPrice, otcexchType);
                        waitIsQuickBuyReturn();
                    }
                    else
                    {
                        // Declining the confirmation re-enables the button, and the flow then
                        // continues to the closeFormSuccess call below.
                        this.btnInvestorBuy.Enabled = true;
                    }
                }
                else
                {
                    string otcexchType = getOtcexchType(getStockText());
                    if (otcexchType == "")
                    {
                        sstUserInfo(string.Format("该{0}权益市场查询失败！", GlobalData.productName));
                        this.btnInvestorBuy.Enabled = true;
                        return;
                    }
                    buyInvestorQuery(stock, buyAmount, buyPrice, otcexchType);
                    waitIsQuickBuyReturn();
                }

                #region MDITrade下点下单之后fromList重新加载数据

                // The null check skips the call when no handler is attached. The call runs after a
                // sent order and also after a declined confirmation, because only the return
                // statements leave the try block early.
                if (closeFormSuccess != null)
                {
                    closeFormSuccess(null, null);
                }
                #endregion
            }
            catch (Exception)
            {
                // Any exception thrown inside the try block re-enables the button; the disconnect
                // message appears only when T2.Connected is false.
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                this.btnInvestorBuy.Enabled = true;
            }
        }

        #endregion
    }
}
