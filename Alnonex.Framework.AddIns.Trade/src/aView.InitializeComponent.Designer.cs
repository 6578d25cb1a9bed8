using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Net.Sockets;
using Alnonex.Framework.Communication;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIns.Properties;
using System.Diagnostics.Eventing.Reader;
namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(aView));
            this.hsPanel3 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel2 = new Alnonex.Framework.HSControls.hsPanel();
            this.ucQuoteEx1 = new Alnonex.Framework.AddIns.UCQuoteEx();
            this.hsPanel1 = new Alnonex.Framework.HSControls.hsPanel();
            this.quotePanel1 = new Alnonex.Framework.Quote.QuotePanel();
            this.hsPanel12 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel73 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsFlowLayoutPanel20 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.hsPanel76 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel74 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel10 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnLockClose = new Alnonex.Framework.HSControls.hsButton();
            this.btnLockMin = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel58 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel61 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLinkLabel1 = new Alnonex.Framework.HSControls.hsLinkLabel();
            this.hsLabel40 = new Alnonex.Framework.HSControls.hsLabel();
            this.btnSoftKeyBoard = new Alnonex.Framework.HSControls.hsButton();
            this.btnLogin = new Alnonex.Framework.HSControls.hsButton();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnLoginExit = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel3 = new Alnonex.Framework.HSControls.hsLabel();
            this.tbAccount = new Alnonex.Framework.HSControls.hsComboBox();
            this.hsLabel37 = new Alnonex.Framework.HSControls.hsLabel();
            this.btnCancleLogin = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel33 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsTableLayoutPanel7 = new Alnonex.Framework.HSControls.hsTableLayoutPanel();
            this.hsButton85 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton84 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton83 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton82 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton81 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton74 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton73 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard14 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard15 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard16 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard2 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard1 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard3 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard4 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard5 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard6 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard7 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard8 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard9 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard10 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard11 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard12 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard13 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard17 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard18 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard19 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard20 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard21 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard22 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard23 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard24 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard25 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard26 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton48 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard27 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard28 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard29 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard30 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard31 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard32 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard33 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard34 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard35 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard36 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard37 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton59 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard38 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard40 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard39 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard41 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard42 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard43 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard44 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard45 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard46 = new Alnonex.Framework.HSControls.hsButton();
            this.btnSoftKeyBoard47 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton62 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton65 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton68 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton80 = new Alnonex.Framework.HSControls.hsButton();
            this.lbLoginPassword = new System.Windows.Forms.Label();
            this.hsPanel5 = new Alnonex.Framework.HSControls.hsPanel();
            this.ucTrade1 = new Alnonex.Framework.AddIns.UCTrade();
            this.hsPanel7 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel9 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanelInvestorBuy = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel23Third = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvHoldAmount4 = new Alnonex.Framework.HSControls.hsDataGridView();
            this.hsPanel23First = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel23Second = new Alnonex.Framework.HSControls.hsPanel();
            this.tbInvestorBuyCode = new System.Windows.Forms.TextBox();
            this.hsRadioButton9 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton10 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton11 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton12 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabel11 = new Alnonex.Framework.HSControls.hsLabel();
            this.nudInvestorBuyAmount = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.hsLabel12 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsButton6 = new Alnonex.Framework.HSControls.hsButton();
            this.tbInvestorBuyMax = new Alnonex.Framework.HSControls.hsTextBox();
            this.tbInvestorBuyFund = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel13 = new Alnonex.Framework.HSControls.hsLabel();
            this.nudInvestorBuyPrice = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.lbInvestorBuyName = new Alnonex.Framework.HSControls.hsLabel();
            this.btnInvestorBuy = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel15 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel58 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel63 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel64 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel65 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanelInvestorSell = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel24Third = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvHoldAmount5 = new Alnonex.Framework.HSControls.hsDataGridView();
            this.hsPanel24First = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel24Second = new Alnonex.Framework.HSControls.hsPanel();
            this.tbInvestorSellCode = new System.Windows.Forms.TextBox();
            this.hsRadioButton13 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton14 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton15 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton16 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabel14 = new Alnonex.Framework.HSControls.hsLabel();
            this.nudInvestorSellAmount = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.hsLabel89 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsButton7 = new Alnonex.Framework.HSControls.hsButton();
            this.tbInvestorSellMax = new Alnonex.Framework.HSControls.hsTextBox();
            this.tbInvestorSellFund = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel93 = new Alnonex.Framework.HSControls.hsLabel();
            this.nudInvestorSellPrice = new Alnonex.Framework.HSControls.hsNumericUpDown();
            this.lbInvestorSellName = new Alnonex.Framework.HSControls.hsLabel();
            this.btnInvestorSell = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel95 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel96 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel97 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel100 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel103 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanelUnVisibleBtn = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel23Fourth = new Alnonex.Framework.HSControls.hsPanel();
            this.lbInvestorBuyApplySell = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyAmount = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyLow = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyGains = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyOpen = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyApplyBuy = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyPreprice = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel155 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyHigh = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyUpDown = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB10A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB10P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB9A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB9P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB8A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB8P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB7A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB7P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB6A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB6P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB5A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB5P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB4A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB4P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB3A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB3P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB2A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB2P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS1A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS1P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS2A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS2P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS3A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS3P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS4A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS4P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS5A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS5P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS6A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS6P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS7A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS7P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS8A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS8P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS9A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS9P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyNowPrice = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel98 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel99 = new Alnonex.Framework.HSControls.hsLabel();
            this.lable = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel101 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel102 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB1A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyB1P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS10A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyS10P = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel87 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel88 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInvestorBuyMoney = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel90 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel91 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel92 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel77 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel78 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel79 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel80 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel81 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel82 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel83 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel84 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel85 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel86 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel72 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel73 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel74 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel75 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel76 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel71 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel70 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel69 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel68 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel67 = new Alnonex.Framework.HSControls.hsLabel();
            this.shapeContainer5 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape6 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.hsPanel15First = new Alnonex.Framework.HSControls.hsPanel();
            this.hsFlowLayoutPanel4 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnCCOut = new Alnonex.Framework.HSControls.hsButton();
            this.btnCCFresh = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel17First = new Alnonex.Framework.HSControls.hsPanel();
            this.hsFlowLayoutPanel6 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnCJOut = new Alnonex.Framework.HSControls.hsButton();
            this.btnCJFresh = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel20First = new Alnonex.Framework.HSControls.hsPanel();
            this.hsFlowLayoutPanel7 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnTransferOut = new Alnonex.Framework.HSControls.hsButton();
            this.btnTransferFresh = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel14First = new Alnonex.Framework.HSControls.hsPanel();
            this.hsFlowLayoutPanel8 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnPriceOut = new Alnonex.Framework.HSControls.hsButton();
            this.btnPriceFresh = new Alnonex.Framework.HSControls.hsButton();
            this.hsFlowLayoutPanel9 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnPriceSOut = new Alnonex.Framework.HSControls.hsButton();
            this.btnPriceSFresh = new Alnonex.Framework.HSControls.hsButton();
            this.hsFlowLayoutPanel10 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnAgreementOut = new Alnonex.Framework.HSControls.hsButton();
            this.btnAgreementFresh = new Alnonex.Framework.HSControls.hsButton();
            this.hsFlowLayoutPanel11 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnAgreementSOut = new Alnonex.Framework.HSControls.hsButton();
            this.btnAgreementSFresh = new Alnonex.Framework.HSControls.hsButton();
            this.hsFlowLayoutPanel5 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnCDOut = new Alnonex.Framework.HSControls.hsButton();
            this.btnCDfresh = new Alnonex.Framework.HSControls.hsButton();
            this.btnCD = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel16First = new Alnonex.Framework.HSControls.hsPanel();
            this.hsFlowLayoutPanel3 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnDDOut = new Alnonex.Framework.HSControls.hsButton();
            this.btnDDFresh = new Alnonex.Framework.HSControls.hsButton();
            this.btnDDCD = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel6 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel11 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanelLeftTop = new Alnonex.Framework.HSControls.hsPanel();
            this.navBarControl1 = new Alnonex.Framework.AddIns.MyNavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.hsContextMenuStrip3 = new Alnonex.Framework.HSControls.hsContextMenuStrip();
            this.codeOperate = new System.Windows.Forms.ToolStripMenuItem();
            this.dateCodeOperate = new System.Windows.Forms.ToolStripMenuItem();
            this.hsContextMenuStrip1 = new Alnonex.Framework.HSControls.hsContextMenuStrip();
            this.toolStripMenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.hsContextMenuStrip2 = new Alnonex.Framework.HSControls.hsContextMenuStrip();
            this.toolStripMenuItemOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.navBarGroup9 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup10 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup11 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup12 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup13 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup14 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup15 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup4 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup5 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup6 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup7 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup8 = new DevExpress.XtraNavBar.NavBarGroup();
            this.btnLeftBuy = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftSell = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftBuyAndSell = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftMaiDanBuy = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftMaiDanSell = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftCancle = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftDelivery = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftProductInfo = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftQuitInfo = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftQuitOprInfo = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftQuitInfoQY = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftQuitOprInfoQY = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftShengGou = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftCGSShengGou = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftShengGouFund = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftCGSShengGouFund = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftShengGouFundHistory = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftAppointmentHosting = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftHold = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftOrder = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftDeal = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftHistoryOrder = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftHistoryDeal = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftJiaoGe = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftSpaySkfare = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftPeiHao = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftZhongQian = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftCGSZhongQian = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftXNBCZ = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftXNBCX = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftBankToEx = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftBankExWeb = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftBankExLiuShuiWeb = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftQianYue = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftDeliveryDYYT = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftTouPiaoBiaoJue = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftTouPiaoBiaoQuery = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftExToBank = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftTransfer = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftBankMoney1 = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftPriceBuy = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftPriceSell = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftDefineBuy = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftDefineSell = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftInvestorBuy = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftInvestorSell = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftMakerBuy = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftHuBaoBuy = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftHuBaoSell = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftBankToExHK = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftExToBankHK = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftTransferHK = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftBankMoney = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftChangePassword = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLeftChangePasswordDY = new DevExpress.XtraNavBar.NavBarItem();
            this.hsButton20 = new Alnonex.Framework.HSControls.hsButton();
            this.lockTimer = new System.Windows.Forms.Timer(this.components);
            this.freshTimer = new System.Windows.Forms.Timer(this.components);
            this.hsSplitContainer2 = new Alnonex.Framework.HSControls.hsSplitContainer();
            this.toolStripLabelTime = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.nowAccount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelConnect = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelInfo = new System.Windows.Forms.ToolStripLabel();
            this.hsPanel20 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsToolStrip1 = new Alnonex.Framework.HSControls.hsToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelIndex = new System.Windows.Forms.ToolStripLabel();
            this.toolStripIndexAll = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelge1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripIndexup = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelge2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripIndexpre = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelge3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelBalance = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelAmount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelnull = new System.Windows.Forms.ToolStripLabel();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ucMenu1 = new Alnonex.Framework.AddIns.UCMenu();
            this.hsPanel3.SuspendLayout();
            this.hsPanel2.SuspendLayout();
            this.hsPanel1.SuspendLayout();
            this.hsPanel12.SuspendLayout();
            this.hsPanel73.SuspendLayout();
            this.hsFlowLayoutPanel20.SuspendLayout();
            this.hsPanel76.SuspendLayout();
            this.hsPanel10.SuspendLayout();
            this.hsPanel58.SuspendLayout();
            this.hsPanel61.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAccount)).BeginInit();
            this.hsPanel33.SuspendLayout();
            this.hsTableLayoutPanel7.SuspendLayout();
            this.hsPanel5.SuspendLayout();
            this.hsPanel7.SuspendLayout();
            this.hsPanel9.SuspendLayout();
            this.hsPanelInvestorBuy.SuspendLayout();
            this.hsPanel23Third.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmount4)).BeginInit();
            this.hsPanel23Second.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorBuyAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorBuyPrice)).BeginInit();
            this.hsPanelInvestorSell.SuspendLayout();
            this.hsPanel24Third.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmount5)).BeginInit();
            this.hsPanel24Second.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorSellAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorSellPrice)).BeginInit();
            this.hsPanelUnVisibleBtn.SuspendLayout();
            this.hsPanel23Fourth.SuspendLayout();
            this.hsPanel15First.SuspendLayout();
            this.hsFlowLayoutPanel4.SuspendLayout();
            this.hsPanel17First.SuspendLayout();
            this.hsFlowLayoutPanel6.SuspendLayout();
            this.hsPanel20First.SuspendLayout();
            this.hsFlowLayoutPanel7.SuspendLayout();
            this.hsPanel14First.SuspendLayout();
            this.hsFlowLayoutPanel8.SuspendLayout();
            this.hsFlowLayoutPanel9.SuspendLayout();
            this.hsFlowLayoutPanel10.SuspendLayout();
            this.hsFlowLayoutPanel11.SuspendLayout();
            this.hsFlowLayoutPanel5.SuspendLayout();
            this.hsPanel16First.SuspendLayout();
            this.hsFlowLayoutPanel3.SuspendLayout();
            this.hsPanel6.SuspendLayout();
            this.hsPanel11.SuspendLayout();
            this.hsPanelLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.hsContextMenuStrip3.SuspendLayout();
            this.hsContextMenuStrip1.SuspendLayout();
            this.hsContextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hsSplitContainer2)).BeginInit();
            this.hsSplitContainer2.Panel1.SuspendLayout();
            this.hsSplitContainer2.Panel2.SuspendLayout();
            this.hsSplitContainer2.SuspendLayout();
            this.hsPanel20.SuspendLayout();
            this.hsToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanel3
            // 
            this.hsPanel3.Controls.Add(this.hsPanel2);
            this.hsPanel3.Controls.Add(this.hsPanel1);
            this.hsPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel3.Location = new System.Drawing.Point(0, 0);
            this.hsPanel3.Name = "hsPanel3";
            this.hsPanel3.Size = new System.Drawing.Size(1473, 250);
            this.hsPanel3.TabIndex = 2;
            // 
            // hsPanel2
            // 
            this.hsPanel2.Controls.Add(this.ucQuoteEx1);
            this.hsPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel2.Location = new System.Drawing.Point(0, 0);
            this.hsPanel2.Name = "hsPanel2";
            this.hsPanel2.Size = new System.Drawing.Size(1473, 250);
            this.hsPanel2.TabIndex = 2;
            // 
            // ucQuoteEx1
            // 
            this.ucQuoteEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucQuoteEx1.H5 = null;
            this.ucQuoteEx1.IsKLineVisible = false;
            this.ucQuoteEx1.IsStockInfoVisible = false;
            this.ucQuoteEx1.IsTimeLineVisible = false;
            this.ucQuoteEx1.Location = new System.Drawing.Point(0, 0);
            this.ucQuoteEx1.Name = "ucQuoteEx1";
            this.ucQuoteEx1.Size = new System.Drawing.Size(1473, 250);
            this.ucQuoteEx1.StockNo = "600001";
            this.ucQuoteEx1.TabIndex = 0;
            // 
            // hsPanel1
            // 
            this.hsPanel1.Controls.Add(this.quotePanel1);
            this.hsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel1.Location = new System.Drawing.Point(0, 0);
            this.hsPanel1.Name = "hsPanel1";
            this.hsPanel1.Size = new System.Drawing.Size(1473, 250);
            this.hsPanel1.TabIndex = 4;
            // 
            // quotePanel1
            // 
            this.quotePanel1.AllRowCounts = 1000;
            this.quotePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.quotePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quotePanel1.DownMoveCount = 0;
            this.quotePanel1.FirstVisibleRowIndex = 0;
            this.quotePanel1.H5 = null;
            this.quotePanel1.IsSelected = false;
            this.quotePanel1.Location = new System.Drawing.Point(0, 0);
            this.quotePanel1.Name = "quotePanel1";
            this.quotePanel1.RowCollection = ((System.Collections.Generic.List<Alnonex.Framework.Quote.ChartElement.Row>)(resources.GetObject("quotePanel1.RowCollection")));
            this.quotePanel1.SelectIndex = 0;
            this.quotePanel1.SelectRow = null;
            this.quotePanel1.SelectStockCode = null;
            this.quotePanel1.Size = new System.Drawing.Size(1473, 250);
            this.quotePanel1.TabIndex = 5;
            this.quotePanel1.Text = "quotePanel1";
            this.quotePanel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.quotePanel1_DoubleClick);
            this.quotePanel1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.quotePanel1_KeyDown);
            // 
            // hsPanel12
            // 
            this.hsPanel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.hsPanel12.Controls.Add(this.hsPanel73);
            this.hsPanel12.Controls.Add(this.hsPanel58);
            this.hsPanel12.Controls.Add(this.hsPanel33);
            this.hsPanel12.Controls.Add(this.lbLoginPassword);
            this.hsPanel12.CustomTheme = false;
            this.hsPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel12.Location = new System.Drawing.Point(0, 0);
            this.hsPanel12.Name = "hsPanel12";
            this.hsPanel12.Size = new System.Drawing.Size(1473, 263);
            this.hsPanel12.TabIndex = 50;
            this.hsPanel12.Visible = false;
            // 
            // hsPanel73
            // 
            this.hsPanel73.Controls.Add(this.hsFlowLayoutPanel20);
            this.hsPanel73.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel73.Location = new System.Drawing.Point(0, 0);
            this.hsPanel73.Name = "hsPanel73";
            this.hsPanel73.Size = new System.Drawing.Size(1473, 25);
            this.hsPanel73.TabIndex = 26;
            // 
            // hsFlowLayoutPanel20
            // 
            this.hsFlowLayoutPanel20.Controls.Add(this.hsPanel76);
            this.hsFlowLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Right;
            this.hsFlowLayoutPanel20.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.hsFlowLayoutPanel20.Location = new System.Drawing.Point(1273, 0);
            this.hsFlowLayoutPanel20.Name = "hsFlowLayoutPanel20";
            this.hsFlowLayoutPanel20.Size = new System.Drawing.Size(200, 25);
            this.hsFlowLayoutPanel20.TabIndex = 25;
            // 
            // hsPanel76
            // 
            this.hsPanel76.Controls.Add(this.hsPanel74);
            this.hsPanel76.Controls.Add(this.hsPanel10);
            this.hsPanel76.Location = new System.Drawing.Point(-3, 3);
            this.hsPanel76.Name = "hsPanel76";
            this.hsPanel76.Size = new System.Drawing.Size(200, 27);
            this.hsPanel76.TabIndex = 28;
            // 
            // hsPanel74
            // 
            this.hsPanel74.Location = new System.Drawing.Point(119, 0);
            this.hsPanel74.Name = "hsPanel74";
            this.hsPanel74.Size = new System.Drawing.Size(79, 24);
            this.hsPanel74.TabIndex = 26;
            // 
            // hsPanel10
            // 
            this.hsPanel10.Controls.Add(this.btnLockClose);
            this.hsPanel10.Controls.Add(this.btnLockMin);
            this.hsPanel10.Location = new System.Drawing.Point(119, 2);
            this.hsPanel10.Name = "hsPanel10";
            this.hsPanel10.Size = new System.Drawing.Size(79, 24);
            this.hsPanel10.TabIndex = 27;
            // 
            // btnLockClose
            // 
            this.btnLockClose.BackColor = System.Drawing.Color.Transparent;
            this.btnLockClose.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.guanbi1;
            this.btnLockClose.CustomTheme = false;
            this.btnLockClose.FlatAppearance.BorderSize = 0;
            this.btnLockClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLockClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLockClose.Location = new System.Drawing.Point(51, 2);
            this.btnLockClose.Name = "btnLockClose";
            this.btnLockClose.Size = new System.Drawing.Size(18, 18);
            this.btnLockClose.TabIndex = 2;
            this.btnLockClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipBase.SetToolTip(this.btnLockClose, "关闭交易");
            this.btnLockClose.UseVisualStyleBackColor = false;
            this.btnLockClose.Click += new System.EventHandler(this.btnLockClose_Click);
            this.btnLockClose.MouseHover += new System.EventHandler(this.btnLockClose_MouseHover);
            this.btnLockClose.MouseLeave += new System.EventHandler(this.btnLockClose_MouseLeave);
            // 
            // btnLockMin
            // 
            this.btnLockMin.BackColor = System.Drawing.Color.Transparent;
            this.btnLockMin.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.suoxiao1;
            this.btnLockMin.CustomTheme = false;
            this.btnLockMin.FlatAppearance.BorderSize = 0;
            this.btnLockMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLockMin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLockMin.Location = new System.Drawing.Point(28, 2);
            this.btnLockMin.Name = "btnLockMin";
            this.btnLockMin.Size = new System.Drawing.Size(18, 18);
            this.btnLockMin.TabIndex = 1;
            this.btnLockMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipBase.SetToolTip(this.btnLockMin, "最小化");
            this.btnLockMin.UseVisualStyleBackColor = false;
            this.btnLockMin.Click += new System.EventHandler(this.btnLockMin_Click);
            this.btnLockMin.MouseHover += new System.EventHandler(this.btnLockMin_MouseHover);
            this.btnLockMin.MouseLeave += new System.EventHandler(this.btnLockMin_MouseLeave);
            // 
            // hsPanel58
            // 
            this.hsPanel58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.hsPanel58.Controls.Add(this.hsPanel61);
            this.hsPanel58.CustomTheme = false;
            this.hsPanel58.Location = new System.Drawing.Point(369, 41);
            this.hsPanel58.Name = "hsPanel58";
            this.hsPanel58.Size = new System.Drawing.Size(620, 198);
            this.hsPanel58.TabIndex = 22;
            // 
            // hsPanel61
            // 
            this.hsPanel61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.hsPanel61.Controls.Add(this.hsLinkLabel1);
            this.hsPanel61.Controls.Add(this.hsLabel40);
            this.hsPanel61.Controls.Add(this.btnSoftKeyBoard);
            this.hsPanel61.Controls.Add(this.btnLogin);
            this.hsPanel61.Controls.Add(this.tbPassword);
            this.hsPanel61.Controls.Add(this.btnLoginExit);
            this.hsPanel61.Controls.Add(this.hsLabel3);
            this.hsPanel61.Controls.Add(this.tbAccount);
            this.hsPanel61.Controls.Add(this.hsLabel37);
            this.hsPanel61.Controls.Add(this.btnCancleLogin);
            this.hsPanel61.CustomTheme = false;
            this.hsPanel61.Location = new System.Drawing.Point(17, 18);
            this.hsPanel61.Name = "hsPanel61";
            this.hsPanel61.Size = new System.Drawing.Size(586, 162);
            this.hsPanel61.TabIndex = 22;
            // 
            // hsLinkLabel1
            // 
            this.hsLinkLabel1.CustomTheme = false;
            this.hsLinkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.hsLinkLabel1.Location = new System.Drawing.Point(248, 115);
            this.hsLinkLabel1.Name = "hsLinkLabel1";
            this.hsLinkLabel1.Size = new System.Drawing.Size(71, 23);
            this.hsLinkLabel1.TabIndex = 22;
            this.hsLinkLabel1.TabStop = true;
            this.hsLinkLabel1.Text = "退出系统";
            this.hsLinkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.hsLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.hsLinkLabel1_LinkClicked);
            // 
            // hsLabel40
            // 
            this.hsLabel40.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel40.Location = new System.Drawing.Point(66, 16);
            this.hsLabel40.Name = "hsLabel40";
            this.hsLabel40.Size = new System.Drawing.Size(353, 26);
            this.hsLabel40.TabIndex = 6;
            this.hsLabel40.Text = "请输入交易密码解锁";
            this.hsLabel40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSoftKeyBoard
            // 
            this.btnSoftKeyBoard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnSoftKeyBoard.CustomTheme = false;
            this.btnSoftKeyBoard.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnSoftKeyBoard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSoftKeyBoard.Location = new System.Drawing.Point(303, 81);
            this.btnSoftKeyBoard.Name = "btnSoftKeyBoard";
            this.btnSoftKeyBoard.Size = new System.Drawing.Size(54, 23);
            this.btnSoftKeyBoard.TabIndex = 21;
            this.btnSoftKeyBoard.Text = "软键盘";
            this.btnSoftKeyBoard.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard.Click += new System.EventHandler(this.btnSoftKeyBoard_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(71)))), ((int)(((byte)(69)))));
            this.btnLogin.CustomTheme = false;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Location = new System.Drawing.Point(161, 112);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(78, 25);
            this.btnLogin.TabIndex = 10;
            this.btnLogin.Text = "确定";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // tbPassword
            // 
            this.tbPassword.BackColor = System.Drawing.Color.White;
            this.tbPassword.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tbPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.tbPassword.Location = new System.Drawing.Point(160, 81);
            this.tbPassword.MaxLength = 20;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(141, 23);
            this.tbPassword.TabIndex = 9;
            this.tbPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPassword_KeyDown);
            // 
            // btnLoginExit
            // 
            this.btnLoginExit.BackColor = System.Drawing.Color.Transparent;
            this.btnLoginExit.CustomTheme = false;
            this.btnLoginExit.Location = new System.Drawing.Point(444, 123);
            this.btnLoginExit.Name = "btnLoginExit";
            this.btnLoginExit.Size = new System.Drawing.Size(55, 23);
            this.btnLoginExit.TabIndex = 11;
            this.btnLoginExit.Text = "退出";
            this.btnLoginExit.UseVisualStyleBackColor = false;
            this.btnLoginExit.Visible = false;
            this.btnLoginExit.Click += new System.EventHandler(this.btnLoginExit_Click);
            // 
            // hsLabel3
            // 
            this.hsLabel3.Location = new System.Drawing.Point(105, 82);
            this.hsLabel3.Name = "hsLabel3";
            this.hsLabel3.Size = new System.Drawing.Size(47, 23);
            this.hsLabel3.TabIndex = 3;
            this.hsLabel3.Text = "密码:";
            this.hsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAccount
            // 
            this.tbAccount.ComboBoxDropDown = Alnonex.Framework.HSControls.ComboBoxDropDown.DropDown;
            this.tbAccount.DefaultSelect = 0;
            this.tbAccount.Location = new System.Drawing.Point(160, 50);
            this.tbAccount.Name = "tbAccount";
            this.tbAccount.Size = new System.Drawing.Size(197, 20);
            this.tbAccount.TabIndex = 5;
            this.tbAccount.VisibleColumnIndexs = "0";
            this.tbAccount.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.tbAccount_ValueChanged);
            this.tbAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAccount_KeyDown);
            // 
            // hsLabel37
            // 
            this.hsLabel37.Location = new System.Drawing.Point(105, 49);
            this.hsLabel37.Name = "hsLabel37";
            this.hsLabel37.Size = new System.Drawing.Size(48, 23);
            this.hsLabel37.TabIndex = 4;
            this.hsLabel37.Text = "账号:";
            this.hsLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancleLogin
            // 
            this.btnCancleLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnCancleLogin.CustomTheme = false;
            this.btnCancleLogin.Location = new System.Drawing.Point(442, 95);
            this.btnCancleLogin.Name = "btnCancleLogin";
            this.btnCancleLogin.Size = new System.Drawing.Size(55, 23);
            this.btnCancleLogin.TabIndex = 12;
            this.btnCancleLogin.Text = "取消";
            this.btnCancleLogin.UseVisualStyleBackColor = false;
            this.btnCancleLogin.Visible = false;
            this.btnCancleLogin.Click += new System.EventHandler(this.btnCancleLogin_Click);
            // 
            // hsPanel33
            // 
            this.hsPanel33.Controls.Add(this.hsTableLayoutPanel7);
            this.hsPanel33.Location = new System.Drawing.Point(1364, 65);
            this.hsPanel33.Name = "hsPanel33";
            this.hsPanel33.Size = new System.Drawing.Size(76, 149);
            this.hsPanel33.TabIndex = 20;
            this.hsPanel33.Visible = false;
            // 
            // hsTableLayoutPanel7
            // 
            this.hsTableLayoutPanel7.ColumnCount = 13;
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton85, 0, 4);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton84, 0, 4);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton83, 0, 4);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton82, 0, 4);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton81, 0, 4);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton74, 9, 4);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton73, 0, 4);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard14, 0, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard15, 0, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard16, 0, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard2, 1, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard1, 0, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard3, 2, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard4, 3, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard5, 4, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard6, 5, 0);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }

        #endregion
    }
}
