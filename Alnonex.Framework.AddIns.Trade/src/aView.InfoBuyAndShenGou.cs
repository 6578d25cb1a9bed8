/*
 * Handles the info-window, help, buy and subscription (申购) entry points of the main aView, moving
 * data from the selected stock code through local or downloaded files into an informationForm and
 * the trade panels. The info path builds a file path from the code, fetches or refreshes the file,
 * reads its keys into a padded label list and opens a form that is wired to GlobalData and aView
 * events. Later code changes raise changeCodeInfo, which repeats the fetch and pushes the new
 * labels back through changeInfoSuc. The trade entry methods share one pattern: record the
 * previous left button, mark the new one, reset button styling, load a grid layout and run a
 * query.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Aview
    /// </summary>
    public partial class aView : AddInPartBase
    {
		/// <summary>
		/// Runs when the info form asks to close through SendQuickKeyClose, and restores the menu
		/// to the chart view that was showing: value 1 gives buttonFlag 2 and the time-chart image,
		/// value 2 gives buttonFlag 3 and the K-line image, and any other value leaves the menu
		/// unchanged. dealRevertImage runs first, so the chosen button is highlighted on top of the
		/// reset images.
		/// </summary>
		private void info_close(object sender, EventArgs e)
        {
            if (GlobalData.TimeKLineQuoteVisible == 1)
            {
                dealRevertImage();
                ucMenu1.buttonFlag = 2;

                this.ucMenu1.btnTimeCD.BackgroundImage = VersionUtility.GetPicture<Image>("F分时2.png");
                // GetPicture may return null when no versioned image is found, so the embedded
                // resource serves as the fallback.
                if (this.ucMenu1.btnTimeCD.BackgroundImage == null) this.ucMenu1.btnTimeCD.BackgroundImage = Properties.Resources.F分时2;

                this.ucMenu1.setButtonImage("btnTimeCD");
            }
            else if (GlobalData.TimeKLineQuoteVisible == 2)
            {
                dealRevertImage();
                ucMenu1.buttonFlag = 3;

                this.ucMenu1.btnKLineCD.BackgroundImage = VersionUtility.GetPicture<Image>("k线2.png");
                if (this.ucMenu1.btnKLineCD.BackgroundImage == null) this.ucMenu1.btnKLineCD.BackgroundImage = Properties.Resources.k线2;

                this.ucMenu1.setButtonImage("btnKLineCD");
            }
        }

        private void hsPictureBoxInfo_Click(object sender, EventArgs e)
        {
            // With an empty quote list there is no code to show information for, so a tip is shown
            // and nothing else happens.
            if (this.quotePanel1.RowCollection.Count <= 0)
            {
                showTip("暂无代码！");
                return;
            }

            // Only one info form may be open at a time; a second click returns here before any
            // file access or event wiring.
            if (GlobalData.isShowInfoForm)//已经打开浏览器（不再打开第二个） 
                return;

            //激活证券资讯界面时关闭K线图和分时图
            if (GlobalData.isShowTimeInfoForm)
                GlobalData.closeTimeForm();
            if (GlobalData.isShowKLineInfoForm)
                GlobalData.closeKLineForm();

            // An empty config path means no configuration file is available, which is reported to
            // the user further down.
            string infoConfigFilePath = GlobalData.getFileByteInfo(RequestNo.H5SDK_ENUM_FT_INFO_CONFIG_FILE);
            string nowStockCode = "";
            // When TimeKLineQuoteVisible is 0 the code comes from the quote list selection;
            // otherwise it is the code currently shown in ucQuoteEx1.
            if (GlobalData.TimeKLineQuoteVisible == 0)
                nowStockCode = this.quotePanel1.getSelectCode();
            else
                nowStockCode = this.ucQuoteEx1.StockNo;

            if (infoConfigFilePath == "")
            {
                System.Windows.Forms.MessageBox.Show("[" + nowStockCode + "]" + GlobalData.getStockName(nowStockCode) + "  暂无F10资讯信息", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // Fills GlobalData.captionFilePath from the config file; the lines below depend on
            // that field being set by this call.
            GlobalData.getCaptionAndContentInfo(infoConfigFilePath);
            string confresult = "";
            if (GlobalData.captionFilePath != "")
            {
                // The caption path is a template whose "%s" is replaced by the stock code, so a
                // template a/%s/b becomes a/600000/b for code 600000.
                confresult = GlobalData.captionFilePath.Replace("%s", nowStockCode);
            }

            if (confresult == "")
            {
                System.Windows.Forms.MessageBox.Show("[" + nowStockCode + "]" + GlobalData.getStockName(nowStockCode) + "  暂无F10资讯信息", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // The cache folder and file live under the process's current directory, for example
            // <cwd>\<infoSavePath>\600000.F10 for code 600000; yuanlai1 keeps this local path so
            // it can be restored if the download step returns empty.
            string filePath = System.IO.Directory.GetCurrentDirectory() + "\\" + GlobalData.infoSavePath + "\\";
            string yuanlai = System.IO.Directory.GetCurrentDirectory() + "\\" + GlobalData.infoSavePath + "\\" + nowStockCode + ".F10";
            string yuanlai1 = yuanlai;
            // The folder is created up front so later writes into the cache folder have a target
            // directory.
            if (!System.IO.Directory.Exists(filePath))
            {
                System.IO.Directory.CreateDirectory(filePath);
            }
            // With no local copy the file is requested with a zero CRC; a null, empty or "none"
            // result means no information, and the method stops before any UI state changes.
            if (!System.IO.File.Exists(yuanlai))
            {
                    if (confresult != "")
                    {
                        yuanlai = GlobalData.getInfoFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, confresult, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, 0);
                        if (yuanlai == null || yuanlai == "" || yuanlai == "none")
                        {
                            System.Windows.Forms.MessageBox.Show("[" + nowStockCode + "]" + GlobalData.getStockName(nowStockCode) + "  暂无F10资讯信息", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;
                        }                    
                    }
            }
            else
            {
                        if (confresult != "")
                        {
                            // When a local copy exists, its CRC is sent with the request; an empty
                            // reply falls back to the local file path, while "none" ends with the
                            // no-information message.
                            int crc = tradeBizUnity.getFileCRC(confresult);
                            yuanlai = GlobalData.getInfoFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, confresult, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, (uint)crc);
                            if (yuanlai == "")
                            {
                                yuanlai = yuanlai1;
                            }
                            else if (yuanlai == "none")
                            {
                                System.Windows.Forms.MessageBox.Show("[" + nowStockCode + "]" + GlobalData.getStockName(nowStockCode) + "  暂无F10资讯信息", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
            }

            // When the quote list is showing, the Enter key handler of quotePanel1 is invoked
            // directly before the form opens, as if the user had pressed Enter on the selected
            // row.
            if (GlobalData.TimeKLineQuoteVisible == 0)
            {
                quotePanel1_KeyDown(sender, new KeyEventArgs(Keys.Enter));
            }

            // Menu images are reset and the info button marked as active only after every early
            // return above, so a failed lookup leaves the menu untouched.
            dealRevertImage();
            ucMenu1.buttonFlag = 6;

            if (GlobalData.isFSDKMenu)
            {
                this.ucMenu1.btnZiXunCD.BackgroundImage = Properties.Resources.F104;
            }
            else
            {
                this.ucMenu1.btnZiXunCD.BackgroundImage = VersionUtility.GetPicture<Image>("F102.png");
                if (this.ucMenu1.btnZiXunCD.BackgroundImage == null) this.ucMenu1.btnZiXunCD.BackgroundImage = Properties.Resources.F102;
            }

            this.ucMenu1.setButtonImage("btnZiXunCD");

            // yuanlai now holds the file to read, either freshly returned or the cached local
            // path; its keys become the tab labels and the whole dictionary is handed to the form.
            Dictionary<string, string> dicFileContent = GlobalData.getInfoFileContentF20(yuanlai);

            informationForm infoFrom = new informationForm();
            infoFrom.nowStockCode = nowStockCode;
            // Each subscription below is removed before it is added, so repeated calls with the
            // same target and method never leave a handler attached twice.
            infoFrom.nextOrBeforeCodeChange -= new EventHandler(this.changeCodeInfo);
            infoFrom.nextOrBeforeCodeChange += new EventHandler(this.changeCodeInfo);

            // changeInfoSuc is how changeCodeInfo delivers new label lists to this form.
            changeInfoSuc -= new EventHandler(infoFrom.changeCodeInfoSuc);
            changeInfoSuc += new EventHandler(infoFrom.changeCodeInfoSuc);
            // Unsubscribing on close stops later code changes from calling into a form that has
            // already been closed.
            infoFrom.FormClosed += delegate { changeInfoSuc -= new EventHandler(infoFrom.changeCodeInfoSuc); };

            GlobalData.clearInfoEvent();

            // These GlobalData events let other parts of the application resize, move, close,
            // minimise, page or re-code the open info form.
            GlobalData.infoChangeSize -= new EventHandler(infoFrom.changeSize);
            GlobalData.infoChangeSize += new EventHandler(infoFrom.changeSize);
            GlobalData.infoChangeLocation -= new EventHandler(infoFrom.changeLocation);
            GlobalData.infoChangeLocation += new EventHandler(infoFrom.changeLocation);
            GlobalData.infoFromSuccess -= new EventHandler(infoFrom.closeForm);
            GlobalData.infoFromSuccess += new EventHandler(infoFrom.closeForm);
            GlobalData.infoFromMin -= new EventHandler(infoFrom.minForm);
            GlobalData.infoFromMin += new EventHandler(infoFrom.minForm);
            GlobalData.infoChangePage -= new KeyEventHandler(infoFrom.changePage_KeyDown);
            GlobalData.infoChangePage += new KeyEventHandler(infoFrom.changePage_KeyDown);
            GlobalData.infoChangeCode -= new EventHandler(infoFrom.changeCode);
            GlobalData.infoChangeCode += new EventHandler(infoFrom.changeCode);
            // Key presses in the info form are forwarded to this view, and its close request goes
            // to info_close, which restores the chart button.
            infoFrom.SendQuickKey -= new KeyEventHandler(this.view_KeyDown);
            infoFrom.SendQuickKey += new KeyEventHandler(this.view_KeyDown);
            infoFrom.SendQuickKeyClose -= new EventHandler(this.info_close);
            infoFrom.SendQuickKeyClose += new EventHandler(this.info_close);
            // Code selections typed in the info form are routed to ucQuoteEx1 for either the time
            // chart or the K-line chart.
            infoFrom.keyBoardSendCodeTime -= new EventHandler(this.ucQuoteEx1.keyBoradSelect_codeTime);
            infoFrom.keyBoardSendCodeTime += new EventHandler(this.ucQuoteEx1.keyBoradSelect_codeTime);
            infoFrom.keyBoardSendCodeKLine -= new EventHandler(this.ucQuoteEx1.keyBoradSelect_codeKLine);
            infoFrom.keyBoardSendCodeKLine += new EventHandler(this.ucQuoteEx1.keyBoradSelect_codeKLine);


            // The label list holds the code, the stock name and then one entry per content key.
            List<string> infoList = new List<string>();
            List<string> slist = new List<string>();
            infoList.Add(nowStockCode);
            infoList.Add(GlobalData.getStockName(nowStockCode));
            int szwz = 0;
            foreach (KeyValuePair<string, string> kv in dicFileContent)
            {
                infoList.Add(kv.Key);
                szwz++;
            }
            // The keys are padded with single spaces up to ten, so with 3 keys the list gets 7
            // spaces and holds 2 + 10 = 12 entries; with ten or more keys nothing is added.
            if (szwz < 10)
            {
                for (int i = szwz; i < 10; i++)
                {
                    infoList.Add(" ");
                }
            }

            infoFrom.lableList = infoList;
            infoFrom.dicInfoContent = dicFileContent;
            infoFrom.Size = new System.Drawing.Size(GlobalData.quoteWeight, GlobalData.quoteHeight);
            infoFrom.StartPosition = FormStartPosition.Manual;
            // The form is placed at the main form's saved location, offset by 1 pixel right and 89
            // down, and sized to the saved quote area.
            infoFrom.Location = new System.Drawing.Point(GlobalData.mainFormLocaX + 1, GlobalData.mainFormLocaY + 89);
            // The flag is set before Show so code reacting to the form opening already sees it as
            // shown.
            GlobalData.isShowInfoAlready = true;
            // The form is shown modeless with the time-line chart as its owner window.
            infoFrom.Show(this.ucQuoteEx1.timeLineChart);
            // An open tick-detail window is closed once the info form is showing; the return is
            // the last step in either case.
            if (GlobalData.isShowFenBi)
            {
                GlobalData.closeFenBiForm();
                return;
            }
        }

        /// <summary>
        /// Handler for infoFrom.nextOrBeforeCodeChange, where the sender carries the new stock code
        /// as a string; a null or non-string sender is ignored.
        /// </summary>
        private void changeCodeInfo(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (sender is string)
            {
                // invokeCount is reset for each new code before the file is fetched.
                GlobalData.invokeCount = 0;
                string nowCode = (string)sender;

                string confresult = "";
                // The caption template filled in by hsPictureBoxInfo_Click is reused, so this
                // method depends on that method having run first.
                if (GlobalData.captionFilePath != "")
                {
                    confresult = GlobalData.captionFilePath.Replace("%s", nowCode);
                }

                string yuanlai = System.IO.Directory.GetCurrentDirectory() + "\\" + GlobalData.infoSavePath + "\\";
                string yuanlai1 = System.IO.Directory.GetCurrentDirectory() + "\\" + GlobalData.infoSavePath + "\\" + nowCode + ".F10";
                string yuanlai2 = yuanlai1;
                if (!System.IO.Directory.Exists(yuanlai))
                {
                    System.IO.Directory.CreateDirectory(yuanlai);
                }
                // Same cache logic as the click handler: without a local file the download uses
                // CRC 0 and an empty reply shows the no-information message; with a local file its
                // CRC is sent and an empty reply falls back to the cached path.
                if (!System.IO.File.Exists(yuanlai1))
                {
                        if (confresult != "")
                        {
                            yuanlai1 = GlobalData.getInfoFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, confresult, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, 0);
                            if (yuanlai1 == "")
                            {
                                System.Windows.Forms.MessageBox.Show("[" + nowCode + "]" + quotePanel1.getNowCodeName(nowCode) + "  暂无F10资讯信息", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return;
                            }                                              
                        }
                }
                else
                {
                        if (confresult != "")
                        {
                            int crc = tradeBizUnity.getFileCRC(confresult);
                            yuanlai1 = GlobalData.getInfoFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, confresult, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH,(uint)crc);
                            if (yuanlai1 == "")
                            {
                                yuanlai1 = yuanlai2;
                            }
                        }
                }

                // This path reads the file with getInfoFileContent, while the click handler uses
                // getInfoFileContentF20; a null result ends the method without notifying the form.
                Dictionary<string, string> dicFileContent = GlobalData.getInfoFileContent(yuanlai1);
                if (dicFileContent == null) return;
                List<string> infoList = new List<string>();
                infoList.Add(nowCode);
                infoList.Add(GlobalData.getStockName(nowCode));
                int szwz = 0;
                // The labels are built exactly as in the click handler: code, name, keys, then
                // spaces up to ten keys.
                foreach (string key in dicFileContent.Keys)
                {
                    infoList.Add(key);
                    szwz++;
                }
                if (szwz < 10)
                {
                    for (int i = szwz; i < 10; i++)
                    {
                        infoList.Add(" ");
                    }
                }
                string send = "";
                for (int i = 0; i < infoList.Count; i++)
                {
                    send += infoList[i] + " ";
                }
                // The list itself is passed as the sender, so the subscribed form's
                // changeCodeInfoSuc receives the labels through its sender argument.
                changeInfoSuc(infoList, null);

            }

        }

        /// <summary>
        /// Delegates to the menu control so all menu buttons get their normal images before one is
        /// highlighted.
        /// </summary>
        private void dealRevertImage()
        {
            //隐藏行情页菜单后,还原图片.
            ucMenu1.dealRevertImage();
        }

        private void hsPictureBoxAbout_Click(object sender, EventArgs e)
        {
            // The help file is opened through the shell's file association only when it exists and
            // help display is enabled; otherwise the About dialog is shown modally.
            string chmPath = System.IO.Directory.GetCurrentDirectory() + "//help.chm";
            if (System.IO.File.Exists(chmPath) && GlobalData.isShowHelpDoc)
            {
                //help.chm 
                string filePath = chmPath;
                System.Diagnostics.Process.Start(filePath);
            }
            else
            {
                Form1 formAbout = new Form1();
                formAbout.ShowDialog();
            }

        }

        /// <summary>
        /// Resets all twelve trade buttons to black 9pt regular 宋体 text, then turns the given
        /// button white; passing null leaves every button black. Each call creates new Font
        /// objects.
        /// </summary>
        private void setTextCor(hsButton btn)
        {
            this.ucTrade1.btnBuy.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.btnBuy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.btnRevoke.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.btnRevoke.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.btnDeal.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.btnDeal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.btnFund.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.btnFund.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.btnSell.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.btnSell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.BtnLock.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.BtnLock.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.BtnAllOut.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.BtnAllOut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.BtnSystem.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.BtnSystem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.BtnAllFresh.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.BtnAllFresh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.btnNowDayOrder.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.btnNowDayOrder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.btnTopIn.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.btnTopIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.ucTrade1.btnTopOut.ForeColor = System.Drawing.Color.Black;
            this.ucTrade1.btnTopOut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);

            //字体颜色
            if (btn != null)
            {
                btn.ForeColor = System.Drawing.Color.White;
                btn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            }
        }

        //设置背景色
        private void setBackCor(DevExpress.XtraNavBar.NavBarItem navBarItem)
        {
            // A nav item without links cannot be selected, so the call is ignored; otherwise its
            // first link becomes the selected item.
            if (navBarItem.Links.Count < 1) return;
            this.navBarControl1.SelectedItem = navBarItem.Links[0];
        }

        #region 买入
        /// <summary>
        /// Opens the buy page: it records the previous left button, marks buy as current, and wires
        /// the buy and quotation panel callbacks to this view. Handlers are re-wired on every
        /// click, before the enabled check, so they stay attached even when the page is already
        /// open.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftBuy;
            setBackCor(this.btnLeftBuy);
            setxPanderPanel(navBarGroup2);
            setLeftTextColor(this.btnLeftBuy);
            this.btnLeftBuy.Appearance.ForeColor = System.Drawing.Color.White;
            setButtunImage(this.ucTrade1.btnBuy);
            setButtonTag(this.ucTrade1.btnBuy);
            setTextCor(this.ucTrade1.btnBuy);
            ucTrade1.AddControl("btnLeftBuy");

            // Every PanelBuy callback is removed and then added so repeated visits never stack
            // duplicate handlers.
            this.ucTrade1.PanelBuy.initSCOtherInfoBuy -= new InitSCOtherInfoBuyDelegate(initSCOtherInfoBuy);
            this.ucTrade1.PanelBuy.initSCOtherInfoBuy += new InitSCOtherInfoBuyDelegate(initSCOtherInfoBuy);
            
            this.ucTrade1.PanelBuy.dealBuyAndSellQuoteChange -= new DealBuyAndSellQuoteChangeDelegatge(dealBuyAndSellQuoteChange);
            this.ucTrade1.PanelBuy.dealBuyAndSellQuoteChange += new DealBuyAndSellQuoteChangeDelegatge(dealBuyAndSellQuoteChange);
            this.ucTrade1.PanelBuy.reInitCodeInfo -= new ReInitCodeInfoDelegate(reInitCodeInfo);
            this.ucTrade1.PanelBuy.reInitCodeInfo += new ReInitCodeInfoDelegate(reInitCodeInfo);
            this.ucTrade1.PanelBuy.useKeyBoard -= new UseKeyBoardDelegate(UseKeyBoard);
            this.ucTrade1.PanelBuy.useKeyBoard += new UseKeyBoardDelegate(UseKeyBoard);
            this.ucTrade1.PanelBuy.getStockText -= new GetStockTextDelegate(getStockText);
            this.ucTrade1.PanelBuy.getStockText += new GetStockTextDelegate(getStockText);
            this.ucTrade1.PanelBuy.getOtcexchType -= new GetOtcexchTypeDelegate(getOtcexchType);
            this.ucTrade1.PanelBuy.getOtcexchType += new GetOtcexchTypeDelegate(getOtcexchType);
            this.ucTrade1.PanelBuy.sstUserInfo -= new sstUserInfoDelegate(sstUserInfo);
            this.ucTrade1.PanelBuy.sstUserInfo += new sstUserInfoDelegate(sstUserInfo);
            this.ucTrade1.PanelBuy.doBuy -= new DoBuyDelegate(this.doBuy);
            this.ucTrade1.PanelBuy.doBuy += new DoBuyDelegate(this.doBuy);
            this.ucTrade1.PanelBuy.doBuyAccountQuery-= new DoBuyAccountQueryDelegate(this.doBuyAccountQuery);
            this.ucTrade1.PanelBuy.doBuyAccountQuery += new DoBuyAccountQueryDelegate(this.doBuyAccountQuery);



            // Clicks on the first bid amount and price labels in the quotation panel go to this
            // view's handlers.
            this.ucTrade1.PanelQuotation.LbBuy1A_ClickEventHandler -= new EventHandler(this.lbbuy1A_Click);
            this.ucTrade1.PanelQuotation.LbBuy1A_ClickEventHandler += new EventHandler(this.lbbuy1A_Click);
            this.ucTrade1.PanelQuotation.LbBuy1P_ClickEventHandler -= new EventHandler(this.lbbuy1P_Click);
            this.ucTrade1.PanelQuotation.LbBuy1P_ClickEventHandler += new EventHandler(this.lbbuy1P_Click);


            // A disabled buy button marks the buy page as already open, so the panel setup below
            // runs only when arriving from another page.
            if (this.ucTrade1.btnBuy.Enabled == false) return;

            // The button is disabled first so a second click returns at the check above instead of
            // building the panels again.
            this.ucTrade1.btnBuy.Enabled = false;
            this.addBuyPanel(null, false);
            this.addFenBiPanel(ucTrade1.BuyView.PnlSplitTransaction);

            this.ucTrade1.PanelBuy.clearBuyPanel();
            this.ucTrade1.PanelQuotation.clearBuyAndSellFive();

            // In quote-trade mode the stock code box is prefilled from the list selection or the
            // chart code, unless the buy code is locked; focus moves to the box either way.
            if (tradeSystemPara.isQuoteTrade)
            {
                string stockCodeDefault = "";
                if (GlobalData.TimeKLineQuoteVisible == 0)
                    stockCodeDefault = this.quotePanel1.getSelectCode();
                else
                    stockCodeDefault = this.ucQuoteEx1.StockNo;

                if (!GlobalData.isLockStockBuy)
                {
                    this.ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text = stockCodeDefault;
                }
                this.ucTrade1.PanelBuy.TextBoxStockCodeBuy.Focus();
            }
            this.ucTrade1.PanelBuy.BtnBuy.Enabled = true;

            //加载买入页面持仓的xml
            if (!this.buyPanelGrid)
            {
                //加载交易界面买入查询持仓
                string treeNo = "619008";
                string gridName = "dgvHoldAmount";
                MyGrid grid = this.xmlLayoutInfo.findGroupByName(treeNo).findGridByName(gridName);
                int resultTemp = CommonFunction.addLayoutToView(this.ucTrade1.BuyView.dgvHoldView, grid);
                if (resultTemp != 0)
                {
                    this.buyPanelGrid = true;
                }
            }

            // The holdings query is sent before waiting for its return, so the order of these two
            // calls matters.
            HoldQuery();
            waitIsBuyHoldReturn();
        }
        #endregion

        #region 打新股
        /// <summary>
        /// Shows the subscription fund history page; the null arguments clear image, tag and text
        /// highlighting from all trade buttons before the history control loads.
        /// </summary>
        private void shenGouFundHistoryEnter()
        {
            setBackCor(this.btnLeftShengGouFundHistory);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            this.ucTrade1.UcPurchaseFundHistory1.purcharseHistoryFundEnter();
        }

        #endregion

        /// <summary>
        /// Shows the subscription fund page, applies its grid layout, adds the cancel button column
        /// and then runs the query. The layout and column steps run on every call, not only once.
        /// </summary>
        private void shenGouFundEnter()
        {
            setBackCor(this.btnLeftShengGouFund);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            string treeNo = "619031";
            string gridName = "dgvShenGouFund";
            MyGrid grid = this.xmlLayoutInfo.findGroupByName(treeNo).findGridByName(gridName);
            CommonFunction.addLayoutToView(this.ucTrade1.UcPurchaseFund1.DgvShenGouFundView, grid);

            ////为撤单列添加按钮
            this.addBtnColumnShenGou(ucTrade1.UcPurchaseFund1.DgvShenGouFundView);
            //查询打新股
            this.shenGouQueryPanelGrid = true;
            ShenGouFundQuery();
        }

        //为打新股查询撤单列添加按钮
        private void addBtnColumnShenGou(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            DevExpress.XtraGrid.Columns.GridColumn gridCol = new DevExpress.XtraGrid.Columns.GridColumn();
            gridCol.FieldName = "撤单";
            gridCol.ColumnEdit = ucTrade1.UcPurchaseFund1.RepositoryItemButtonEdt6;
            gridCol.AppearanceHeader.Options.UseTextOptions = true;
            gridCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridCol.Width = 57;
            gridCol.OptionsColumn.AllowEdit = true;
            gridCol.Visible = true;
            gridView.Columns.Add(gridCol);
        }

        #region 申购
        /// <summary>
        /// Opens a subscription page: flag "SG" selects the btnLeftShengGou item, and any other
        /// value selects the btnLeftCGSShengGou item. The rest of the setup is shared by both.
        /// </summary>
        private void shenGouEnter(String flag)
        {

            lastLeftButtonId = GlobalData.curItemID.ToString();
            if (flag == "SG")
            {
                GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftShengGou;
                setLeftTextColor(this.btnLeftShengGou);
                this.btnLeftShengGou.Appearance.ForeColor = System.Drawing.Color.White;
                setBackCor(this.btnLeftShengGou);
            }
            else
            {
                GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou;
                setLeftTextColor(this.btnLeftCGSShengGou);
                this.btnLeftCGSShengGou.Appearance.ForeColor = System.Drawing.Color.White;
                setBackCor(this.btnLeftCGSShengGou);
            }

            // Null clears highlighting from all trade buttons, since no top button matches this
            // page.
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            // The same control name is passed for both flag values.
            ucTrade1.AddControl("btnLeftShengGou");

            // The grid view callback is removed and re-added so repeated entries keep a single
            // handler.
            this.ucTrade1.UcPurchase1.dgvShenGouViewProce -= new dgvShenGouViewProceDelegate(this.dgvShenGouViewProceDelegate);
            this.ucTrade1.UcPurchase1.dgvShenGouViewProce += new dgvShenGouViewProceDelegate(this.dgvShenGouViewProceDelegate);
            //购买按钮
            addBuyPanel(null, true);
            this.ucTrade1.PanelBuy.clearShenGouPanel();
            this.ucTrade1.PanelQuotation.clearBuyAndSellFive();
            this.ucTrade1.PanelBuy.BtnBuy.Enabled = true;

            //加载申购界面的xml文件
            {
                string treeNo = "619039";
                string gridName = "dgvShenGou";
                MyGrid grid = this.xmlLayoutInfo.findGroupByName(treeNo).findGridByName(gridName);
                int resultTemp = CommonFunction.addLayoutToView(this.ucTrade1.UcPurchase1.DgvShenGouView, grid);

                this.shenGouPanelGrid = true;
            }

            // The query runs for the current trade date before focus moves to the subscription
            // code box.
            ShenGouQuery(GlobalData.TradeDate);
            this.ucTrade1.PanelBuy.CmbPurchaseCode.Focus();
        }
        #endregion
    }
    #pragma warning restore 1591
}
