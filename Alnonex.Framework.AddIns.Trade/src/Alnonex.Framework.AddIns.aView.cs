/*
 * Handles the left navigation menu and the scrolling notice strip of a trading view. Almost every
 * menu handler follows the same order: it saves the outgoing GlobalData.curItemID as text in
 * lastLeftButtonId, stores the new item's enum value, repaints the old item black through
 * setLeftTextColor and the new one white, asks ucTrade1 to show the panel keyed by the button
 * name, re-attaches that panel's delegates to this class, and then calls the matching _Click
 * method to load data. The save must happen before curItemID is overwritten, because
 * setLeftTextColor finds the old item only through lastLeftButtonId. The change-password items
 * choose between an embedded web page and a native panel. A timer moves a label leftward across
 * the menu strip and refills its text each time it has fully left the strip.
 */
using System;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Entity;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using AddIns_Global_View;
using DevExpress.XtraNavBar;
using System.Drawing;
using Alnonex.Framework.Communication;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : Alnonex.Framework.UIFrame.AddInPartBase
    {
        #region 全局函数

        /// <summary>
        /// Builds one column that shows the given button editor, with a centred header, a width of
        /// 77, editing allowed and visibility on, and appends it to gridView; no FieldName or
        /// caption is set here.
        /// </summary>
        private void addBtnColumnCB(DevExpress.XtraGrid.Views.Grid.GridView gridView, RepositoryItemButtonEdit repositoryItemButtonEdt1)
        {
            GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.ColumnEdit = repositoryItemButtonEdt1;
            column.AppearanceHeader.Options.UseTextOptions = true;
            column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            column.Width = 77;
            column.OptionsColumn.AllowEdit = true;
            column.Visible = true;
            gridView.Columns.Add(column);
        }

        #endregion 全局函数

        #region 左侧菜单切换

        /// <summary>
        /// Opens the correction-record page, applies the saved grid layout on the first visit only,
        /// and then runs the record query with an empty argument.
        /// </summary>
        private void btnLeftXNBCX_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Reading curItemID before it is overwritten on the next line is what lets
            // setLeftTextColor find and un-highlight the previous item.
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftXNBCX;//仿屏冲正页面
            setLeftTextColor(btnLeftXNBCX);
            btnLeftXNBCX.Appearance.ForeColor = Color.White;//改字体颜色
            

            // The key passed to AddControl is the same text as the button's name, and that is how
            // ucTrade1 picks the panel to show.
            ucTrade1.AddControl("btnLeftXNBCX");
            setBackCor(btnLeftXNBCX);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            // ChongBiRecordPanelGrid stays true after the first pass, so the layout is looked up
            // and applied to dgvChongBiRecordView only once per instance of this view.
            if (!ChongBiRecordPanelGrid)
            {
                string x = "319213", y = "dgvChongBiRecord";
                // Looks up the group named by x in xmlLayoutInfo, then the grid named by y inside
                // that group.
                MyGrid chongBiRecordRecord = xmlLayoutInfo.findGroupByName(x).findGridByName(y);
                CommonFunction.addLayoutToView(ucTrade1.UcChongBiRecord.dgvChongBiRecordView, chongBiRecordRecord);
                ChongBiRecordPanelGrid = true;
            }
            //查询冲正表格
            searchRecordQuery("");
        }

        /// <summary>
        /// Passes straight to btnLeftBankToEx_Click with null arguments, so lastLeftButtonId,
        /// curItemID and the menu colours are not updated here.
        /// </summary>
        private void btnLeftBankToEx_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftBankToEx_Click(null, null);
        }

        private void btnLeftExToBank_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftExToBank;//转存银行管理
            setLeftTextColor(btnLeftExToBank);
            btnLeftExToBank.Appearance.ForeColor = Color.White;//改字体颜色
            ucTrade1.AddControl("btnLeftExToBank");
            // Each delegate is removed before it is added because this handler runs on every
            // click. Delegates with the same target and method compare equal, so the removal drops
            // the earlier subscription and the panel keeps exactly one. Without it, every visit
            // would add another copy, and PaymentQuery would run once for each past click.
            ucTrade1.UcExToBank1.PaymentQuery -= new PaymentQueryDelegate(PaymentQuery);
            ucTrade1.UcExToBank1.PaymentQuery += new PaymentQueryDelegate(PaymentQuery);
            ucTrade1.UcExToBank1.PaymentInOperateBF -= new PaymentInOperateBFDelegate(PaymentInOperateBF);
            ucTrade1.UcExToBank1.PaymentInOperateBF += new PaymentInOperateBFDelegate(PaymentInOperateBF);
            // The delegates are attached before the load call, so any query the panel raises while
            // loading reaches this class.
            btnLeftExToBank_Click(null, null);
        }

        private void btnLeftTransfer_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftTransfer;//资金流水管理		
            setLeftTextColor(btnLeftTransfer);
            btnLeftTransfer.Appearance.ForeColor = Color.White;//改字体颜色

            ucTrade1.AddControl("btnLeftTransfer");
            // The same remove-then-add pattern keeps a single PaymentHistoryQuery subscription
            // before btnLeftTransfer_Click loads the flow page.
            ucTrade1.UcTransfer1.PaymentHistoryQuery -= new PaymentHistoryQueryDelegate(PaymentHistoryQuery);
            ucTrade1.UcTransfer1.PaymentHistoryQuery += new PaymentHistoryQueryDelegate(PaymentHistoryQuery);
            btnLeftTransfer_Click(null, null);
        }

        private void btnLeftSpaySkfare_LinkClicked(object sender, NavBarLinkEventArgs e)
{
    lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
    AddIns_Global_View.GlobalData.curItemID =   GlobalData.LeftBtnNameEnum.btnLeftSpaySkfare;
    setLeftTextColor(btnLeftSpaySkfare);
    btnLeftSpaySkfare.Appearance.ForeColor = Color.White;
    ucTrade1.AddControl("btnLeftSpaySkfare");
    ucTrade1.ucSpayFare1.SpaySkfareQuery -= new SpayFareQueryDelegate(SpaySkfareQuery);
    ucTrade1.ucSpayFare1.SpaySkfareQuery += new SpayFareQueryDelegate(SpaySkfareQuery);
    // Once the query delegate is attached, spaySkfare performs the page's load step in place of a
    // _Click method.
    spaySkfare();
}

private void btnLeftBankMoney1_LinkClicked(object sender, NavBarLinkEventArgs e)
{
    lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
    AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftBankMoney1;//银行转账管理
    setLeftTextColor(btnLeftBankMoney1);
    btnLeftBankMoney1.Appearance.ForeColor = Color.White;//改字体颜色

    ucTrade1.AddControl("btnLeftBankMoney1");
    // This handler uses the same UcBankMoney1 panel and getBankBalance wiring as
    // btnLeftBankMoney_LinkClicked, but it loads through btnLeftBankMoney1_Click.
    ucTrade1.UcBankMoney1.getBankBalance -= new GetBankBalanceDelegate(getBankBalance);
    ucTrade1.UcBankMoney1.getBankBalance += new GetBankBalanceDelegate(getBankBalance);
    btnLeftBankMoney1_Click(null, null);

}

/// <summary>
/// This handler and the three after it only switch the menu state and the panel; they attach no
/// delegates and start no load.
/// </summary>
private void btnLeftPriceBuy_LinkClicked(object sender, NavBarLinkEventArgs e)
{
    lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
    AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftPriceBuy;//指定价委托买入
    setLeftTextColor(btnLeftPriceBuy);
    btnLeftPriceBuy.Appearance.ForeColor = Color.White;//改字体颜色

    ucTrade1.AddControl("btnLeftPriceBuy");
}

private void btnLeftPriceSell_LinkClicked(object sender, NavBarLinkEventArgs e)
{
    lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
    AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftPriceSell;//指定价委托卖出
    setLeftTextColor(btnLeftPriceSell);
    btnLeftPriceSell.Appearance.ForeColor = Color.White;//改字体颜色
    ucTrade1.AddControl("btnLeftPriceSell");
}

private void btnLeftDefineBuy_LinkClicked(object sender, NavBarLinkEventArgs e)
{
    lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
    AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftDefineBuy;//自定义买入
    setLeftTextColor(btnLeftDefineBuy);
    btnLeftDefineBuy.Appearance.ForeColor = Color.White;//改字体颜色
    ucTrade1.AddControl("btnLeftDefineBuy");
}

private void btnLeftDefineSell_LinkClicked(object sender, NavBarLinkEventArgs e)
{
    lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
    AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftDefineSell;//自定义卖出
    setLeftTextColor(btnLeftDefineSell);
    btnLeftDefineSell.Appearance.ForeColor = Color.White;//改字体颜色
    ucTrade1.AddControl("btnLeftDefineSell");
}

private void btnLeftInvestorBuy_LinkClicked(object sender, NavBarLinkEventArgs e)
{
    lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
    AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftInvestorBuy;//快速买入
    setLeftTextColor(btnLeftInvestorBuy);
    btnLeftInvestorBuy.Appearance.ForeColor = Color.White;//改字体颜色

    // The quick-buy panel raises six delegates: account query, stock text, the buy itself,
    // keyboard input, other buy info and code re-initialisation. Each one is detached and
    // reattached so it is subscribed once.
    ucTrade1.AddControl("btnLeftInvestorBuy");
    ucTrade1.UcInvestorBuy1.buyAccountQuery -= new buyAccountQueryDelegate(buyAccountQuery);
    ucTrade1.UcInvestorBuy1.buyAccountQuery += new buyAccountQueryDelegate(buyAccountQuery);
    ucTrade1.UcInvestorBuy1.getStockText -= new GetStockTextDelegate(getStockText);
    ucTrade1.UcInvestorBuy1.getStockText += new GetStockTextDelegate(getStockText);
    ucTrade1.UcInvestorBuy1.doInvestorBuy -= new doInvestorBuyDelegate(doInvestorBuy);
    ucTrade1.UcInvestorBuy1.doInvestorBuy += new doInvestorBuyDelegate(doInvestorBuy);
    ucTrade1.UcInvestorBuy1.useKeyBoardInvestor -= new useKeyBoardInvestorDelegate(useKeyBoardInvestor);
    ucTrade1.UcInvestorBuy1.useKeyBoardInvestor += new useKeyBoardInvestorDelegate(useKeyBoardInvestor);
    ucTrade1.UcInvestorBuy1.initSCOtherInfoBuy -= new InitSCOtherInfoBuyDelegate(initSCOtherInfoBuy);
    ucTrade1.UcInvestorBuy1.initSCOtherInfoBuy += new InitSCOtherInfoBuyDelegate(initSCOtherInfoBuy);
    ucTrade1.UcInvestorBuy1.reInitCodeInfo -= new ReInitCodeInfoDelegate(reInitCodeInfo);
    ucTrade1.UcInvestorBuy1.reInitCodeInfo += new ReInitCodeInfoDelegate(reInitCodeInfo);
    btnLeftInvestorBuy_Click(null, null);
}

private void btnLeftInvestorSell_LinkClicked(object sender, NavBarLinkEventArgs e)
{
    // Two statements share this line: the previous id is saved first, then the quick-sell id is
    // stored.
    lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftInvestorSell;//快速卖出
    setLeftTextColor(btnLeftInvestorSell);
    btnLeftInvestorSell.Appearance.ForeColor = Color.White;	//改字体颜色
	
	ucTrade1.AddControl("btnLeftInvestorSell");
    // Only the sell action and the stock-text lookup are wired for the sell panel.
    ucTrade1.UcInverstorSell1.doInvestorSell -= new doInvestorSellDelegate(doInvestorSell);
    ucTrade1.UcInverstorSell1.doInvestorSell += new doInvestorSellDelegate(doInvestorSell);
    ucTrade1.UcInverstorSell1.getStockText -= new GetStockTextDelegate(getStockText);
    ucTrade1.UcInverstorSell1.getStockText += new GetStockTextDelegate(getStockText);
	
	btnLeftInvestorSell_Click(null, null);
}

        /// <summary>
        /// No AddControl call is made here, so clicking this item changes the menu highlight and
        /// curItemID but keeps the current panel on screen.
        /// </summary>
        private void btnLeftMakerBuy_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftMakerBuy;//做市回报转买入
            setLeftTextColor(btnLeftMakerBuy);
            btnLeftMakerBuy.Appearance.ForeColor = Color.White;//改字体颜色
        }

        private void btnLeftHuBaoBuy_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftHuBaoBuy;//沪报价转买入
            setLeftTextColor(btnLeftHuBaoBuy);
            btnLeftHuBaoBuy.Appearance.ForeColor = Color.White;
            ucTrade1.AddControl("btnLeftHuBaoBuy");
            btnLeftHuBaoBuy_Click(null, null);
        }

        private void btnLeftHuBaoSell_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftHuBaoSell;//沪报价转卖出
            setLeftTextColor(btnLeftHuBaoSell);
            btnLeftHuBaoSell.Appearance.ForeColor = Color.White;
            ucTrade1.AddControl("btnLeftHuBaoSell");
            btnLeftHuBaoSell_Click(null, null);
        }

        private void btnLeftBankToExHK_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftBankToExHK;//银行转存管理
            setLeftTextColor(btnLeftBankToExHK);
            btnLeftBankToExHK.Appearance.ForeColor = Color.White;//改字体颜色
            ucTrade1.AddControl("btnLeftBankToExHK");
            // PaymentInOperateBTOE is attached to the PaymentInOperateHK event through the
            // remove-then-add pattern.
            ucTrade1.UcBankToExHK1.PaymentInOperateHK -= new PaymentInOperateDelegate(PaymentInOperateBTOE);
            ucTrade1.UcBankToExHK1.PaymentInOperateHK += new PaymentInOperateDelegate(PaymentInOperateBTOE);
            // PaymentInOperateHK1 is set with plain assignment, so each visit replaces the stored
            // delegate instead of adding to it, and no removal is needed.
            ucTrade1.UcBankToExHK1.PaymentInOperateHK1 = new PaymentInOperateDelegateHK(PaymentInOperate);
            ucTrade1.UcBankToExHK1.PaymentInCancle -= new PaymentInCancleDelegate(PaymentInCancle);
            ucTrade1.UcBankToExHK1.PaymentInCancle += new PaymentInCancleDelegate(PaymentInCancle);
            ucTrade1.UcBankToExHK1.PaymentQueryHK -= new PaymentQueryHKDelegate(PaymentQueryHK);
            ucTrade1.UcBankToExHK1.PaymentQueryHK += new PaymentQueryHKDelegate(PaymentQueryHK);
            ucTrade1.UcBankToExHK1.ExchangeRateQuery -= new ExchangeRateQueryDelegate(exchangeRateQuery);
            ucTrade1.UcBankToExHK1.ExchangeRateQuery += new ExchangeRateQueryDelegate(exchangeRateQuery);
            btnLeftBankToExHK_Click(null, null);
        }

        private void btnLeftExToBankHK_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftExToBankHK;//转存银行管理
            setLeftTextColor(btnLeftExToBankHK);
            btnLeftExToBankHK.Appearance.ForeColor = Color.White;//改字体颜色
            ucTrade1.AddControl("btnLeftExToBankHK");
            // As on the bank-to-exchange page, PaymentInOperateHK1 is replaced outright while
            // PaymentQueryHK uses the remove-then-add pattern.
            ucTrade1.UcExToBankHK1.PaymentInOperateHK1 = new PaymentInOperateDelegateHK(PaymentInOperate);
            ucTrade1.UcExToBankHK1.PaymentQueryHK -= new PaymentQueryHKDelegate(PaymentQueryHK);
            ucTrade1.UcExToBankHK1.PaymentQueryHK += new PaymentQueryHKDelegate(PaymentQueryHK);
            btnLeftExToBankHK_Click(null, null);
        }

        private void btnLeftTransferHK_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftTransferHK;//资金流水管理		
            setLeftTextColor(btnLeftTransferHK);
            btnLeftTransferHK.Appearance.ForeColor = Color.White;//改字体颜色
            ucTrade1.AddControl("btnLeftTransferHK");
            ucTrade1.UcTransferHK1.PaymentHistoryQueryHK -= new PaymentHistoryQueryDelegate(PaymentHistoryQueryHK);
            ucTrade1.UcTransferHK1.PaymentHistoryQueryHK += new PaymentHistoryQueryDelegate(PaymentHistoryQueryHK);
            btnLeftTransferHK_Click(null, null);
        }

        private void btnLeftBankMoney_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftBankMoney;//银行转账管理
            setLeftTextColor(btnLeftBankMoney);
            btnLeftBankMoney.Appearance.ForeColor = Color.White;//改字体颜色

            ucTrade1.AddControl("btnLeftBankMoney");
            ucTrade1.UcBankMoney1.getBankBalance -= new GetBankBalanceDelegate(getBankBalance);
            ucTrade1.UcBankMoney1.getBankBalance += new GetBankBalanceDelegate(getBankBalance);
            // This item loads through hsButton25_Click, not through a _Click method named after
            // the button.
            hsButton25_Click(null, null);
        }

        private void btnLeftChangePassword_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftChangePassword;//修改密码
            setLeftTextColor(btnLeftChangePassword);
            btnLeftChangePassword.Appearance.ForeColor = Color.White;//改字体颜色
            ucTrade1.AddControl("btnLeftChangePassword");
            ucTrade1.UcChangePassword1.changePassword -= new changePasswordDelegate(changePassword);
            ucTrade1.UcChangePassword1.changePassword += new changePasswordDelegate(changePassword);
            // When isDYYTShenGou is true, the web panel is shown and filled by changePasswordDYYT;
            // otherwise the native panel is shown and reset by changePassword. Exactly one of the
            // two panels stays visible.
            if (AddIns_Global_View.GlobalData.isDYYTShenGou)
            {
                ucTrade1.UcChangePassword1.PanelChangePasswordWeb.Visible = true;
                ucTrade1.UcChangePassword1.PanelChangePassword.Visible = false;
                changePasswordDYYT();
            }
            else
            {
                ucTrade1.UcChangePassword1.PanelChangePassword.Visible = true;
                ucTrade1.UcChangePassword1.PanelChangePasswordWeb.Visible = false;
                changePassword();
            }
        }

        /// <summary>
        /// This item always uses the native password panel, whatever isDYYTShenGou says.
        /// </summary>
        private void btnLeftChangePasswordDY_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID.ToString();
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftChangePasswordDY;//修改存管密码
            setLeftTextColor(btnLeftChangePasswordDY);
            ucTrade1.AddControl("btnLeftChangePasswordDY");
            btnLeftChangePasswordDY.Appearance.ForeColor = Color.White;//改字体颜色
            ucTrade1.UcChangePassword1.PanelChangePassword.Visible = true;
            ucTrade1.UcChangePassword1.PanelChangePasswordWeb.Visible = false;
            changePassword();
        }

        /// <summary>
        /// 设置左侧按钮的字体颜色
        /// </summary>
        private void setLeftTextColor(DevExpress.XtraNavBar.NavBarItem item)
        {
            // Scans the items for the first one whose Name equals lastLeftButtonId, which holds
            // the enum member name of the previous item, and paints it black. Only the previous
            // item is repainted; the item passed in is coloured by the caller. If no name matches,
            // for example on the first click, nothing changes.
            for (int i = 0; i <= navBarControl1.Items.Count - 1; i++)
            {
                if (navBarControl1.Items[i].Name == lastLeftButtonId)
                {
                    navBarControl1.Items[i].Appearance.ForeColor = Color.Black;
                    break;
                }
            }
        }

        /// <summary>
        /// 修改密码信息切换
        /// </summary>
        private void changePassword()
        {
            // Highlights btnLeftChangePassword even when called from the separate
            // btnLeftChangePasswordDY handler, then clears the panel's inputs.
            setBackCor(btnLeftChangePassword);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.UcChangePassword1.clearChangePasswordPanel();
            // The password-type selector is disabled for the "jres" interface or in DYYT mode. It
            // is never re-enabled in this method, so a disabled state stays for the rest of the
            // session.
            if (AddIns_Global_View.GlobalData.cresOrJres.Equals("jres") || AddIns_Global_View.GlobalData.isDYYTShenGou)
            {
                //jres组合接口默认开立资金账户进行密码修改
                ucTrade1.UcChangePassword1.CmbPasswordType.Enabled = false;
            }
        }

        /// <summary>
        /// 大有银行修改密码信息切换
        /// </summary>
        private void changePasswordDYYT()
        {
            setBackCor(btnLeftChangePassword);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            // An empty strUrl at the end means no page is loaded, and the browser keeps whatever
            // it showed before.
            string strUrl = "";
            try
            {
                // Under unified login, the edit URL comes from HttpCommunicationClass with no
                // account or token. Otherwise, the account alone or the account plus a token
                // builds the URL.
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    strUrl = HttpCommunicationClass.getPasswordEditURL();
                }
                else
                {
                    if(AddIns_Global_View.GlobalData.isT2GetToken)
                    {
                        string token="";
                        // A token stored in accountAndToken for the current account is reused.
                        // Only when there is none is getTokenSend called to request one.
                        if(!HttpCommunicationClass.accountAndToken.ContainsKey(AddIns_Global_View.GlobalData.account))
                        {
                            token=getTokenSend();
                            // An empty token clears the browser to about:blank, shows a failure
                            // tip and returns, so a page from an earlier visit is not left on
                            // screen.
                            if(token=="")
                            {
                                ucTrade1.UcChangePassword1.PasswordWebBrowers.Navigate(new System.Uri("about:blank"));
                                showTip(@"获取token失败！");
                                return;
                            }
                        }else{
                            token=HttpCommunicationClass.accountAndToken[AddIns_Global_View.GlobalData.account];
                        }
                        strUrl = HttpCommunicationClass.getPasswordURLToken(AddIns_Global_View.GlobalData.account,token);
                    }else
                        strUrl = HttpCommunicationClass.getPasswordURL(AddIns_Global_View.GlobalData.account);
                }
                if (strUrl != "")
                {
                    // The Uri constructor throws UriFormatException for a malformed address, and
                    // the catch below turns that into the bad-link tip.
                    ucTrade1.UcChangePassword1.PasswordWebBrowers.Url = new System.Uri(strUrl);
                }
            }
            catch
            {
                showTip(@"修改密码链接地址不正确！");
            }
        }

        #endregion 左侧菜单切换

        #region 广告条定时器

        /// <summary>
        /// 广告条定时器
        /// </summary>
        private void freshTimer_Tick(object sender, EventArgs e)
        {
            // The tick does nothing until the view is hosted. The host is cast to Form, and while
            // that form is neither maximised nor normal, meaning minimised, the label is not
            // moved.
            if (addInContainer == null) return;
            Form tform = (Form)addInContainer;
            if (tform.WindowState != FormWindowState.Maximized && tform.WindowState != FormWindowState.Normal)
            {
                return;
            }

            // The interval is copied from paoMaDengTime on every tick, so a changed setting takes
            // effect from the next tick without restarting the timer.
            if (freshTimer.Interval != AddIns_Global_View.tradeSystemPara.paoMaDengTime)
            {
                freshTimer.Interval = AddIns_Global_View.tradeSystemPara.paoMaDengTime;
            }
            // Each tick moves the label one pixel further left of the strip's right edge. For a
            // 500-pixel strip, the first tick puts it at 499, the second at 498, and so on.
            int i = ucMenu1.panel1.Width - (++offset);
            ucMenu1.lbzixun.Left = i;
            // The label is made visible only once it has text. Nothing here hides it again.
            if (ucMenu1.lbzixun.Text.Length > 0) ucMenu1.lbzixun.Visible = true;
            ucMenu1.lbzixun.Invalidate(); //刷新文本框       
            // The wrap happens when the label's right edge passes x = 0. With the 500-pixel strip
            // and a 300-pixel label, offset 801 gives a left of -301 and a right edge of -1, so
            // offset resets to 0 and the next tick starts again at 499 with fresh text.
            if (i + ucMenu1.lbzixun.Width < 0)
            {
                offset = 0;
                // When isGunDongGongGao is set, the new text comes from ucMenu1.paoMaDengStr;
                // otherwise the fixed defortGunDongGongGao text is shown.
                if (AddIns_Global_View.GlobalData.isGunDongGongGao)
                {
                    ucMenu1.lbzixun.Text = ucMenu1.paoMaDengStr();
                }
                else
                {
                    ucMenu1.lbzixun.Text = AddIns_Global_View.GlobalData.defortGunDongGongGao;
                }
            }
        }

        /// <summary>
        /// Hovering over the label pauses the scroll, and leaving it restarts the timer from its
        /// current offset, since offset is not reset.
        /// </summary>
        private void lbzixun_MouseHover(object sender, EventArgs e)
        {
            freshTimer.Stop();
        }

        private void lbzixun_MouseLeave(object sender, EventArgs e)
        {
            freshTimer.Start();
        }

        #endregion 广告条定时器


    }
}
