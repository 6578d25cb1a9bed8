/*
 * Drives the trading add-in's left-menu screens: counter delisting and delisting operations,
 * appointment hosting, cash transfer, delivery query, the company site and the combined buy/sell
 * screen. Most menu handlers follow the same order. They record the previous menu in
 * lastLeftButtonId before overwriting GlobalData.curItemID, restyle the buttons, and show the
 * matching panel through ucTrade1.AddControl. Then they re-subscribe that panel's delegates, apply
 * the grid layout from xmlLayoutInfo, and finally trigger the panel's query. Per-screen flags such
 * as quitInfoQYPanelGrid guard one-time grid setup, because those steps add columns that would
 * otherwise accumulate on every entry. dealBuyAndSellQuoteChange shares
 * GlobalData.panelBorderColor and buyOrSellFund with the buy and sell panels.
 */
using System;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.UIFrame;
using System.Drawing;
using Alnonex.Framework.Communication;
using DevExpress.XtraNavBar;
using System.Drawing.Drawing2D;
using AddIns_Global_View;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Diagnostics;
using Alnonex.Framework.Entity;
using System.Xml.Serialization;
using DevExpress.XtraEditors.Repository;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        #region  12.31版行情转委托

        private void btnLeftQuitInfoQY_Click(object sender, EventArgs e)
        {
            // The old value must be captured before the next line replaces it; ToString gives the
            // enum member name of the menu that was active.
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftQuitInfoQY;
            setLeftTextColor(btnLeftQuitInfoQY);
            btnLeftQuitInfoQY.Appearance.ForeColor = Color.White;

            //设置本按钮背景色
            setBackCor(btnLeftQuitInfoQY);
            //设置本按钮图片为空
            setButtunImage(null);
            //设置按钮标记为空
            setButtonTag(null);
            //文本设置
            setTextCor(null);
            //显示右边面板
            ucTrade1.AddControl("btnLeftQuitInfoQY");

            //退市管理
            ucTrade1.ucQuitFuncQY1.clearQuitInfoPanel();

            // Removing first is a no-op when the handler isn't attached, so the pair leaves
            // exactly one subscription however often the menu is opened; without the -= each visit
            // would add another copy and a single quitInfo event would run quitInfoQY several
            // times.
            ucTrade1.ucQuitFuncQY1.quitInfo -= new quitFuncDelegate(quitInfoQY);
            ucTrade1.ucQuitFuncQY1.quitInfo += new quitFuncDelegate(quitInfoQY);

            ucTrade1.ucQuitFuncQY1.quitInfoQuery -= new QuitInfoQueryDelegate(QuitInfoQuery);
            ucTrade1.ucQuitFuncQY1.quitInfoQuery += new QuitInfoQueryDelegate(QuitInfoQuery);

            // Layout and the button column are applied only on the first visit; addBtnColumnQuitQY
            // appends a new column on every call, so a second run would show a duplicate button
            // column.
            if (!quitInfoQYPanelGrid)
            {
                // These strings are the keys for the layout group and the grid inside it in
                // xmlLayoutInfo; they must match the entries there.
                string loginAreaID = "660001";
                string gridId = "dgvQuitInfoQY";
                MyGrid myGrid = this.xmlLayoutInfo.findGroupByName(loginAreaID).findGridByName(gridId);
                CommonFunction.addLayoutToView(ucTrade1.ucQuitFuncQY1.DgvQuitInfoView, myGrid);

                this.addBtnColumnQuitQY(ucTrade1.ucQuitFuncQY1.DgvQuitInfoView);
                this.quitInfoQYPanelGrid = true;
            }
            // Invokes the query button's handler directly with null arguments so the list is
            // filled as soon as the screen opens, after handlers and layout are in place.
            ucTrade1.ucQuitFuncQY1.btnQuitInfoQuery_Click(null, null);
        }


        private void btnLeftQuitOprInfoQY_Click(object sender, EventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftQuitOprInfoQY;
            setLeftTextColor(btnLeftQuitOprInfoQY);
            btnLeftQuitOprInfoQY.Appearance.ForeColor = Color.White;

            //设置本按钮背景色
            setBackCor(btnLeftQuitOprInfoQY);
            //设置本按钮图片为空
            setButtunImage(null);
            //设置按钮标记为空
            setButtonTag(null);
            //文本设置
            setTextCor(null);
            //显示右边面板
            ucTrade1.AddControl("btnLeftQuitOprInfoQY");
            //退市管理
            ucTrade1.ucQuitOprInfoQY1.clearQuitOprInfoPanel();

            // Same detach-then-attach pattern as above, so each handler stays subscribed once
            // across repeated visits.
            ucTrade1.ucQuitOprInfoQY1.QuitOprQuery -= new QuitOprQueryDelegate(QuitOprInfoQuery);
            ucTrade1.ucQuitOprInfoQY1.QuitOprQuery += new QuitOprQueryDelegate(QuitOprInfoQuery);

            ucTrade1.ucQuitOprInfoQY1.CancleQuitInfo -= new CancleQuitInfoDelegate(quitOprCancle);
            ucTrade1.ucQuitOprInfoQY1.CancleQuitInfo += new CancleQuitInfoDelegate(quitOprCancle);
            // Only the saved layout is applied once here; this screen adds no extra column.
            if (!quitOprInfoQYPanelGrid)
            {
                string loginAreaID = "660004";
                string gridId = "dgvQuitOprInfoQY";
                MyGrid myGrid = this.xmlLayoutInfo.findGroupByName(loginAreaID).findGridByName(gridId);
                CommonFunction.addLayoutToView(ucTrade1.ucQuitOprInfoQY1.DgvQuitOprInfoView, myGrid);
                this.quitOprInfoQYPanelGrid = true;
            }
            // Runs the panel's hsButton21 handler with null arguments to load the data immediately
            // on entry.
            ucTrade1.ucQuitOprInfoQY1.hsButton21_Click(null, null);
        }
        #endregion

        #region 退市管理
        /// <summary>
        /// Appends an unbound column, with no FieldName, whose cells use the panel's repository
        /// button editor, so every row shows the button.
        /// </summary>
        private void addBtnColumnQuit(GridView gridView)
        {
            GridColumn col = new GridColumn();
            col.ColumnEdit = ucTrade1.ucQuitFunc1.RepositoryItemButtonEdtQuit;

            col.AppearanceHeader.Options.UseTextOptions = true;
            col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col.Width = 77;
            // AllowEdit has to be true; a DevExpress column that doesn't allow editing won't
            // activate its in-place editor, so the button couldn't be clicked.
            col.OptionsColumn.AllowEdit = true;
            col.Visible = true;
            gridView.Columns.Add(col);
        }

        /// <summary>
        /// Same as addBtnColumnQuit but takes its button editor from the counter delisting panel;
        /// called once per session behind quitInfoQYPanelGrid.
        /// </summary>
        private void addBtnColumnQuitQY(GridView gridView)
        {
            GridColumn col = new GridColumn();
            col.ColumnEdit = ucTrade1.ucQuitFuncQY1.RepositoryItemButtonEdtQuit;
            col.AppearanceHeader.Options.UseTextOptions = true;
            col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col.Width = 77;
            col.OptionsColumn.AllowEdit = true;
            col.Visible = true;
            gridView.Columns.Add(col);
        }
        #endregion

        
        #region 预约申购其他函数

        /// <summary>
        /// Button column whose FieldName is built from GlobalData.productName plus a fixed suffix,
        /// using the product-info panel's button editor.
        /// </summary>
        private void addBtnColumn(GridView gridView)
        {
            GridColumn col = new GridColumn();
            col.FieldName = AddIns_Global_View.GlobalData.productName + "退市";
            col.ColumnEdit = ucTrade1.UcProductInfo1.RepositoryItemButtonEdt1;
            col.AppearanceHeader.Options.UseTextOptions = true;
            col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col.Width = 77;
            col.OptionsColumn.AllowEdit = true;
            col.Visible = true;
            gridView.Columns.Add(col);
        } 

        private void btnLeftAppointmentHosting_Click(object sender, EventArgs e)
        {
            ucTrade1.UcAppointment1.clearAppointmentHostingPanel();

            // Default range starts seven days back; AddDays(-7) keeps the current time of day, so
            // the window is exactly 7×24 hours.
            ucTrade1.UcAppointment1.DtpCPStartTime.Value = DateTime.Now.AddDays(-7);

            // The check column and layout are added on the first visit only, because
            // addCheckColumn appends a new column each time it is called.
            if (!this.appPanelGrid)
            {
                addCheckColumn(ucTrade1.UcAppointment1.DgvAppointmentHostingView, repositoryItemCheckEdit1);

                string loginAreaID = "619511";
                string gridId = "dgvAppointmentHosting";

                // 设置自定义查询单
                MyGrid myGrid = this.xmlLayoutInfo.findGroupByName(loginAreaID).findGridByName(gridId);
                CommonFunction.addLayoutToView(this.ucTrade1.UcAppointment1.DgvAppointmentHostingView, myGrid);
            }
            // Set after the block, so the flag is true once any visit has completed.
            this.appPanelGrid = true;

            // Triggers the panel's query handler with null arguments so results load on entry.
            ucTrade1.UcAppointment1.hsButton21_Click_1(null, null);
        }
        
       
        /// <summary>
        /// The column's FieldName and Name are both "check", so its value is stored under that
        /// field and the column can be looked up by that name. The check editor is passed in so the
        /// caller decides which repository item is used.
        /// </summary>
        private void addCheckColumn(GridView gridView, RepositoryItemCheckEdit repositoryItemCheckEdit)
        {
            GridColumn col = new GridColumn();
            col.ColumnEdit = repositoryItemCheckEdit;
            col.Caption = "选择";
            col.FieldName = "check";
            col.Name = "check";
            col.AppearanceHeader.Options.UseTextOptions = true;
            col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col.Width = 53;
            col.OptionsColumn.AllowEdit = true;
            col.Visible = true;
            gridView.Columns.Add(col);
        }
        #endregion 
        
        #region 现金理财（出入金）

        /// <summary>
        /// An empty url is skipped silently. A malformed or null url makes new Uri throw, which is
        /// caught and reported with a tip.
        /// </summary>
        private void showExWeb(string url)
        {
            try
            {
                if (url != "")
                {
                    ucTrade1.UcBankToEx1.WbBrowser.Navigate(new Uri(url));
                    // The pay log is written only after Navigate returns without throwing, so
                    // failed addresses are not logged.
                    GlobalData.writePayLog(System.DateTime.Now.ToString() + "  " + url);
                }
            }
            catch
            {
                showTip("出入金操作链接地址不正确！");
            }
        }

        /// <summary>
        /// True only when all four session times are non-empty strings; any single empty value
        /// gives false. A null value is not equal to "", so it counts as set here.
        /// </summary>
        private bool isReturnMoneyTime()
        {
            if (am_open == "" || am_close == "" || pm_open == "" || pm_close == "")
                return false;
            else
                return true;
        }


        /// <summary>
        /// Enter is turned into a Tab keystroke, moving focus to the next control in tab order. The
        /// other KeyDown handlers below do the same for their fields.
        /// </summary>
        private void cmbOutBnakAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void dtpTransStartDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void dtpTransEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }
        #endregion

        #region 现金理财（银证转账）

        /// <summary>
        /// Unlike the other menu entries here, it leaves curItemID and lastLeftButtonId unchanged
        /// and calls no AddControl; it only sets southOrNorth and resets the panel.
        /// </summary>
        private void btnLeftBankMoney1_Click(object sender, EventArgs e)
        {
            //设置南北
            southOrNorth = "north";
            //设置本按钮背景色
            setBackCor(btnLeftBankMoney1);
            //设置本按钮图片为空
            setButtunImage(null);
            //设置按钮标记为空
            setButtonTag(null);
            //文本设置
            setTextCor(null);
            // Clearing runs before the combo box is rebound, so no stale input survives re-entry.
            ucTrade1.UcBankMoney1.clearBankMoneyPanel();
            // The bank list is bound when the table exists and has rows; otherwise it is queried, and the
            // bank-info reply binds it for this screen.
            if (AddIns_Global_View.tradeBizUnity.bankInfoDT != null && AddIns_Global_View.tradeBizUnity.bankInfoDT.Rows.Count > 0)
            {
                ucTrade1.UcBankMoney1.CombBox3.DataSource = AddIns_Global_View.tradeBizUnity.bankInfoDT;
            }
            else bankInfoQuery();
        }

        private void cmbOutMoneyType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void tbOutFundPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void tbInFundPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        #endregion

        #region 交割查询

        private void btnLeftJiaoGe_Click(object sender, EventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftJiaoGe;
            setLeftTextColor(btnLeftJiaoGe);

            btnLeftJiaoGe.Appearance.ForeColor = Color.White;
            //设置本按钮背景色
            setBackCor(btnLeftJiaoGe);
            //设置本按钮图片为空
            setButtunImage(null);
            //设置按钮标记为空
            setButtonTag(null);
            //文本设置
            setTextCor(null);

            // The delivery panel is shown before its delegate is subscribed and its fields reset.
            ucTrade1.AddControl("btnLeftJiaoGe");
            // Detach-then-attach keeps JiaoGeQuery subscribed once however often the menu is
            // opened.
            ucTrade1.UcDeliveryQuery1.JiaoGeQuery -= new JiaoGeQueryDelegate(JiaoGeQuery);
            ucTrade1.UcDeliveryQuery1.JiaoGeQuery += new JiaoGeQueryDelegate(JiaoGeQuery);            

            ucTrade1.UcDeliveryQuery1.clearJiaoGePanel();

            //预设值
            ucTrade1.UcDeliveryQuery1.DtpJiaoGeStartDate.Value = DateTime.Now.AddDays(-7);

            // No first-visit guard here: the saved layout is reapplied on every entry, and
            // jiaoGePanelGrid is set to true each time.
            string loginAreaID = "619900";
            string gridId = "dgvJiaoGe";
            MyGrid myGrid = this.xmlLayoutInfo.findGroupByName(loginAreaID).findGridByName(gridId);
            CommonFunction.addLayoutToView(ucTrade1.UcDeliveryQuery1.DgvJiaoGeView, myGrid);

            this.jiaoGePanelGrid = true;
            // Runs the query handler last, after the start date has been preset, so the first
            // result uses the default range.
            ucTrade1.UcDeliveryQuery1.btnJiaoGeQuery_Click(null, null);
        }
        #endregion

        #region 公司官网
        private void btnGuanWang_Click(object sender, EventArgs e)
        {
            string guanWangURL = AddIns_Global_View.GlobalData.guanWangURL;
            // An empty configured address shows a tip instead of starting a process. Any exception
            // from Process.Start, including one for a null address, is caught and shown as a tip.
            if (guanWangURL == "")
            {
                showTip("不存在官网！");
            }
            else
            {
                try
                {
                    // Process.Start with an address string asks the shell to open it, normally in
                    // the default browser.
                    System.Diagnostics.Process.Start(AddIns_Global_View.GlobalData.guanWangURL);
                }
                catch
                {
                    showTip("官网打不开！");
                }
            }

        }
        #endregion
        /// <summary>
        /// 买卖
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftBuyAndSell_Click(object sender, EventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell;
            setLeftTextColor(btnLeftBuyAndSell);
            btnLeftBuyAndSell.Appearance.ForeColor = Color.White;

            setBackCor(btnLeftBuyAndSell);
            //设置本按钮图片为空
            setButtunImage(null);
            //设置按钮标记为空
            setButtonTag(null);
            //文本设置
            setTextCor(null);

            ucTrade1.AddControl("btnLeftBuyAndSell");

            // The detach-then-attach pairs below keep each handler subscribed once across visits.
            // The buy panel and the sell panel get the same shared handlers for code info, quote
            // change, keyboard and stock text.
            ucTrade1.UcBuyAndSell1.dgvHoldAmountView9_DoubleClick -= new EventHandler(dgvHoldAmountView9_DoubleClick);
            ucTrade1.UcBuyAndSell1.dgvHoldAmountView9_DoubleClick += new EventHandler(dgvHoldAmountView9_DoubleClick);

            ucTrade1.PanelBuy.initSCOtherInfoBuy -= new InitSCOtherInfoBuyDelegate(initSCOtherInfoBuy);
            ucTrade1.PanelBuy.initSCOtherInfoBuy += new InitSCOtherInfoBuyDelegate(initSCOtherInfoBuy);

            ucTrade1.PanelBuy.dealBuyAndSellQuoteChange -= new DealBuyAndSellQuoteChangeDelegatge(dealBuyAndSellQuoteChange);
            ucTrade1.PanelBuy.dealBuyAndSellQuoteChange += new DealBuyAndSellQuoteChangeDelegatge(dealBuyAndSellQuoteChange);

            ucTrade1.PanelBuy.reInitCodeInfo -= new ReInitCodeInfoDelegate(reInitCodeInfo);
            ucTrade1.PanelBuy.reInitCodeInfo += new ReInitCodeInfoDelegate(reInitCodeInfo);

            ucTrade1.PanelBuy.useKeyBoard -= new UseKeyBoardDelegate(UseKeyBoard);
            ucTrade1.PanelBuy.useKeyBoard += new UseKeyBoardDelegate(UseKeyBoard);

            ucTrade1.PanelBuy.getStockText -= new GetStockTextDelegate(getStockText);
            ucTrade1.PanelBuy.getStockText += new GetStockTextDelegate(getStockText);

            ucTrade1.PanelBuy.getOtcexchType -= new GetOtcexchTypeDelegate(getOtcexchType);
            ucTrade1.PanelBuy.getOtcexchType += new GetOtcexchTypeDelegate(getOtcexchType);

            ucTrade1.PanelBuy.sstUserInfo -= new sstUserInfoDelegate(sstUserInfo);
            ucTrade1.PanelBuy.sstUserInfo += new sstUserInfoDelegate(sstUserInfo);

            ucTrade1.PanelBuy.doBuy -= new DoBuyDelegate(doBuy);
            ucTrade1.PanelBuy.doBuy += new DoBuyDelegate(doBuy);

            ucTrade1.PanelBuy.doBuyAccountQuery -= new DoBuyAccountQueryDelegate(doBuyAccountQuery);
            ucTrade1.PanelBuy.doBuyAccountQuery += new DoBuyAccountQueryDelegate(doBuyAccountQuery);

            // Cross-wiring: a lock update on the buy panel calls the sell panel's initLockInfo,
            // and a lock update on the sell panel, wired further down, calls the buy panel's
            // initLockInfo. This keeps the two sides' lock data in step.
            ucTrade1.PanelBuy.updateSellLockData -= new updateLockDataDelegate(ucTrade1.UcBuyAndSell1.UcBothSell.initLockInfo);
            ucTrade1.PanelBuy.updateSellLockData += new updateLockDataDelegate(ucTrade1.UcBuyAndSell1.UcBothSell.initLockInfo);

            ucTrade1.UcBuyAndSell1.UcBothSell.initSCOtherInfoBuy -= new InitSCOtherInfoBuyDelegate(initSCOtherInfoBuy);
            ucTrade1.UcBuyAndSell1.UcBothSell.initSCOtherInfoBuy += new InitSCOtherInfoBuyDelegate(initSCOtherInfoBuy);

            ucTrade1.UcBuyAndSell1.UcBothSell.dealBuyAndSellQuoteChange -= new DealBuyAndSellQuoteChangeDelegatge(dealBuyAndSellQuoteChange);
            ucTrade1.UcBuyAndSell1.UcBothSell.dealBuyAndSellQuoteChange += new DealBuyAndSellQuoteChangeDelegatge(dealBuyAndSellQuoteChange);

            ucTrade1.UcBuyAndSell1.UcBothSell.reInitCodeInfo -= new ReInitCodeInfoDelegate(reInitCodeInfo);
            ucTrade1.UcBuyAndSell1.UcBothSell.reInitCodeInfo += new ReInitCodeInfoDelegate(reInitCodeInfo);

            ucTrade1.UcBuyAndSell1.UcBothSell.useKeyBoard -= new UseKeyBoardDelegate(UseKeyBoard);
            ucTrade1.UcBuyAndSell1.UcBothSell.useKeyBoard += new UseKeyBoardDelegate(UseKeyBoard);

            ucTrade1.UcBuyAndSell1.UcBothSell.getStockText -= new GetStockTextDelegate(getStockText);
            ucTrade1.UcBuyAndSell1.UcBothSell.getStockText += new GetStockTextDelegate(getStockText);

            ucTrade1.UcBuyAndSell1.UcBothSell.doSell -= new doSellDelegate(doSell);
            ucTrade1.UcBuyAndSell1.UcBothSell.doSell += new doSellDelegate(doSell);

            ucTrade1.UcBuyAndSell1.UcBothSell.getCCAmount -= new getCCAmountDelegate(getCCAmount);
            ucTrade1.UcBuyAndSell1.UcBothSell.getCCAmount += new getCCAmountDelegate(getCCAmount);

            ucTrade1.UcBuyAndSell1.UcBothSell.updateBuyLockData -= new updateLockDataDelegate(ucTrade1.PanelBuy.initLockInfo);
            ucTrade1.UcBuyAndSell1.UcBothSell.updateBuyLockData += new updateLockDataDelegate(ucTrade1.PanelBuy.initLockInfo);

            // Both sides load their lock info once on entry, before the panels are built.
            ucTrade1.PanelBuy.initLockInfo();
            ucTrade1.UcBuyAndSell1.UcBothSell.initLockInfo();

            // Builds the buy and sell input panels with no preset code, then gives the buy side
            // focus.
            addBuyPanel(null, false);
            addSellPanel(null);

            ucTrade1.PanelBuy.Focus();
            string loginAreaID = "619008";
            string gridId = "dgvHoldAmount9";
            MyGrid myGrid = xmlLayoutInfo.findGroupByName(loginAreaID).findGridByName(gridId);

            // The holdings grid layout is reapplied on every entry, since this method has no
            // first-visit guard.
            CommonFunction.addLayoutToView(ucTrade1.UcBuyAndSell1.DgvHoldAmountView9, myGrid);

            this.buyAndSellPanelGrid = true;

            // Holdings are queried last, after layout and handlers are in place.
            HoldQuery();
        }
        /// <summary>
        /// 焦点切换时 行情代码变化
        /// </summary>
        /// <param name="buyAndSellFocusFlag"></param>
        private void dealBuyAndSellQuoteChange(string buyAndSellFocusFlag)
        {
            //判断菜单是否改变
            if ((AddIns_Global_View.GlobalData.curItemID != GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell))
            {
                // When the active menu is no longer buy/sell, only the shared border colour is
                // reset to the neutral grey. Focus, fund and quote state stay untouched.
                AddIns_Global_View.GlobalData.panelBorderColor = Color.FromArgb(239, 239, 239);
                return;
            }
            // Stores the flag for later use; only "sell" selects the sell branch, and any other
            // value is treated as buy.
            buyOrSellFocus = buyAndSellFocusFlag;

            if (buyAndSellFocusFlag.Equals("sell"))
            {
                // Invalidate followed by Update paints the panel synchronously, so it paints while
                // panelBorderColor still holds the colour set on the line before. The grey is set
                // only afterwards, for the other panel. Example: with "sell", the sell panel
                // paints with (111,178,79), the buy panel with (239,239,239), and buyOrSellFund
                // becomes "generalSell".
                AddIns_Global_View.GlobalData.panelBorderColor = Color.FromArgb(111, 178, 79);
                ucTrade1.UcBuyAndSell1.UcBothSell.PanelAddSell.Invalidate();
                ucTrade1.UcBuyAndSell1.UcBothSell.PanelAddSell.Update();
                AddIns_Global_View.GlobalData.panelBorderColor = Color.FromArgb(239, 239, 239);
                ucTrade1.PanelBuy.PanelAddBuy.Invalidate();
                ucTrade1.PanelBuy.PanelAddBuy.Update();
                AddIns_Global_View.GlobalData.buyOrSellFund = "generalSell";
            }
            else
            {
                // Mirror of the sell branch: the buy panel is painted first with (232,54,51), then
                // the sell panel with grey, and buyOrSellFund becomes "generalBuy".
                AddIns_Global_View.GlobalData.panelBorderColor = Color.FromArgb(232, 54, 51);
                ucTrade1.PanelBuy.PanelAddBuy.Invalidate();
                ucTrade1.PanelBuy.PanelAddBuy.Update();
                AddIns_Global_View.GlobalData.panelBorderColor = Color.FromArgb(239, 239, 239);
                ucTrade1.UcBuyAndSell1.UcBothSell.PanelAddSell.Invalidate();
                ucTrade1.UcBuyAndSell1.UcBothSell.PanelAddSell.Update();
                AddIns_Global_View.GlobalData.buyOrSellFund = "generalBuy";
            }

            // Funds are queried on every focus change that passes the menu check, after
            // buyOrSellFund has been updated.
            fundQuery();

            // If isExitStockFunc rejects the current code, only the five-level quote is cleared
            // and no chart or quote request is made.
            if (GlobalData.isExitStockFunc(getStockText()))
            {
                // TimeKLineQuoteVisible chooses which chart follows the code: 1 uses
                // keyBoradSelect_codeTime, 2 uses keyBoradSelect_codeKLine, and any other value
                // selects neither.
                if (GlobalData.TimeKLineQuoteVisible == 1)
                {
                    AddIns_Global_View.GlobalData.keyBoardSeleStockID = getStockText();
                    ucQuoteEx1.keyBoradSelect_codeTime(null, null);
                }
                else if (AddIns_Global_View.GlobalData.TimeKLineQuoteVisible == 2)
                {
                    AddIns_Global_View.GlobalData.keyBoardSeleStockID = getStockText();
                    ucQuoteEx1.keyBoradSelect_codeKLine(null, null);
                }

                // An empty code sends no quote request. Otherwise an asynchronous quote request is
                // made, tagged "tradeInfoFive".
                if (getStockText() != "")
                {
                    string stockCode = getStockText();

                    AddIns_Global_View.GlobalData.AsyngetQuoteInfo(stockCode, "tradeInfoFive");
                }
            }
            else
            {
                ucTrade1.PanelQuotation.clearBuyAndSellFive();
            }
        }



        #region 现货订货 //

        /// <summary>
        /// 菜单左键单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftProductInfo_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Forwards the nav-bar link click to the button handler with null sender and
            // arguments.
            btnLeftProductInfo_Click(null, null);
        }

        #endregion //
        #region 现货退市 //

        /// <summary>
        /// 菜单左键单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftQuitInfo_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftQuitInfo_Click(null, null);
        }

        #endregion //
        #region 现货退市操作 //

        /// <summary>
        /// 菜单左键单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftQuitOprInfo_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftQuitOprInfo_Click(null, null);
        }

        #endregion //
        #region 柜台现货退市 //
        /// <summary>
        /// 菜单左键单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftQuitInfoQY_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftQuitInfoQY_Click(null, null);
        }

        #endregion //
        #region 柜台现货退市操作 //

        /// <summary>
        /// 菜单左键单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftQuitOprInfoQY_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftQuitOprInfoQY_Click(null, null);
        }

        #endregion //
        #region 申购（SG） //

        /// <summary>
        /// 菜单左键单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftShengGou_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Opens the subscription screen with the "SG" mode string; the CGSSG link below uses
            // "CGSSG" with the same entry method.
            shenGouEnter("SG");
        }

        #endregion //

        #region 申购（CGSSG） //

        /// <summary>
        /// 菜单左键单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftCGSShengGou_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            shenGouEnter("CGSSG");
        }

        #endregion //

        #region 申购买入

        /// <summary>
        /// 申购买入创造的代理方法
        /// </summary>
        /// <param name="otccode"></param>
        /// <param name="price"></param>
        private void dgvShenGouViewProceDelegate(string otccode, Decimal price)
        {
            // Clears the subscription inputs and the five-level quote first, so nothing from the
            // previous code remains.
            ucTrade1.PanelBuy.clearShenGouPanel();
            ucTrade1.PanelQuotation.clearBuyAndSellFive();
            // Re-initialises the buy panel for the given code in "shenGou" mode before the price
            // is set, so the initialisation can't overwrite it.
            ucTrade1.PanelBuy.initSCOtherInfoBuy(otccode, "shenGou");
            ucTrade1.PanelBuy.NupBuyPrice.Value = price;
            // Focus moves to the amount field so the user enters the quantity next, after the
            // price has been filled in.
            ucTrade1.PanelBuy.NupBuyAmount.Focus();
        }
        #endregion
    }
}
