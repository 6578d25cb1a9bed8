/*
 * Shows a context help dialog and sets up the deposit, withdrawal, transfer and fee-collection
 * screens of the trading view. The help handler picks its text from GlobalData.curItemID, and only
 * falls back to checking which investor panel is visible when no ID matches. The left-side deposit
 * and withdrawal buttons hand off to the top-button handlers. Each screen setup follows the same
 * order: restyle the buttons, prepare the ucTrade1 child control, fill the currency list and bank
 * balances, apply a saved grid layout from xmlLayoutInfo, then call PaymentQuery. State is shared
 * through GlobalData static fields and the InPanelGrid/OutPanelGrid flags.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Alnonex.Framework;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.Entity;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.Quote;

using DevExpress.XtraEditors;



using System.Drawing.Drawing2D;
using System.Drawing.Text;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

//申购的命名空间，如果转换成委托界面，删除代码另存时需要注意 20111025

using DevExpress.XtraNavBar;
using AddIns_Global_View;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {

        #region 界面事件

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // When this panel is collapsed the handler ends here and no dialog is created.
            if (hsSplitContainer2.Panel2Collapsed)  //此处为hsSplitContainer2.Panel2Collapsed--上部分右边列表为空的信息
            {
                return;
            }
            // The help text is shown in the rich text box, so the web browser control is hidden.
            HelpForm helpForm = new HelpForm();
            helpForm.hsWebBrowser1.Visible = false;
            helpForm.richTextBox1.Visible = true;
            helpForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // The offset uses only this view's size, with integer division: a 1000x700 view and a
            // 400x300 form give (300, 200).
            helpForm.Location = new Point(Convert.ToInt32(((this.Width) - (helpForm.Size.Width)) / 2), Convert.ToInt32(((this.Height) - (helpForm.Size.Height)) / 2));
            // This default text stays only when neither an item ID nor a visible investor panel
            // matches below.
            helpForm.helpStr = "请上百度了解";

            // The branches are tested in order and the first match sets the text, so an ID reaches
            // only one message.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftProductInfo)				//委托测试
            {
                helpForm.helpStr = "  " + string.Format("{0}信息界面，双击一条记录或者点击记录后面的预约会弹出预约托管请求界面", GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftAppointmentHosting) 	//定制信息查询
            {
                helpForm.helpStr = "  " + string.Format("预约托管信息查询界面，可以选中一条或多条进行撤销预约", GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)		//投资者-普通委托-买
            {
                // buyAmountText is joined into the format string before formatting, and
                // productName fills {0}.
                helpForm.helpStr = "  " + string.Format("普通委托买界面，用户输入{0}代码以及买入价格，然后根据最小买入单位输入" + GlobalData.buyAmountText + "(" + GlobalData.buyAmountText + "为最小单位的整数倍)，然后点击下单即可!", GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)       //投资者-普通委托-卖
            {
                // Both {0} and {1} receive productName.
                helpForm.helpStr = "  " + string.Format("普通委托卖界面，用户输入{0}代码以及卖出价格，然后根据现有持仓输入卖出数量(卖出数量应小于用户该{1}的现有持仓)，然后点击下单即可!", GlobalData.productName, GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)		//双向委托
            {
                helpForm.helpStr = "  " + string.Format("双向委托界面，用户可以在该界面进行买卖的委托");

            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)         //预埋单买
            {
                helpForm.helpStr = "  " + string.Format("预埋单买界面，用户输入{0}代码以及买入价格，然后根据最小买入单位输入买入数量(买入数量为最小单位的整数倍)，然后点击下单即可!", GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)        //预埋单卖
            {
                helpForm.helpStr = "  " + string.Format("预埋单卖界面，用户输入{0}代码以及卖出价格，然后根据现有持仓输入卖出数量(卖出数量应小于用户该{1}的现有持仓)，然后点击下单即可!", GlobalData.productName, GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)       //产品申购委托
            {
                helpForm.helpStr = "  " + string.Format("申购委托界面，选择一个{0}代码或者双击右边表格一条记录，输入买入价格买入价格，然后根据最小买入单位输入买入数量(买入数量为最小单位的整数倍)，然后点击下单即可!", GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.SubscribeQueryDetails)// 申购记录查询
            {
                helpForm.helpStr = "  " + string.Format("申购记录查询界面，查询到所有该用户的申购记录!", GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.SubscribeQueryHisDetails)// 申购归档查询
            {
                helpForm.helpStr = "  " + string.Format("申购归档查询界面，查询到所有该用户成功申购的历史记录!", GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftPeiHao)// 配号记录查询
            {
                helpForm.helpStr = "  " + string.Format("配号记录查询界面，查询该用户的配号信息!", GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftZhongQian)// 中签记录查询
            {
                helpForm.helpStr = "  " + string.Format("中签记录查询界面，查询该用户的中签信息!", GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDelivery)    //提货申请
            {
                helpForm.helpStr = "  " + string.Format("用于提货申请以及提货申请记录查询和删除!");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCancle)	//可以撤单记录--
            {
                helpForm.helpStr = "  " + string.Format("用于查询用户可以撤单的记录，双击或者右键撤单即可对选中记录进行撤单!");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHold)		//持仓明细查询
            {
                helpForm.helpStr = "  " + string.Format("用于查询用户的资金已经对{0}的持仓!", GlobalData.productName);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftOrder)		//委托信息查询
            {
                helpForm.helpStr = "  " + string.Format("用于查询用户的订单，双击订单，即可跳到买卖界面进行交易!");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDeal)	//成交信息查询
            {
                helpForm.helpStr = "  " + string.Format("用于查询用户的成交记录!");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHistoryOrder)	//历史委托信息查询
            {
                helpForm.helpStr = "  " + string.Format("用于查询用户的历史订单记录!");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHistoryDeal)	 //历史成交信息查询
            {
                helpForm.helpStr = "  " + string.Format("用于查询用户的历史成交记录!");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankToEx || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.BankToEx2)// 入金
            {
                // Two IDs share this text, so either deposit entry shows the same help.
                helpForm.helpStr = "  " + string.Format("用户在该界面进行入金操作！");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBank || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.ExToBankPay2)// 出金
            {
                helpForm.helpStr = "  " + string.Format("用户在该界面进行出金操作！");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankExWeb)//出入金网页界面
            {
                helpForm.helpStr = "  " + string.Format("用户在该网页界面进行出入金操作及查询！");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTransfer || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.PaymentQueryInOut2)// 出入金记录查询
            {
                helpForm.helpStr = "  " + string.Format("用户在该界面进行出入金操作记录查询！");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankMoney1)// 银行查询(新增 20130611)
            {
                helpForm.helpStr = "  " + string.Format("用户在该界面进行银行余额查询！");
            }

            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftChangePassword & GlobalData.isDYYTShenGou == true)//密码管理并且有资金密码管理
            {
                // The non-short-circuit & evaluates both operands; when isDYYTShenGou is true the
                // text mentions only the fund password.
                helpForm.helpStr = "  " + string.Format("用户在该网页界面进行资金密码修改！");
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftChangePassword & GlobalData.isDYYTShenGou == false)//密码管理
            {
                // When isDYYTShenGou is false the text covers both the login password and the fund
                // password.
                helpForm.helpStr = "  " + string.Format("用户在该网页界面进行登录密码以及资金密码修改！");
            }
            else if (hsPanelInvestorBuy.Visible)
            {
                // The panel visibility checks run only after every curItemID comparison has
                // failed.
                helpForm.helpStr = "  " + string.Format("做市委托的投资者买界面，用户输入{0}代码以及买入价格，然后根据最小买入单位输入买入数量(买入数量为最小单位的整数倍)，然后点击下单即可!", GlobalData.productName);
            }
            else if (hsPanelInvestorSell.Visible)
            {
                helpForm.helpStr = "  " + string.Format("做市委托的投资者卖界面，用户输入{0}代码以及卖出价格，然后根据现有持仓输入卖出数量(卖出数量应小于用户该{1}的现有持仓)，然后点击下单即可!", GlobalData.productName, GlobalData.productName);
            }

            // The dialog is modal, so this handler does not return until the help form is closed.
            helpForm.ShowDialog();
        }

        //现金资产划转，不用显示title说明文字
        private void btnIn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 左侧入金按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftBankToEx_Click(object sender, EventArgs e)
        {
            // Null sender and args are passed because btnTopIn_Click does not read either of them.
            btnTopIn_Click(null, null);
        }

        /// <summary>
        /// 左侧出金按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftExToBank_Click(object sender, EventArgs e)
        {
            // Null arguments are passed for the same reason; the withdrawal setup does not read
            // them.
            btnTopOut_Click(null, null);
        }
        /// <summary>
        /// 左侧持仓划转按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftTransfer_Click(object sender, EventArgs e)
        {
            //设置划转界面
            setBackCor(btnLeftTransfer);
            //关闭没有用到的界面
            setButtunImage(null);
            // Null is passed to these helpers here, unlike the deposit and withdrawal paths, which
            // pass a top button.
            setButtonTag(null);
            setTextCor(null);

            // The transfer control sets itself up; this handler only applies styling before that.
            ucTrade1.UcTransfer1.InitView();//划转的界面的初始化
        }

        /// <summary>
        /// 左侧代收代缴按钮响应事件
        /// </summary>
        private void spaySkfare()
        {
            //修改背景和字体颜色
            setBackCor(btnLeftSpaySkfare);

            //关闭没有用到的界面
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            // The same styling sequence as the transfer screen runs first, then the fee control
            // initializes itself.
            ucTrade1.ucSpayFare1.InitView();

        }

        private void btnTransferOut_Click(object sender, System.EventArgs e)
        {

            // The export form receives a title and the transfer control's payment history grid
            // view as its data source.
            ExportForm export = new ExportForm("当日出入金记录", this.ucTrade1.UcTransfer1.DgvPaymentHisToryQueryView);
            export.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // This uses the same centering formula as the help dialog, based on this view's width
            // and height.
            export.Location = new System.Drawing.Point(Convert.ToInt32(((this.Width) - (export.Size.Width)) / 2), Convert.ToInt32(((this.Height) - (export.Size.Height)) / 2));
            export.ShowDialog();
        }


        private void btnTopIn_Click(object sender, System.EventArgs e)
        {
            // The previous item ID is saved as a string before the next step overwrites curItemID.
            lastLeftButtonId = GlobalData.curItemID.ToString();

            #region 1.数据设置及控件公共部分
            // From here on, the help dialog and other code that reads curItemID treat the current
            // screen as deposit.
            AddIns_Global_View.GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftBankToEx;
            //设置左侧按钮颜色
            setLeftTextColor(btnLeftBankToEx);
            // This runs after setLeftTextColor, so white is the last colour applied to this
            // button.
            btnLeftBankToEx.Appearance.ForeColor = System.Drawing.Color.White;

            //设置页面背景及按钮图片
            setBackCor(btnLeftBankToEx);
            setButtunImage(ucTrade1.btnTopIn);
            setButtonTag(ucTrade1.btnTopIn);
            setTextCor(ucTrade1.btnTopIn);
            ucTrade1.AddControl("btnLeftBankToEx");

            //初始化控件事件
            ucTrade1.UcBankToEx1.PaymentQuery -= PaymentQuery;
            // Each handler is removed before it is added, so repeated clicks keep a single
            // subscription; removing an absent handler does nothing.
            ucTrade1.UcBankToEx1.PaymentQuery += PaymentQuery;
            ucTrade1.UcBankToEx1.IsOKInMoney -= isOKInMoney;
            ucTrade1.UcBankToEx1.IsOKInMoney += isOKInMoney;
            ucTrade1.UcBankToEx1.showExWeb -= showExWeb;
            ucTrade1.UcBankToEx1.showExWeb += showExWeb;
            ucTrade1.UcBankToEx1.bankTip -= this.BankTip;
            ucTrade1.UcBankToEx1.bankTip += this.BankTip;

            ucTrade1.UcBankToEx1.PaymentInOperateBF -= PaymentInOperateBF;
            ucTrade1.UcBankToEx1.PaymentInOperateBF += PaymentInOperateBF;

            ucTrade1.UcBankToEx1.sendMobileCode -= sendMobileCode;
            ucTrade1.UcBankToEx1.sendMobileCode += sendMobileCode;


            #endregion

            // The input panel is cleared before the display mode is chosen below.
            ucTrade1.UcBankToEx1.clearInPanel();
            //处理三方接口UC显示
            if (GlobalData.ThreePayInURL != "")
            {
                // With a third-party URL set and URLShowWay false, the account is queried and the
                // embedded browser is reset to a blank page; with URLShowWay true nothing more
                // happens here.
                if (!GlobalData.URLShowWay)
                {
                    accountInfoQuery();
                    //清除浏览器
                    ucTrade1.UcBankToEx1.WbBrowser.Navigate("about:blank");
                }

            }
            else
            {
                // The local input panel is used only when no third-party URL is configured.
                ucTrade1.UcBankToEx1.changeInPanel();
            }


            // The currency list is built from the default money type.
            ucTrade1.UcBankToEx1.CmbInMoneyType.DataSource = GlobalData.moneyTypeDT(AddIns_Global_View.GlobalData.defortMoneyType);//币种
            // cresOrJres must not be null, since Equals is called on it; "jres" locks the currency
            // selection.
            if (AddIns_Global_View.GlobalData.cresOrJres.Equals("jres"))
            {
                ucTrade1.UcBankToEx1.CmbInMoneyType.Enabled = false;
            }
            bankInfoQuery(); //银行余额查询
            // The query range starts seven days back with the time kept, so a click at 10:00 on
            // the 10th gives 10:00 on the 3rd.
            ucTrade1.UcBankToEx1.DtpInStartDate.Value = DateTime.Now.AddDays(-7);//开始日期

            string layoutGroupName = "332250";
            string gridName = "dgvPaymentQuery1";
            // findGroupByName's result is used directly, so a missing group or grid name surfaces
            // at this line or inside addLayoutToView.
            MyGrid grid1 = this.xmlLayoutInfo.findGroupByName(layoutGroupName).findGridByName(gridName);
            CommonFunction.addLayoutToView(ucTrade1.UcBankToEx1.DgvPaymentQueryView1, grid1);
            // The flag is set before PaymentQuery runs, so the query sees the deposit grid as laid
            // out.
            InPanelGrid = true;
            PaymentQuery();

        }


        /// <summary>
        /// Unlike the deposit handler, this one changes neither curItemID nor lastLeftButtonId.
        /// </summary>
        private void btnTopOut_Click(object sender, System.EventArgs e)
        {
            #region 1.界面控件及数据设置的公共部分
            //设置页面背景及按钮图片
            setBackCor(btnLeftExToBank);
            setButtunImage(ucTrade1.btnTopOut);
            setButtonTag(ucTrade1.btnTopOut);
            setTextCor(ucTrade1.btnTopOut);
            #endregion

            ucTrade1.UcExToBank1.clearOutPanel();
            // Only an empty third-party URL switches the output panel; there is no browser or
            // account query branch here.
            if (GlobalData.ThreePayInURL == "")
            {
                ucTrade1.UcExToBank1.changeOutPanel();
            }

            // buyOrSellFund is set before fundQuery so the query runs with the withdrawal value.
            GlobalData.buyOrSellFund = "ExToBankPay";
            fundQuery();
            ucTrade1.UcExToBank1.CmbOutMoneyType.DataSource = GlobalData.moneyTypeDT(AddIns_Global_View.GlobalData.defortMoneyType);
            if (AddIns_Global_View.GlobalData.cresOrJres.Equals("jres"))
            {
                ucTrade1.UcExToBank1.CmbOutMoneyType.Enabled = false;
            }
            bankInfoQuery();
            ucTrade1.UcExToBank1.DtpOutStartDate.Value = DateTime.Now.AddDays(-7);


            string layoutGroupName = "332250";
            string gridName = "dgvPaymentQuery2";
            MyGrid grid1 = this.xmlLayoutInfo.findGroupByName(layoutGroupName).findGridByName(gridName);
            CommonFunction.addLayoutToView(ucTrade1.UcExToBank1.DgvPaymentQueryView2, grid1);
            // The output-grid flag is raised before the shared PaymentQuery call, as on the
            // deposit path.
            OutPanelGrid = true;
            PaymentQuery();
        }

        private void toolStripMenuItemCancel_Click(object sender, EventArgs e)
        {
            // The context-menu cancel reuses the grid's double-click handler and passes its own
            // sender and args.
            dgvRevokeDealView_DoubleClick(sender, e);

        }

        private void toolStripMenuItemOrder_Click(object sender, EventArgs e)
        {

        }


        #endregion


    }
}
