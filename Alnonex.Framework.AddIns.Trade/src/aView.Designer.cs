using System;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;
using AddIns_Global_View;
namespace Alnonex.Framework.AddIns
{
    partial class aView
    {
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region initDevGridView
        /// <summary>
        /// 绘制DevExpress print grid方法
        /// </summary>
        /// <param name="gridView"></param>
        private void initDevGridView(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            //若已添加不再添加
            if (gridView == null) {
                return;
            }
            else if (gridView.Columns.Count > 1) {
                return;
            }
            
            DevExpress.XtraGrid.Columns.GridColumn colIDPaging = new DevExpress.XtraGrid.Columns.GridColumn();
            colIDPaging.Name = "Count";
            colIDPaging.Caption = "序号";
            colIDPaging.FieldName = "Count";
            colIDPaging.OptionsColumn.AllowEdit = false;
            colIDPaging.Visible = true;
            colIDPaging.Width = 100;
            colIDPaging.AppearanceCell.Options.UseTextOptions = true;
            colIDPaging.AppearanceHeader.Options.UseTextOptions = true;
            colIDPaging.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIDPaging.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView.Columns.Add(colIDPaging);

            DevExpress.XtraGrid.Columns.GridColumn colStockIDPaging = new DevExpress.XtraGrid.Columns.GridColumn();
            colStockIDPaging.Name = "StockID";
            colStockIDPaging.Caption = "藏品代码";
            colStockIDPaging.FieldName = "StockID";
            colStockIDPaging.OptionsColumn.AllowEdit = false;
            colStockIDPaging.Visible = true;
            colStockIDPaging.Width = 100;
            colStockIDPaging.AppearanceCell.Options.UseTextOptions = true;
            colStockIDPaging.AppearanceHeader.Options.UseTextOptions = true;
            colStockIDPaging.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colStockIDPaging.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView.Columns.Add(colStockIDPaging);


            DevExpress.XtraGrid.Columns.GridColumn colStockNamePaging = new DevExpress.XtraGrid.Columns.GridColumn();
            colStockNamePaging.Name = "StockName";
            colStockNamePaging.Caption = "藏品名称";
            colStockNamePaging.FieldName = "StockName";
            colStockNamePaging.OptionsColumn.AllowEdit = false;
            colStockNamePaging.Visible = true;
            colStockNamePaging.Width = 100;
            colStockNamePaging.AppearanceCell.Options.UseTextOptions = true;
            colStockNamePaging.AppearanceHeader.Options.UseTextOptions = true;
            colStockNamePaging.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colStockNamePaging.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView.Columns.Add(colStockNamePaging);


            DevExpress.XtraGrid.Columns.GridColumn colDevAmountPaging = new DevExpress.XtraGrid.Columns.GridColumn();
            colDevAmountPaging.Name = "DevAmount";
            colDevAmountPaging.Caption = "提货数量";
            colDevAmountPaging.FieldName = "DevAmount";
            colDevAmountPaging.OptionsColumn.AllowEdit = false;
            colDevAmountPaging.Visible = true;
            colDevAmountPaging.Width = 100;
            colDevAmountPaging.AppearanceCell.Options.UseTextOptions = true;
            colDevAmountPaging.AppearanceHeader.Options.UseTextOptions = true;
            colDevAmountPaging.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colDevAmountPaging.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView.Columns.Add(colDevAmountPaging);


        }
        #endregion

        private void btnLeftTouPiaoBiaoJue_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftTouPiaoBiaoJue;
            setLeftTextColor(btnLeftTouPiaoBiaoJue);
            btnLeftTouPiaoBiaoJue.Appearance.ForeColor = System.Drawing.Color.White;
            setBackCor(btnLeftTouPiaoBiaoJue);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.AddControl("btnLeftTouPiaoBiaoJue");
            ucTrade1.UcVote1.codeVote -= new codeVoteDelegate(codeVote);
            ucTrade1.UcVote1.codeVote += new codeVoteDelegate(codeVote);
            ucTrade1.UcVote1.btnCodeDelitingQueryEventHandler -= new EventHandler(btnCodeDelitingQuery_Click);
            ucTrade1.UcVote1.btnCodeDelitingQueryEventHandler += new EventHandler(btnCodeDelitingQuery_Click);
            ucTrade1.UcVote1.HsLabelTBCode.Clear();
            //编辑投票表决的Grid，只编辑一次
            if (VotePanelGrid == false)
            {
                string groupName = "619515";
                string gridName = "dgvTouPiaoBiaoJue";

                MyGrid mygrid = xmlLayoutInfo.findGroupByName(groupName).findGridByName(gridName);
                CommonFunction.addLayoutToView(ucTrade1.UcVote1.DgvTouPiaoBiaoJueView, mygrid);
                ucTrade1.UcVote1.addBtnColumnVoteOprTY(ucTrade1.UcVote1.DgvTouPiaoBiaoJueView);
            }
            VotePanelGrid = true;
            //投票标的页面没有证券代码输入框，所以直接查询投票标的请求
            btnCodeDelitingQuery_Click(null, null);
        }

        private void btnLeftTouPiaoBiaoQuery_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftTouPiaoBiaoQuery;
            setLeftTextColor(btnLeftTouPiaoBiaoQuery);
            btnLeftTouPiaoBiaoQuery.Appearance.ForeColor = System.Drawing.Color.White;
            setBackCor(btnLeftTouPiaoBiaoQuery);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.AddControl("btnLeftTouPiaoBiaoQuery");
            ucTrade1.UcVoteQuery1.codeVoteCancle -= new codeVoteCancleDelegate(codeVoteCancle);
            ucTrade1.UcVoteQuery1.codeVoteCancle += new codeVoteCancleDelegate(codeVoteCancle);
            ucTrade1.UcVoteQuery1.DelistingResultQuery -= new DelistingResultQueryDelegate(DelistingResultQuery);
            ucTrade1.UcVoteQuery1.DelistingResultQuery += new DelistingResultQueryDelegate(DelistingResultQuery);
            ucTrade1.UcVoteQuery1.clearVoteCanclePanel();
            ucTrade1.UcVoteQuery1.DtpVoteStartDate.Value = DateTime.Now.AddDays(-7);
            ucTrade1.UcVoteQuery1.DtpVoteEndDate.Value = DateTime.Now;
            //编辑投票查询Grid
            if (VoteCanclePanelGrid == false)
            {
                string groupName = "619516";
                string gridName = "dgvTouPiaoBiaoQuery";
                MyGrid mygrid = xmlLayoutInfo.findGroupByName(groupName).findGridByName(gridName);
                CommonFunction.addLayoutToView(ucTrade1.UcVoteQuery1.DgvTouPiaoBiaoQueryView, mygrid);
                ucTrade1.UcVoteQuery1.addBtnColumnVoteOprCancle(ucTrade1.UcVoteQuery1.DgvTouPiaoBiaoQueryView);
            }
            VoteCanclePanelGrid = true;
            //投票取消页面的时间控件非空，所以进入查询标的页面执行查询标的方法
            ucTrade1.UcVoteQuery1.btnVoteQuery_Click(null, null);
        }

        /// <summary>
        /// 投票标的重新查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCodeDelitingQuery_Click(object sender, EventArgs e)
        {
            string voteCode = ucTrade1.UcVote1.HsLabelTBCode.Value;
            CodeDelistingQuery(voteCode);
        }

        /// <summary>
        /// 使用键盘
        /// </summary>
        /// <param name="stockCode"></param>
        private void UseKeyBoard(string stockCode, System.Drawing.Point p)
        {
            KeyBoardForm keyBoard = new KeyBoardForm(stockCode);
            keyBoard.keyBoardSendCode -= new EventHandler(keyBoradSelect_TextChanged);
            keyBoard.keyBoardSendCode += new EventHandler(keyBoradSelect_TextChanged);
            if (GlobalData.TimeKLineQuoteVisible == 0)
            {
                keyBoard.keyBoardSendCodeToBJP -= new EventHandler(keyBoradSelect_codeBJP);
                keyBoard.keyBoardSendCodeToBJP += new EventHandler(keyBoradSelect_codeBJP);
            }
            else if (GlobalData.TimeKLineQuoteVisible == 1)
            {
                keyBoard.keyBoardSendCodeToBJP -= new EventHandler(ucQuoteEx1.keyBoradSelect_codeTime);
                keyBoard.keyBoardSendCodeToBJP += new EventHandler(ucQuoteEx1.keyBoradSelect_codeTime);
            }
            else if (GlobalData.TimeKLineQuoteVisible == 2)
            {
                keyBoard.keyBoardSendCodeToBJP -= new EventHandler(ucQuoteEx1.keyBoradSelect_codeKLine);
                keyBoard.keyBoardSendCodeToBJP += new EventHandler(ucQuoteEx1.keyBoradSelect_codeKLine);
            }
            keyBoard.StartPosition = FormStartPosition.Manual;
            keyBoard.Size = new System.Drawing.Size(140, 197);

            System.Drawing.Point p1 = p;
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
            {
                p1 = new System.Drawing.Point(ucTrade1.TextBoxStockCodeBuy.Location.X + keyBoard.Size.Width + 5 + GlobalData.mainFormLocaX,
                    ucTrade1.TextBoxStockCodeBuy.Location.Y + hsSplitContainer2.SplitterDistance + keyBoard.Size.Height / 2 + GlobalData.mainFormLocaY + 30);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
            {
                p1 = new System.Drawing.Point(ucTrade1.UcPreBuy1.PreBuy.Location.X + keyBoard.Size.Width + 5 + GlobalData.mainFormLocaX,
                    ucTrade1.UcPreBuy1.PreBuy.Location.Y + hsSplitContainer2.SplitterDistance + keyBoard.Size.Height / 2 + GlobalData.mainFormLocaY + 30);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                if (buyOrSellFocus.Equals("sell"))
                {
                    p1 = new System.Drawing.Point(ucTrade1.PanelBuy.Width + ucTrade1.UcBuyAndSell1.BuyAndSellQuotationPanel.Width + ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Location.X + keyBoard.Size.Width + 5 + GlobalData.mainFormLocaX,
                         ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Location.Y + hsSplitContainer2.SplitterDistance + keyBoard.Size.Height / 2 + GlobalData.mainFormLocaY + 30);
                }
                else if (buyOrSellFocus.Equals("buy"))
                {
                    p1 = new System.Drawing.Point(ucTrade1.PanelBuy.TextBoxStockCodeBuy.Location.X + keyBoard.Size.Width + 5 + GlobalData.mainFormLocaX,
                         ucTrade1.PanelBuy.TextBoxStockCodeBuy.Location.Y + hsSplitContainer2.SplitterDistance + keyBoard.Size.Height / 2 + GlobalData.mainFormLocaY + 30);
                }
            }
            //curItemID为1时，使用键盘精灵为在卖出文本框上
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
            {
                p1 = new System.Drawing.Point(ucTrade1.UcSellView1.PanelSell.Txt2.Location.X + keyBoard.Size.Width + 5 + GlobalData.mainFormLocaX,
                    ucTrade1.UcSellView1.PanelSell.Txt2.Location.Y + hsSplitContainer2.SplitterDistance + keyBoard.Size.Height / 2 + GlobalData.mainFormLocaY + 30);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
            {
                p1 = new System.Drawing.Point(ucTrade1.UcPreSell1.PreSell.Txt2.Location.X + keyBoard.Size.Width + 5 + GlobalData.mainFormLocaX,
                    ucTrade1.UcPreSell1.PreSell.Txt2.Location.Y + hsSplitContainer2.SplitterDistance + keyBoard.Size.Height / 2 + GlobalData.mainFormLocaY + 30);
            }
            keyBoard.Location = p1;
            keyBoard.Show();
        }

        /// <summary>
        /// 银证转账Tip
        /// </summary>
        private void BankTip()
        {
            BankToExTip bankTip = new BankToExTip();
            bankTip.StartPosition = FormStartPosition.Manual;
            bankTip.Location = new System.Drawing.Point(Convert.ToInt32((this.Width - bankTip.Size.Width) / 2), Convert.ToInt32((this.Height - bankTip.Size.Height) / 2));
            bankTip.ShowDialog();
        }

        /// <summary>
        /// 购买逻辑方法
        /// </summary>
        /// <param name="code">藏品代码</param>
        /// <param name="lblText">藏品名称</param>
        /// <param name="otcexchType">otc交易类型</param>
        private void doBuy(string code, string lblText, string otcexchType)
        {
            try
            {
                buyOprQuery(code, otcexchType);
                waitIsBuyReturn();

                if (tradeSystemPara.isAddSelfCheck)
                {
                    insertZX(getStockText(), lblText);
                }
            }
            catch (Exception ex)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }

        /// <summary>
        /// 接收匹配信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TradeInfo(object sender, EventArgs e)
        {
            if (sender != null && sender is string)
            {
                string msg = sender as string;
                string[] msgArray = msg.Split(new char[] { ',' });
                if (msgArray.Length >= 3)
                {
                    string stockCode = Convert.ToString(msgArray[0]);
                    decimal price = Convert.ToDecimal(msgArray[1]);
                    string matchDate = msgArray[2];
                    string rtnInfo = getPiPeiInfo(stockCode, price, matchDate);
                    rtnInfo = rtnInfo + "," + this.Width + "," + this.Height;
                    if (rtnInfo != "" && rtnInfo.Contains(","))
                    {
                        if (matchInfoSuc != null)
                        {
                            matchInfoSuc(rtnInfo, null);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 接收匹配信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TradeInfoSell(object sender, EventArgs e)
        {
            if (sender != null && sender is string)
            {
                string msg = sender as string;
                string[] msgArray = msg.Split(new char[] { ',' });
                if (msgArray.Length >= 3)
                {
                    string stockCode = Convert.ToString(msgArray[0]);
                    decimal price = Convert.ToDecimal(msgArray[1]);
                    string matchDate = msgArray[2];
                    string rtnInfo = getPiPeiInfo(stockCode, price, matchDate);
                    rtnInfo = rtnInfo + "," + this.Width + "," + this.Height;
                    if (rtnInfo != "" && rtnInfo.Contains(","))
                    {
                        if (matchInfoSellSuc != null)
                        {
                            matchInfoSellSuc(rtnInfo, null);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 买入资金余额查询逻辑
        /// </summary>
        /// <param name="nupBuyPrice">价格</param>
        private void doBuyAccountQuery(Alnonex.Framework.HSControls.hsNumericUpDown nupBuyPrice)
        {
            try
            {
                string buyStockCode = getStockText();
                string markeType = "0B0";
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnOneKeyBuyAndSell)//一键买卖买入
                {
                    markeType = "7B0";
                }
                buyAccountQuery(buyStockCode, markeType, nupBuyPrice.Value);
            }
            catch (Exception ex)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }

        /// <summary>
        /// 银行账户余额查询逻辑
        /// </summary>
        /// <param name="pwd">取款密码</param>
        /// <param name="bankNO">银行代码</param>
        private void getBankBalance(string pwd, string bankNO, string currency)
        {
            try
            {
                getBankMoney(pwd, bankNO, currency);
                ucTrade1.UcBankMoney1.clearBankMoneyPanel1();
            }
            catch (Exception ex)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }

                ucTrade1.UcBankMoney1.clearBankMoneyPanel1();
            }

        }
        /// <summary>
        /// Paymentin操作
        /// </summary>

        private void PaymentInOperateBTOE(string MsgInfo, string bankNo, string bankAccount, string inAmountHK)
        {
            try
            {
                if (MessageUtility.ShowTipsYesNo(MsgInfo) == DialogResult.Yes)
                {
                    //预处理
                    PaymentInOperate(bankNo, bankAccount, Convert.ToDecimal(inAmountHK), "01");
                }
            }

            catch (Exception ex)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }

            }

        }

        /// <summary>
        /// 用户添加确认提货
        /// </summary>
        private void ucDeliveryApply(string txtbox1, string txtbox3, string otcCode, decimal occurAmount, string pickingType, string pickingAddress, decimal pickingDate, string phone_code, string picking_name, decimal time)
        {
            try
            {
            }
            catch (Exception ex)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }

        /// <summary>
        /// 卖出方法
        /// </summary>
        private void doInvestorSell(string code, string name, decimal amount, decimal price)
        {
            try
            {
                if (GlobalData.isQuickTradeSell == false)
                {
                    string msg = "买卖方向：卖出" + "\n" +
                                 string.Format("{0}代码：", GlobalData.productName) + this.getStockText() + "\n" +
                                 string.Format("{0}名称：", GlobalData.productName) + name + "\n" +
                                 "委托价格：" + nudInvestorSellPrice.Value + "(" + GlobalData.priceUnit + ")" + "\n" +
                                 "委托数量：" + nudInvestorSellAmount.Value + "\n";
                    msg += "\n\n确定要发出委托吗？";
                    if (MessageUtility.ShowTipsYesNo(msg) == DialogResult.Yes)
                    {
                        //卖出预处理查询
                        string otcExchType = getOtcexchType(getStockText());
                        if (otcExchType == "")
                        {
                            sstUserInfo(string.Format("该{0}权益市场查询失败！", GlobalData.productName));
                            btnInvestorSell.Enabled = true;
                            return;
                        }
                        SellInvestorOprQuery(code, amount, price, otcExchType);
                        //投资者卖出请求
                        waitIsQuickSellReturn();
                    }
                }
                else
                {
                    //卖出预处理查询
                    string otcExchType = getOtcexchType(getStockText());
                    if (otcExchType == "")
                    {
                        sstUserInfo(string.Format("该{0}权益市场查询失败！", GlobalData.productName));
                        btnInvestorSell.Enabled = true;
                        return;
                    }
                    SellInvestorOprQuery(code, amount, price, otcExchType);
                    //投资者卖出请求
                    waitIsQuickSellReturn();
                }

                //在这里隐藏页面为了确保快速卖出恶意点击的情况只触发一次卖出
                if (closeFormSuccess != null)
                {
                    closeFormSuccess(null, null);
                }
            }
            catch (Exception ex)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }

        /// <summary>
        /// 买入方法
        /// </summary>
        private void doInvestorBuy(string code, decimal amount, decimal price)
        {
            try
            {
                if (isQuickTradeBuy == false)
                {
                    string msg = "买卖方向：买入" + "\n" +
                                 string.Format("{0}代码：", GlobalData.productName) + this.getStockText() + "\n" +
                                 string.Format("{0}名称：", GlobalData.productName) + lbInvestorBuyName.Text + "\n" +
                                 "委托价格：" + nudInvestorBuyPrice.Value + "(" + GlobalData.priceUnit + ")" + "\n" +
                                 "委托数量：" + nudInvestorBuyAmount.Value + "\n";
                    msg += "\n\n确定要发出委托吗？";
                    if (MessageUtility.ShowTipsYesNo(msg) == DialogResult.Yes)
                    {
                        //购买预处理查询
                        string otcExchType = getOtcexchType(this.getStockText());
                        if (otcExchType == "")
                        {
                            sstUserInfo(string.Format("该{0}权益市场查询失败！", GlobalData.productName));
                            btnInvestorBuy.Enabled = true;
                            return;
                        }
                        buyInvestorQuery(code, amount, price, otcExchType);
                        //投资者购买请求
                        waitIsQuickBuyReturn();
                    }
                }
                else
                {
                    //购买预处理查询
                    string otcExchType = getOtcexchType(this.getStockText());
                    if (otcExchType == "")
                    {
                        sstUserInfo(string.Format("该{0}权益市场查询失败！", GlobalData.productName));
                        btnInvestorBuy.Enabled = true;
                        return;
                    }
                    buyInvestorQuery(code, amount, price, otcExchType);
                    //投资者购买请求
                    waitIsQuickBuyReturn();
                }

                //在这里隐藏页面为了确保快速买入恶意点击的情况只触发一次买入
                if (closeFormSuccess != null)
                {
                    closeFormSuccess(null, null);
                }
            }
            catch (Exception ex)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }

        /// <summary>
        /// 使用键盘
        /// </summary>
        /// <param name="buyCode"></param>
        private void useKeyBoardInvestor(string buyCode)
        {
            KeyBoardForm keyBoard = new KeyBoardForm(buyCode);
            keyBoard.keyBoardSendCode -= new EventHandler(ucTrade1.UcInvestorBuy1.keyBoradSelect_TextChanged1);
            keyBoard.keyBoardSendCode += new EventHandler(ucTrade1.UcInvestorBuy1.keyBoradSelect_TextChanged1);
            if (GlobalData.TimeKLineQuoteVisible == 0)
            {
                keyBoard.keyBoardSendCodeToBJP -= new EventHandler(keyBoradSelect_codeBJP);
                keyBoard.keyBoardSendCodeToBJP += new EventHandler(keyBoradSelect_codeBJP);
            }
            else if (GlobalData.TimeKLineQuoteVisible == 1)
            {
                keyBoard.keyBoardSendCodeToBJP -= new EventHandler(ucQuoteEx1.keyBoradSelect_codeTime);
                keyBoard.keyBoardSendCodeToBJP += new EventHandler(ucQuoteEx1.keyBoradSelect_codeTime);
            }
            else if (GlobalData.TimeKLineQuoteVisible == 2)
            {
                keyBoard.keyBoardSendCodeToBJP -= new EventHandler(ucQuoteEx1.keyBoradSelect_codeKLine);
                keyBoard.keyBoardSendCodeToBJP += new EventHandler(ucQuoteEx1.keyBoradSelect_codeKLine);
            }

            keyBoard.StartPosition = FormStartPosition.Manual;
            keyBoard.Size = new System.Drawing.Size(140, 197);
            System.Drawing.Point p = new System.Drawing.Point(Convert.ToInt32((this.Width - 231) / 2 + 73), System.Convert.ToInt32((this.Height - 249) / 2) + 30);
            keyBoard.Location = p;
            keyBoard.Show();
        }

        /// <summary>
        /// 委托查询历史
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="span"></param>
        private void orderQueryHistory(decimal startDate, decimal endDate, ref TimeSpan span)
        {
            if (toolStripLabel10.Text.Equals("交易  "))
            {
                if (span.Days > GlobalData.historyFunctionQueryDays)
                {
                    GlobalData.showTip("开市时，时间差不能超过" + GlobalData.historyFunctionQueryDays + "天，请重新输入！");
                    return;
                }
            }

            if (GlobalData.isInitHisTory == 1)
            {
                GlobalData.isInitHisTory = 2;
                System.Threading.Thread.Sleep(110);
            }

            GlobalData.isInitHisTory = 0;
            LoadingWaitingUtility.Show(ucTrade1.UcOrderHistory1.PanelHistoryOrder, (LoadingWaitingTaskInfo<object> o) =>
            {
                OrderHistoryQuery(startDate, endDate);
                historyOrderEvent.Reset();
                historyOrderEvent.WaitOne(3000);
                o.DisplayMessage = "正在加载历史委托记录，请等待...";
            }, null, "正在加载历史委托记录，请等待...", true, false, null);
            GlobalData.isInitHisTory = 1;
        }

        /// <summary>
        /// 只显示菜单3的菜单按钮
        /// </summary>
        /// <param name="gather"></param>
        /// <param name="loc"></param>
        private void showMenuStrip3(Alnonex.Framework.HSControls.hsButton gather, System.Drawing.Point loc)
        {
            this.hsContextMenuStrip3.Show(gather, loc);
        }
        /// <summary>
        /// 卖出方法
        /// </summary>
        /// <param name="code"></param>
        /// <param name="amount"></param>
        /// <param name="price"></param>
        /// <param name="lblText"></param>
        private void doSell(string code, decimal amount, decimal price, string lblText)
        {
            try
            {
                //卖出预处理查询
                string otcExchType = getOtcexchType(this.getStockText());
                if (otcExchType == "")
                {
                    sstUserInfo(string.Format("该{0}权益市场查询失败！", GlobalData.productName));
                    ucTrade1.PanelSell.BtnSell.Enabled = true;
                    return;
                }
                SellOprQuery(code, amount, price, otcExchType);
                waitIsSellReturn();

                if (tradeSystemPara.isAddSelfCheck)
                {
                    insertZX(this.getStockText(), lblText);
                }
            }
            catch
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }

        /// <summary>
        /// 成交查询历史
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="span"></param>
        private void doDealQueryHistory(decimal startDate, decimal endDate, ref TimeSpan span)
        {
            if (toolStripLabel10.Text.Equals("交易  "))
            {
                if (span.Days > GlobalData.historyFunctionQueryDays)
                {
                    showTip("开市时，时间差不能超过" + GlobalData.historyFunctionQueryDays + "天，请重新输入！");
                    return;
                }
            }

            if (GlobalData.isInitHisToryDeal == 1)
            {
                GlobalData.isInitHisToryDeal = 2;
                System.Threading.Thread.Sleep(110);
            }

            GlobalData.isInitHisToryDeal = 0;
            LoadingWaitingUtility.Show(ucTrade1.UcTransactionHistory1.PanelHistoryDeal, (LoadingWaitingTaskInfo<object> o) =>
            {
                DealHistoryQuery(startDate, endDate);
                historyDealEvent.Reset();
                historyDealEvent.WaitOne(3000);
                o.DisplayMessage = "正在加载历史成交记录，请等待...";
            }, null, "正在加载历史成交记录，请等待...", true, false, null);
            GlobalData.isInitHisToryDeal = 1;
        }

        /// <summary>
        /// 根据卖方查询提货地址
        /// </summary>
        /// <param name="lbltxtbox1"></param>
        private void getAddressInfo(string lbltxtbox1)
        {
            sellAccountQuery(lbltxtbox1);
            if (GlobalData.cresOrJres.Equals("jres"))
            {
                JcpAddressInfoQuery(lbltxtbox1);
            }
        }
    }
}
