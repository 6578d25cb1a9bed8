/*
 * Configures the buy and sell order panels for whichever left-menu mode GlobalData.curItemID
 * holds, resets the institutional quote and order panels, and routes quote and stock-click events
 * into the trade view. Incoming QuoteData passes from Asyn_SendSuccess to quoteSucc, which may
 * queue it and then marshals onto the UI thread, where isTrueCode decides whether the quote
 * matches the code shown in the active panel before the display is refreshed. Click handlers
 * receive a comma-separated string whose fourth field is the security code. They first require a
 * logged-in account and an unlocked view; when the view is locked they save the string and move
 * focus to the password box. Shared state includes GlobalData.curItemID, GlobalData.account,
 * isLock and buyOrSellFocus, and the handlers read it at call time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.Entity;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;
using Alnonex.Framework.HSControls;
using System.Reflection;
using System.Threading;
using System.Data;

using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : Alnonex.Framework.UIFrame.AddInPartBase
    {
        /// <summary>
        /// 添加买入面板
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="isShowCmb"></param>
        private void addBuyPanel(hsPanel panel, bool isShowCmb)
        {
            //修改买入信息
            //买入
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
            {
                // The code dropdown and the manual entry (text box plus lock button) are mutually
                // exclusive: isShowCmb true shows the dropdown and hides the other two, false does
                // the reverse.
                ucTrade1.PanelBuy.CmbPurchaseCode.Visible = isShowCmb;
                ucTrade1.PanelBuy.BtnLockStock.Visible = !isShowCmb;
                ucTrade1.PanelBuy.TextBoxStockCodeBuy.Visible = !isShowCmb;
                ucTrade1.PanelBuy.NupBuyPrice.Enabled = true;

                // The title defaults to "买入" plus the product name, and any non-empty
                // GlobalData.buyTopText replaces it.
                ucTrade1.PanelBuy.Lbl47.Text = string.Format("买入{0}", GlobalData.productName);
                if (GlobalData.buyTopText != "")
                {
                    ucTrade1.PanelBuy.Lbl47.Text = GlobalData.buyTopText;
                }
                ucTrade1.PanelBuy.Lbl6.Text = GlobalData.maxBuyAmountText;
                // Hiding the anonymous box also unchecks it, so a checked state from an earlier
                // view cannot apply while it is hidden.
                ucTrade1.PanelBuy.ChkAnonymous.Visible = GlobalData.isShowNiMing;
                if (!GlobalData.isShowNiMing)
                {
                    ucTrade1.PanelBuy.ChkAnonymous.Checked = false;
                }
            }
            //申购
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)
            {
                ucTrade1.PanelBuy.CmbPurchaseCode.Visible = isShowCmb;
                ucTrade1.PanelBuy.BtnLockStock.Visible = !isShowCmb;
                ucTrade1.PanelBuy.TextBoxStockCodeBuy.Visible = !isShowCmb;

                // In subscription mode the price box is enabled only when isShowNiMing is true,
                // but the second block below sets Enabled to true again in both of its branches,
                // so this value does not survive the method.
                ucTrade1.PanelBuy.NupBuyPrice.Enabled = GlobalData.isShowNiMing;

                // isDYYTShenGou picks the title "{product}众筹"; otherwise the title is
                // GlobalData.shenGouText followed by the product name.
                if (GlobalData.isDYYTShenGou)
                {
                    ucTrade1.PanelBuy.Lbl47.Text = string.Format("{0}众筹", GlobalData.productName);
                }
                else
                {
                    ucTrade1.PanelBuy.Lbl47.Text = string.Format(GlobalData.shenGouText + "{0}", GlobalData.productName);
                }

                ucTrade1.PanelBuy.Lbl6.Text = GlobalData.maxShenGouText;
                // In subscription mode the anonymous box is first shown unconditionally and
                // unchecked when isShowNiMing is false; the block below then sets its visibility
                // to isShowNiMing.
                ucTrade1.PanelBuy.ChkAnonymous.Visible = true;
                if (!GlobalData.isShowNiMing)
                {
                    ucTrade1.PanelBuy.ChkAnonymous.Checked = false;
                }
            }
            //预约申购
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
            {
                // Pre-buy mode edits the separate UcPreBuy1.PreBuy panel instead of PanelBuy, and
                // always hides its anonymous option.
                ucTrade1.UcPreBuy1.PreBuy.CmbPurchaseCode.Visible = isShowCmb;
                ucTrade1.UcPreBuy1.PreBuy.BtnLockStock.Visible = !isShowCmb;
                ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Visible = !isShowCmb;
                ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Enabled = true;

                ucTrade1.UcPreBuy1.PreBuy.Lbl47.Text = string.Format("预约采购{0}", GlobalData.productName);
                ucTrade1.UcPreBuy1.PreBuy.Lbl6.Text = GlobalData.maxBuyAmountText;
                ucTrade1.UcPreBuy1.PreBuy.ChkAnonymous.Visible = false;

            }//买卖
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                // Buy-and-sell mode configures PanelBuy exactly as the plain buy branch does.
                ucTrade1.PanelBuy.CmbPurchaseCode.Visible = isShowCmb;
                ucTrade1.PanelBuy.BtnLockStock.Visible = !isShowCmb;
                ucTrade1.PanelBuy.TextBoxStockCodeBuy.Visible = !isShowCmb;
                ucTrade1.PanelBuy.NupBuyPrice.Enabled = true;

                ucTrade1.PanelBuy.Lbl47.Text = string.Format("买入{0}", GlobalData.productName);
                if (GlobalData.buyTopText != "")
                {
                    ucTrade1.PanelBuy.Lbl47.Text = GlobalData.buyTopText;
                }
                ucTrade1.PanelBuy.Lbl6.Text = GlobalData.maxBuyAmountText;
                ucTrade1.PanelBuy.ChkAnonymous.Visible = GlobalData.isShowNiMing;
                if (!GlobalData.isShowNiMing)
                {
                    ucTrade1.PanelBuy.ChkAnonymous.Checked = false;
                }

            }
            // This second block runs after the mode branch whatever the mode, so it always
            // rewrites PanelBuy's visibility, price enablement and anonymous visibility, even in
            // pre-buy mode, which configured a different panel above.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou && GlobalData.isDYYTShenGou)
            {
                ucTrade1.PanelBuy.CmbPurchaseCode.Visible = isShowCmb;
                ucTrade1.PanelBuy.BtnLockStock.Visible = !isShowCmb;
                ucTrade1.PanelBuy.TextBoxStockCodeBuy.Visible = !isShowCmb;
                ucTrade1.PanelBuy.NupBuyPrice.Enabled = true;
                // For the 众筹 form of subscription, the price label is "{product}价格:" and the
                // amount label is fixed to "支持数量:".
                ucTrade1.PanelBuy.Lbl4.Text = string.Format("{0}价格:", GlobalData.productName);
                ucTrade1.PanelBuy.Lbl7.Text = "支持数量:";
                ucTrade1.PanelBuy.ChkAnonymous.Visible = GlobalData.isShowNiMing;
            }
            else
            {
                ucTrade1.PanelBuy.CmbPurchaseCode.Visible = isShowCmb;
                ucTrade1.PanelBuy.BtnLockStock.Visible = !isShowCmb;
                ucTrade1.PanelBuy.TextBoxStockCodeBuy.Visible = !isShowCmb;
                ucTrade1.PanelBuy.NupBuyPrice.Enabled = true;
                // A non-empty buyPriceText gets a colon appended ("X" becomes "X:"); an empty one
                // leaves the label empty.
                ucTrade1.PanelBuy.Lbl4.Text = GlobalData.buyPriceText;
                if (GlobalData.buyPriceText != "")
                {
                    ucTrade1.PanelBuy.Lbl4.Text = GlobalData.buyPriceText + ":";
                }
                // Ordinary subscription replaces both labels with the shenGou texts, discarding
                // the colon version set just above.
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                {
                    ucTrade1.PanelBuy.Lbl7.Text = GlobalData.shenGouAmountText;
                    ucTrade1.PanelBuy.Lbl4.Text = GlobalData.shenGouPriceText;
                }
                else
                {
                    ucTrade1.PanelBuy.Lbl7.Text = GlobalData.buyAmountText;
                }

                ucTrade1.PanelBuy.ChkAnonymous.Visible = GlobalData.isShowNiMing;
            }
        }

        /// <summary>
        /// 添加卖出界面
        /// </summary>
        /// <param name="panel"></param>
        private void addSellPanel(hsPanel panel)
        {
            //卖出
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
            {
                // Same title rule as the buy side: "卖出" plus the product name, replaced by any
                // non-empty sellTopText.
                ucTrade1.PanelSell.Lbl48.Text = string.Format("卖出{0}", GlobalData.productName);
                if (GlobalData.sellTopText != "")
                {
                    ucTrade1.PanelSell.Lbl48.Text = GlobalData.sellTopText;
                }
                ucTrade1.PanelSell.ChkAnonymous.Visible = GlobalData.isShowNiMing;
                if (!GlobalData.isShowNiMing)
                {
                    ucTrade1.PanelSell.ChkAnonymous.Checked = false;
                }
            }//预约卖出
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
            {
                // Pre-sell mode edits the UcPreSell1.PreSell panel and always hides its anonymous
                // option.
                ucTrade1.UcPreSell1.PreSell.Lbl48.Text = string.Format("预约转让{0}", GlobalData.productName);
                ucTrade1.UcPreSell1.PreSell.ChkAnonymous.Visible = false;
            }
            //买卖
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                // Buy-and-sell mode writes to the sell half of the combined view, UcBothSell, not
                // to PanelSell.
                ucTrade1.UcBuyAndSell1.UcBothSell.Lbl48.Text = string.Format("卖出{0}", GlobalData.productName);
                if (GlobalData.sellTopText != "")
                {
                    ucTrade1.UcBuyAndSell1.UcBothSell.Lbl48.Text = GlobalData.sellTopText;
                }
                ucTrade1.UcBuyAndSell1.UcBothSell.ChkAnonymous.Visible = GlobalData.isShowNiMing;
                if (!GlobalData.isShowNiMing)
                {
                    ucTrade1.UcBuyAndSell1.UcBothSell.ChkAnonymous.Checked = false;
                }

            }
        }

        /// <summary>
        /// 清空机构业务十档信息
        /// </summary>
        private void clearBuyAndSellTen()
        {
            // Empties both sides of the ten-level book, levels 10 down to 1, with an A and a P
            // label per level, and then the summary labels beneath it.
            lbInvestorBuyB10A.Text = "";
            lbInvestorBuyB9A.Text = "";
            lbInvestorBuyB8A.Text = "";
            lbInvestorBuyB7A.Text = "";
            lbInvestorBuyB6A.Text = "";
            lbInvestorBuyB5A.Text = "";
            lbInvestorBuyB4A.Text = "";
            lbInvestorBuyB3A.Text = "";
            lbInvestorBuyB2A.Text = "";
            lbInvestorBuyB1A.Text = "";
            lbInvestorBuyB1P.Text = "";
            lbInvestorBuyB2P.Text = "";
            lbInvestorBuyB3P.Text = "";
            lbInvestorBuyB4P.Text = "";
            lbInvestorBuyB5P.Text = "";
            lbInvestorBuyB6P.Text = "";
            lbInvestorBuyB7P.Text = "";
            lbInvestorBuyB8P.Text = "";
            lbInvestorBuyB9P.Text = "";
            lbInvestorBuyB10P.Text = "";
            lbInvestorBuyS10A.Text = "";
            lbInvestorBuyS9A.Text = "";
            lbInvestorBuyS8A.Text = "";
            lbInvestorBuyS7A.Text = "";
            lbInvestorBuyS6A.Text = "";
            lbInvestorBuyS5A.Text = "";
            lbInvestorBuyS4A.Text = "";
            lbInvestorBuyS3A.Text = "";
            lbInvestorBuyS2A.Text = "";
            lbInvestorBuyS1A.Text = "";
            lbInvestorBuyS1P.Text = "";
            lbInvestorBuyS2P.Text = "";
            lbInvestorBuyS3P.Text = "";
            lbInvestorBuyS4P.Text = "";
            lbInvestorBuyS5P.Text = "";
            lbInvestorBuyS6P.Text = "";
            lbInvestorBuyS7P.Text = "";
            lbInvestorBuyS8P.Text = "";
            lbInvestorBuyS9P.Text = "";
            lbInvestorBuyS10P.Text = "";
            lbInvestorBuyAmount.Text = "";
            lbInvestorBuyApplyBuy.Text = "";
            lbInvestorBuyApplySell.Text = "";
            lbInvestorBuyPreprice.Text = "";
            lbInvestorBuyOpen.Text = "";
            lbInvestorBuyNowPrice.Text = "";
            lbInvestorBuyMoney.Text = "";
            lbInvestorBuyLow.Text = "";
            lbInvestorBuyHigh.Text = "";
            lbInvestorBuyGains.Text = "";
            lbInvestorBuyUpDown.Text = "";
        }
        /// <summary>
        /// 清空机构业务买入界面
        /// </summary>
        private void clearInvestorBuyPanel()
        {
            // Resets every input on the institutional buy form, unchecks its four radio buttons
            // and re-enables the buy button so a new order can be entered.
            tbInvestorBuyCode.Text = "";
            lbInvestorBuyName.Text = "";
            nudInvestorBuyPrice.Clear();
            nudInvestorBuyAmount.Clear();
            tbInvestorBuyFund.Clear();
            tbInvestorBuyMax.Clear();
            hsRadioButton12.Checked = false;
            hsRadioButton11.Checked = false;
            hsRadioButton10.Checked = false;
            hsRadioButton9.Checked = false;

            btnInvestorBuy.Enabled = true;
        }
        /// <summary>
        /// 清空机构业务卖出界面
        /// </summary>
        private void clearInvestorSellPanel()
        {
            // Mirror of clearInvestorBuyPanel for the institutional sell form and its four radio
            // buttons.
            tbInvestorSellCode.Text = "";
            lbInvestorSellName.Text = "";
            nudInvestorSellPrice.Clear();
            nudInvestorSellAmount.Clear();
            tbInvestorSellFund.Clear();
            tbInvestorSellMax.Clear();
            hsRadioButton16.Checked = false;
            hsRadioButton15.Checked = false;
            hsRadioButton14.Checked = false;
            hsRadioButton13.Checked = false;

            btnInvestorSell.Enabled = true;

        }

        /// <summary>
        /// 初始化 所有 股票信息
        /// </summary>
        private void initAllStockInfo()
        {
            // Exceptions from the code query are caught. A message is shown only when T2 is null
            // or not Connected; any other failure ends the call without a message.
            try
            {
                otcCodeQuery();
            }
            catch (Exception ex)
            {
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }
        /// <summary>
        /// 初始化市场类型，重新请求
        /// </summary>
        private void initOtcexchType()
        {
            // Same catch rule as initAllStockInfo, applied to the market-type query.
            try
            {
                otcExcTypeQuery();
            }
            catch (Exception ex)
            {
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }
        /// <summary>
        /// 初始化 所有 股票本地上报信息
        /// </summary>
        private void initQuoteStockInfo()
        {
            // The work hops to the thread pool and is then posted straight back to the UI thread
            // with BeginInvoke. The handle and disposal check is repeated at each hop because the
            // form can close between them, and BeginInvoke needs a live handle.
            if (IsHandleCreated && !IsDisposed)
                ThreadPool.QueueUserWorkItem((o) =>
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            if (IsHandleCreated && !IsDisposed)
                            {
                                // The three lookups run on the UI thread inside the posted
                                // delegate, keyed by GlobalData.agreeValue and
                                // GlobalData.marketValue.
                                DataTable dtStockType = GlobalData.getStockCodeTypeDt(GlobalData.agreeValue);
                                DataTable dtAllStockType = GlobalData.getStockCodeTypeDt(GlobalData.marketValue);
                                DataTable dtStockGenerary = GlobalData.getGenerayCode(GlobalData.marketValue, GlobalData.agreeValue);
                        
                            }
                        }));
                    }
                });
        }

        //退出
        public void loginOutSuc(Object sender, EventArgs e)
        {
            // Logout is sent only for the 当点 login flag; the account list comes from getAllAccount
            // and is passed to sendLoginOut as one string.
            if (GlobalData.isDangDianLogin)
            {
                string allAccount = getAllAccount();
                sendLoginOut(allAccount);
            }
        }
        /// <summary>
        /// 异步更新买入代码m
        /// </summary>
        /// <param name="sender"></param>
        private void Asyn_SendSuccess(QuoteData sender)
        {
            // A null quote means no market data came back for the requested code, so the user is
            // told and nothing is refreshed.
            if (sender == null)
            {
                sstUserInfo("该代码未获取到行情数据！");

            }
            else
            {
                var myQuote = sender as QuoteData;

              
                if (myQuote == null) return;
                //调用delegate委托方式更新界面
                quoteSucc(myQuote);

            }
        }
        /// <summary>
        /// 验证是否为所显示的证券代码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private bool isTrueCode(string code)
        {
            // Checks run in order, and the first one that fails returns false: collapsed trade
            // area, locked view, index code, mode-specific code match, then the two institutional
            // panels.
            if (hsSplitContainer2.Panel2Collapsed)
            {
                return false;
            }
            if (isLock)
            {
                return false;
            }
            //指数不显示
            string codetype = GlobalData.getCodeType(code);
            // The type is the text after the last dot, so "X.INDEX" gives "INDEX". With no dot,
            // LastIndexOf returns -1, Substring starts at 0, and the whole string is compared.
            string type = codetype.Substring(codetype.LastIndexOf(".") + 1);
            if (type.Equals("INDEX"))
            {
                return false;
            }
            //买入
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
            {
                // An empty code box never matches, even when the incoming code is also empty.
                if (ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text.Equals("") || !ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text.Equals(code))
                {
                    return false;
                }
            }//预约申购
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
            {
                if (ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Text.Equals("") || !ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Text.Equals(code))
                {
                    return false;
                }
            }
            //申购
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)
            {
                // Subscription mode compares against the dropdown's Value rather than a text box.
                if (ucTrade1.PanelBuy.CmbPurchaseCode.Value.Equals("") || !ucTrade1.PanelBuy.CmbPurchaseCode.Value.Equals(code))
                {
                    return false;
                }
            }//卖出
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
            {
                if (ucTrade1.UcSellView1.PanelSell.Txt2.Text.Equals("") || !ucTrade1.UcSellView1.PanelSell.Txt2.Text.Equals(code))
                {
                    return false;
                }
            }//预约卖出
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
            {
                if (ucTrade1.UcPreSell1.PreSell.Txt2.Text.Equals("") || !ucTrade1.UcPreSell1.PreSell.Txt2.Text.Equals(code))
                {
                    return false;
                }
            }//买卖
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                // In buy-and-sell mode buyOrSellFocus chooses the side: "sell" compares the sell
                // panel's Txt2, and any other value compares the buy panel's code box.
                if (buyOrSellFocus.Equals("sell"))
                {
                    if (ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Text.Equals("") || !ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Text.Equals(code))
                    {
                        return false;
                    }
                }
                else
                {
                    if (ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text.Equals("") || !ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text.Equals(code))
                    {
                        return false;
                    }
                }
            }
            // The institutional panels are checked independently of the mode. When one is visible
            // its code must match as well, so a quote passes only if it matches every visible
            // panel.
            if (hsPanelInvestorBuy.Visible)
            {
                if (tbInvestorBuyCode.Text.Equals("") || !tbInvestorBuyCode.Text.Equals(code))
                {
                    return false;
                }
            }
            if (hsPanelInvestorSell.Visible)
            {
                if (tbInvestorSellCode.Text.Equals("") || !tbInvestorSellCode.Text.Equals(code))
                {
                    return false;
                }
            }
            // Modes not listed above skip the mode check and are judged only by the institutional
            // panels.
            return true;
        }

        /// <summary>
        /// 行情回报判断是否显示在界面上
        /// </summary>
        /// <param name="quoteData"></param>
        private void quoteSucc(QuoteData quoteData)
        {
            // With no logged-in account the quote is dropped before it is queued or displayed.
            if (GlobalData.account == "")
                return;

            //收到最新价不为0的时候加入queue中才会在正确计算进行的时候刷新资金账户
            if (quoteData.last != decimal.Zero && tradeSystemPara.isHoldZhuTui)
            {
                // Enqueueing happens on the calling thread before any UI marshaling and regardless
                // of isTrueCode. It applies only to quotes with a non-zero last price when
                // tradeSystemPara.isHoldZhuTui is set.
                queue.Enqueue(quoteData);
            }

            if (IsHandleCreated && !IsDisposed)
            {

                // BeginInvoke returns immediately, so the display update runs later on the UI
                // thread, which is why the handle check is repeated inside.
                this.BeginInvoke(new Action(() =>
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        //行情跳的界面的判断
                        if (isTrueCode(quoteData.StockID))
                        {
                            // Every matching quote goes to AsynTime_SendSuccess. The five-level
                            // panel is refreshed only in the modes below, and subscription mode is
                            // not among them.
                            AsynTime_SendSuccess(quoteData);
                            // This if stands apart from the else-if chain, but curItemID holds one
                            // value, so initSellOrBuyFiveSend runs at most once.
                            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                            {
                                ucTrade1.PanelQuotation.initSellOrBuyFiveSend(quoteData);
                            }
                            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                            {
                                // Buy-and-sell refreshes the five-level panel only when the
                                // quote's code is in the side that currently has focus.
                                if ((ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text.Equals(quoteData.StockID) && buyOrSellFocus.Equals("buy"))
                                    || (ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Text.Equals(quoteData.StockID) && buyOrSellFocus.Equals("sell")))
                                    ucTrade1.PanelQuotation.initSellOrBuyFiveSend(quoteData);
                            }
                            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                            {
                                ucTrade1.PanelQuotation.initSellOrBuyFiveSend(quoteData);
                            }
                            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                            {
                                ucTrade1.PanelQuotation.initSellOrBuyFiveSend(quoteData);
                            }
                            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                            {
                                ucTrade1.PanelQuotation.initSellOrBuyFiveSend(quoteData);
                            }
                        }
                    }
                }));
            }


        }

        /// <summary>
        /// 设置顶部最多6个按钮的显示
        /// </summary>
        /// <param name="btnList"></param>
        private void btnVisibleSet(List<string> btnList)
        {
            // Buttons are matched by their display text from tradeBtnTopText. This method only
            // makes buttons visible and never hides one, so anything missing from btnList keeps
            // its current visibility.
            if (btnList.Contains(GlobalData.tradeBtnTopText["TRADEBtnTopBuy"]))
            {
                ucTrade1.btnBuy.Visible = true;
            }
            if (btnList.Contains(GlobalData.tradeBtnTopText["TRADEBtnTopSell"]))
            {
                ucTrade1.btnSell.Visible = true;
            }
            if (btnList.Contains(GlobalData.tradeBtnTopText["TRADEBtnTopCancle"]))
            {
                ucTrade1.btnRevoke.Visible = true;
            }
            if (btnList.Contains(GlobalData.tradeBtnTopText["TRADEBtnTopHold"]))
            {
                ucTrade1.btnFund.Visible = true;
            }
            if (btnList.Contains(GlobalData.tradeBtnTopText["TRADEBtnTopOrder"]))
            {
                ucTrade1.btnNowDayOrder.Visible = true;
            }
            if (btnList.Contains(GlobalData.tradeBtnTopText["TRADEBtnTopDeal"]))
            {
                ucTrade1.btnDeal.Visible = true;
            }
        }


        /// <summary>
        /// The sender carries the clicked row as a comma-separated string, and a non-string sender
        /// does nothing after the gating checks.
        /// </summary>
        private void stockDoubleClick_SendSuccess(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (GlobalData.account == "")
            {
                // Without an account the login dialog opens and the click is abandoned.
                btnManyLoginAccount_Click(null, null);
                return;
            }
            if (isLock)
            {
                // A locked view opens the trade area through one of two buttons, depending on
                // isTopGuanWangBtn, and focuses the password box so the user can unlock.
                if (GlobalData.isTopGuanWangBtn)
                {
                    btnTrade_Click_1(null, null);
                }
                else
                {
                    hsButton23_Click(null, null);
                }
                // The flag is set even when the sender is not a string, in which case
                // quickTradeSaveStr keeps its previous value.
                isHaveQuickTrade = true;
                if (sender is string)
                {
                    quickTradeSaveStr = (string)sender;
                }

                tbPassword.Focus();
                return;
            }
            if (sender is string)
            {
                string returnStr = (string)sender;
                showQuickTradeForm(returnStr);
            }
        }

        /// <summary>
        /// Same account and lock gating as the double-click handler, but an unlocked click fills in
        /// a price instead of opening the quick-trade form.
        /// </summary>
        private void stockSingleClick_SendSuccess(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (GlobalData.account == "")
            {
                btnManyLoginAccount_Click(null, null);
                return;
            }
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
                if (sender is string)
                {
                    quickTradeSaveStr = (string)sender;
                }

                tbPassword.Focus();
                return;
            }
            if (sender is string)
            {
                string returnStr = (string)sender;
                // At least four fields are required and the fourth must pass isLegelStockNo. For
                // example, "买入,p,q,c" calls listingViewSingleClickPriceEvent("p", "c", "q", "1"),
                // so the second and third fields are passed in swapped order.
                string[] strs = returnStr.Split(',');
                if (strs.Length < 4)
                {
                    return;
                }
                if (!isLegelStockNo(strs[3]))
                    return;
                if (GlobalData.account == "")
                    return;
                //指数不显示
                string codetype = GlobalData.getCodeType(strs[3]);
                string type = codetype.Substring(codetype.LastIndexOf(".") + 1);
                if (type.Equals("INDEX"))
                {
                    showTip("指数不允许交易");
                    return;
                }

                // The side uses exact equality here: only "买入" means buy ("1"), and every other
                // first field means "2".
                if (strs[0].Equals("买入"))
                {

                    listingViewSingleClickPriceEvent(strs[1], strs[3], strs[2], "1");


                }
                else
                {
                    listingViewSingleClickPriceEvent(strs[1], strs[3], strs[2], "2");
                }
            }
        }

        private void closeFenBiForm()
        {
            // Each window is closed only when its GlobalData flag says it is showing.
            if (GlobalData.isShowFenBi)
            {
                GlobalData.closeFenBiForm();
            }
            if (GlobalData.isShowInfoForm)
            {

                GlobalData.closeInfoForm();
            }
        }

        /// <summary>
        /// 显示 快速交易 窗体
        /// </summary>
        /// <param name="returnStr"></param>
        private void showQuickTradeForm(string returnStr)
        {
            string[] strs = returnStr.Split(',');
            if (strs.Length < 4)
            {
                return;
            }
            // The code field must pass isLegelStockNo before the account is checked, so a
            // malformed string never opens the login dialog.
            if (!isLegelStockNo(strs[3]))
                return;
            if (GlobalData.account == "")
            {
                btnManyLoginAccount_Click(null, null);
                return;
            }
            //指数不显示
            string codetype = GlobalData.getCodeType(strs[3]);
            string type = codetype.Substring(codetype.LastIndexOf(".") + 1);
            if (type.Equals("INDEX"))
            {
                showTip("指数不允许交易");
                return;
            }

            bool isTrue = false;
            // The first field is tested by substring for both flags, so "买入yes" opens a buy with
            // isTrue set, while a first field without "买入" opens direction "2".
            if (strs[0].Contains("yes"))
            {
                isTrue = true;
            }
            if (strs[0].Contains("买入"))
            {
               
                 listingSingleClickStockEvent(isTrue, strs[1], strs[3], strs[2], "1");


            }
            else
            {
                listingSingleClickStockEvent(isTrue, strs[1], strs[3], strs[2], "2");
            }
        }

        /// <summary>
        /// A right-button press is handled exactly like a double click, passing the same sender
        /// string.
        /// </summary>
        private void RightBtnDown_SendSuccess(object sender, EventArgs e)
        {
            stockDoubleClick_SendSuccess(sender, null);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The resize handler resizeKeepingTradeAreaRatio runs synchronously on the UI thread once a handle exists;
            // before that, or in the designer, only the base handling runs.
            if (this.IsHandleCreated && !this.DesignMode)
                this.Invoke(new MethodInvoker(() => { resizeKeepingTradeAreaRatio(e); }));
            else base.OnSizeChanged(e);

        }

        /// <summary>
        /// Treated as a double click, so a locked view or a missing account is handled the same
        /// way.
        /// </summary>
        private void Click_SendSuccess(object sender, EventArgs e)
        {
            stockDoubleClick_SendSuccess(sender, null);
        }
        /// <summary>
        /// 初始化，默认显示买入窗体
        /// </summary>
        private void initPanelAndBtn()
        {
            // Order matters: trade functions are made visible first, then the buy panel is shown
            // through its click handler, and only then is the quote panel's selected code, with
            // ",BJP" appended, pushed through quote_codeChange so it lands in the buy panel.
            visibleTradeFunc();
            navBarGroup2.Expanded = true;

            btnBuy_Click(null, null);

            quote_codeChange(quotePanel1.getSelectCode() + ",BJP", null);

        }
    }
}
