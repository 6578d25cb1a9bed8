/*
 * Hosts the trading area: a top toolbar of function and account buttons above pnlTrade, which
 * shows one trading view at a time. Toolbar clicks do no work here; each Click handler raises a
 * matching public event so the host form decides what happens, while the toolbar buttons' hover
 * and leave handlers swap background images from Resources. AddControl replaces pnlTrade's content
 * according to GlobalData.curItemID, creating most views on first use and caching each in a field
 * that a read-only property exposes. The buy, quotation and split-order panels owned by ucBuyView1
 * are shared, and AddControl moves them into whichever view needs them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.AddIns.Properties;
using AddIns_Global_View;
using DevExpress.XtraNavBar;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;

namespace Alnonex.Framework.AddIns
{

    public partial class UCTrade : UserControl
    {
        /// <summary>
        /// Builds the designer layout, including ucBuyView1, whose sub-panels other views borrow
        /// later. The lazily created views in the fields below stay null until AddControl first
        /// selects them.
        /// </summary>
        public UCTrade()
        {
            // Must run before anything else here, because every field the handlers and properties
            // touch (pnlTrade, ucBuyView1, the toolbar buttons) is assigned only inside it. It
            // also wires all the Click, MouseHover and MouseLeave handlers.
            InitializeComponent();
        }

        private int payMentFlag;

        #region 事件
        /// <summary>
        /// Raised by btnBuy_Click with the button's own sender and arguments. Each click handler
        /// below invokes its event with no null check, so the host has to subscribe to every
        /// toolbar event before the user can click the matching button.
        /// </summary>
        public event EventHandler BtnBuyClickEventHandler;
        public event EventHandler BtnSellClickEventHandler;
        public event EventHandler BtnRevokeClickEventHandler;
        /// <summary>
        /// Raised by btnManyLoginAccount_Click. The BtnDeleteAccount, BtnAllFresh, BtnAllOut,
        /// BtnLock, BtnSystem and BtnHelp events follow the same pattern for the right-hand toolbar
        /// buttons.
        /// </summary>
        public event EventHandler BtnManyLoginAccount_ClickEventHandler;
        public event EventHandler BtnDeleteAccount_ClickEventHandler;
        public event EventHandler BtnFundClickEventHandler;
        public event EventHandler BtnNowDayOrderClickEventHandler;
        public event EventHandler BtnDealClickEventHandler;
        public event EventHandler BtnTopInClickEventHandler;
        public event EventHandler BtnTopOutClickEventHandler;
        public event EventHandler BtnAllFresh_ClickEventHandler;
        public event EventHandler BtnAllOut_ClickEventHandler;
        public event EventHandler BtnLock_ClickEventHandler;
        public event EventHandler BtnSystem_ClickEventHandler;
        public event EventHandler BtnHelp_ClickEventHandler;
        /// <summary>
        /// Raised only by hsButtonOpen_Click, which passes on its own sender and arguments.
        /// </summary>
        public event EventHandler ButtonOpen_ClickEventHandler;

        /// <summary>
        /// Raised by btnTradeMin_Click with a null sender and null arguments, so a handler must not
        /// read either parameter.
        /// </summary>
        public event EventHandler BtnQuote_Click_1;
        /// <summary>
        /// This is a public delegate field, not an event. Outside code can assign it with =
        /// (replacing any earlier handler) or invoke it directly. cmbManyLoginAccount_ValueChanged
        /// calls it with the combo box and its ComboBoxValueChangedEventArgs, so it must be set
        /// before the selected account changes.
        /// </summary>
        public CmbManyLoginAccount_ValueChangedDelegate CmbManyLoginAccount_ValueChangedEventHandler;              //登陆账号区域选择（切换账号）
        /// <summary>
        /// Invoked by the private handler btnTradeMax_Click with the original sender and arguments.
        /// The two names differ only in the case of the first letter, so keep them apart when
        /// renaming.
        /// </summary>
        public event EventHandler BtnTradeMax_Click;  //头部登陆区最大化按钮的响应事件
        /// <summary>
        /// Invoked by btnTradeClose_Click in the same way, so a subscriber receives the close
        /// button itself as sender.
        /// </summary>
        public event EventHandler BtnTradeClose_Click;//头部登陆区关闭按钮的响应事件

        #endregion

        #region  实例化交易界面
        /// <summary>
        /// Each view field from here down starts null and is assigned only in AddControl, the first
        /// time its menu item is chosen. Later selections reuse the same instance, so a view keeps
        /// its state while the user switches away and back.
        /// </summary>
        private UCSellView ucSellView;
        /// <summary>
        /// Returns the cached sell view, or null until AddControl has taken the sell branch once;
        /// PanelSell below depends on this.
        /// </summary>
        public UCSellView UcSellView1
        {
            get { return ucSellView; }
        }
        /// <summary>
        /// Assigned by the btnLeftCancle branch of AddControl and reused on every later visit.
        /// </summary>
        private UCRevoke ucRevoke;
        public UCRevoke UcRevoke1
        {
            get { return ucRevoke; }
        }
        /// <summary>
        /// Assigned only by the btnLeftAppointmentHosting branch.
        /// </summary>
        private UCAppointment ucAppointment;
        public UCAppointment UcAppointment1
        {
            get { return ucAppointment; }
        }
        /// <summary>
        /// When shown, this view takes ucBuyView1's buy and quotation panels, so those panels are
        /// not inside ucBuyView1 while it is displayed.
        /// </summary>
        private UCBuyAndSell ucBuyAndSell;
        public UCBuyAndSell UcBuyAndSell1
        {
            get { return ucBuyAndSell; }
        }
        /// <summary>
        /// One instance serves three menu items in AddControl: btnLeftBankExWeb,
        /// btnLeftBankExLiuShuiWeb and btnLeftQianYue. All three show the same control with
        /// whatever state it holds.
        /// </summary>
        private UCBankExWeb ucBankExWeb;
        public UCBankExWeb UcBankExWeb1
        {
            get { return ucBankExWeb; }
        }
        /// <summary>
        /// Shared by btnLeftBankMoney and btnLeftBankMoney1, which AddControl handles as a single
        /// case.
        /// </summary>
        private UCBankMoney ucBankMoney;
        public UCBankMoney UcBankMoney1
        {
            get { return ucBankMoney; }
        }
        /// <summary>
        /// Assigned by the btnLeftBankToEx branch. The HK variant below is a separate control,
        /// chosen by btnLeftBankToExHK.
        /// </summary>
        private UCBankToEx ucBankToEx;
        public UCBankToEx UcBankToEx1
        {
            get { return ucBankToEx; }
        }
        private UCBankToExHK ucBankToExHK;
        public UCBankToExHK UcBankToExHK1
        {
            get { return ucBankToExHK; }
        }
        /// <summary>
        /// Shared by btnLeftChangePassword and btnLeftChangePasswordDY.
        /// </summary>
        private UCChangePassword ucChangePassword;
        public UCChangePassword UcChangePassword1
        {
            get { return ucChangePassword; }
        }
        private UCDelivery ucDelivery;
        public UCDelivery UcDelivery1
        {
            get { return ucDelivery; }
        }
        private UCDistribution ucDistribution;
        public UCDistribution UcDistribution1
        {
            get { return ucDistribution; }
        }

        /// <summary>
        /// Assigned by the btnLeftXNBCZ branch; the record view below comes from btnLeftXNBCX.
        /// </summary>
        private UCChongBi ucChongBi;
        public UCChongBi UcChongBi
        {
            get { return ucChongBi; }
        }

        private UCChongBiRecord ucChongBiRecord;
        public UCChongBiRecord UcChongBiRecord
        {
            get { return ucChongBiRecord; }
        }

        /// <summary>
        /// Assigned by the btnLeftExToBank branch; UcExToBankHK1 comes from btnLeftExToBankHK.
        /// </summary>
        private UCExToBank ucExToBank;
        public UCExToBank UcExToBank1
        {
            get { return ucExToBank; }
        }
        private UCExToBankHK ucExToBankHK;
        public UCExToBankHK UcExToBankHK1
        {
          get { return ucExToBankHK; }
        }
        /// <summary>
        /// Assigned by the btnLeftHold branch.
        /// </summary>
        private UCHold ucHold;
        public UCHold UcHold1
        {
            get { return ucHold; }
        }
        private UCInverstorSell ucInverstorSell;
        public UCInverstorSell UcInverstorSell1
        {
            get { return ucInverstorSell; }
        }
        private UCInvestorBuy ucInvestorBuy;
        public UCInvestorBuy UcInvestorBuy1
        {
            get { return ucInvestorBuy; }
        }
        /// <summary>
        /// Current orders come from btnLeftOrder and history orders from btnLeftHistoryOrder, each
        /// with its own instance.
        /// </summary>
        private UCOrder ucOrder;
        public UCOrder UcOrder1
        {
            get { return ucOrder; }
        }
        private UCOrderHistory ucOrderHistory;
        public UCOrderHistory UcOrderHistory1
        {
            get { return ucOrderHistory; }
        }
        /// <summary>
        /// Borrows ucBuyView1's quotation and split-order panels, like the sell and pre-sell views
        /// do.
        /// </summary>
        private UCPreBuy ucPreBuy;
        public UCPreBuy UcPreBuy1
        {
            get { return ucPreBuy; }
        }
        private UCPreSell ucPreSell;
        public UCPreSell UcPreSell1
        {
            get { return ucPreSell; }
        }
        private UCProductInfo ucProductInfo;
        public UCProductInfo UcProductInfo1
        {
            get { return ucProductInfo; }
        }
        /// <summary>
        /// One instance serves both btnLeftShengGou and btnLeftCGSShengGou. Each time either is
        /// chosen, AddControl moves the buy, quotation and split-order panels back into it.
        /// </summary>
        private UCPurchase ucPurchase;
        public UCPurchase UcPurchase1
        {
            get { return ucPurchase; }
        }
        /// <summary>
        /// Shared by btnLeftShengGouFund and btnLeftCGSShengGouFund.
        /// </summary>
        private UCPurchaseFund ucPurchaseFund;
        public UCPurchaseFund UcPurchaseFund1
        {
            get { return ucPurchaseFund; }
        }
        private UCPurchaseFundHistory ucPurchaseFundHistory;
        public UCPurchaseFundHistory UcPurchaseFundHistory1
        {
            get { return ucPurchaseFundHistory; }
        }
        /// <summary>
        /// Assigned by the btnLeftHistoryDeal branch; the btnLeftDeal branch fills ucTransaction
        /// instead.
        /// </summary>
        private UCTransactionHistory ucTransactionHistory;
        public UCTransactionHistory UcTransactionHistory1
        {
            get { return ucTransactionHistory; }
        }
        private UCTransfer ucTransfer;
        public UCTransfer UcTransfer1
        {
            get { return ucTransfer; }
        }
        private UCTransferHK ucTransferHK;
        public UCTransferHK UcTransferHK1
        {
            get { return ucTransferHK; }
        }
        private UCURLBank ucURLBank;
        public UCURLBank UcURLBank1
        {
            get { return ucURLBank; }
        }
        /// <summary>
        /// Vote and vote query are separate instances, created by btnLeftTouPiaoBiaoJue and
        /// btnLeftTouPiaoBiaoQuery.
        /// </summary>
        private UCVote ucVote;
        public UCVote UcVote1
        {
            get { return ucVote; }
        }
        private UCVoteQuery ucVoteQuery;
        public UCVoteQuery UcVoteQuery1
        {
            get { return ucVoteQuery; }
        }
        /// <summary>
        /// Shared by btnLeftZhongQian and btnLeftCGSZhongQian, so both menu items show the same
        /// lottery view.
        /// </summary>
        private UCLottery ucLottery;
        public UCLottery UcLottery1
        {
            get { return ucLottery; }
        }
        /// <summary>
        /// Assigned by the btnLeftDeliveryDYYT branch, and separate from ucDelivery.
        /// </summary>
        private UCDeliveryDY ucDeliveryDY;
        public UCDeliveryDY UcDeliveryDY1
        {
            get { return ucDeliveryDY; }
        }
        private UCTransaction ucTransaction;
        public UCTransaction UcTransaction1
        {
            get { return ucTransaction; }
        }
        private UCDeliveryQuery ucDeliveryQuery;
        public UCDeliveryQuery UcDeliveryQuery1
        {
            get { return ucDeliveryQuery; }
        }
        private UCPasswordEdit ucPasswordEdit;
        public UCPasswordEdit UcPasswordEdit1
        {
            get { return ucPasswordEdit; }
        }
        //代收代付费
        private UCSpayFare ucSpayFare;
        /// <summary>
        /// Returns the field assigned by the btnLeftSpaySkfare branch, or null before that branch
        /// has run.
        /// </summary>
        public UCSpayFare ucSpayFare1
        {
            get { return ucSpayFare; }
        }

        //期权行权
        private UCQuitFunc ucQuitFunc;
        /// <summary>
        /// Filled by the btnLeftQuitInfo branch. The QY variants below come from btnLeftQuitInfoQY
        /// and btnLeftQuitOprInfoQY and are separate instances.
        /// </summary>
        public UCQuitFunc ucQuitFunc1
        {
            get { return ucQuitFunc; }
        }
        //期权行权管理
        private UCQuitOprInfo ucQuitOprInfo;
        public UCQuitOprInfo ucQuitOprInfo1
        {
            get { return ucQuitOprInfo; }
        }

        //期权行权(佣金调整)
        private UCQuitFuncQY ucQuitFuncQY;
        public UCQuitFuncQY ucQuitFuncQY1
        {
            get { return ucQuitFuncQY; }
        }
        //期权行权管理(佣金调整)
        private UCQuitOprInfoQY ucQuitOprInfoQY;
        public UCQuitOprInfoQY ucQuitOprInfoQY1
        {
            get { return ucQuitOprInfoQY; }
        }

        #endregion


        #region 实例化头部登陆区界面
        /// <summary>
        /// The setters in this region only replace the field reference. The control that
        /// InitializeComponent placed in hsPanel72 keeps its position and event wiring. After an
        /// assignment, the hover and leave handlers change the image of whichever control the field
        /// now holds.
        /// </summary>
        public hsButton BtnDeleteAccount
        {
            get { return btnDeleteAccount; }
            set { btnDeleteAccount = value; }
        }

        public hsButton BtnLock
        {
            set { btnLock = value; }
            get { return btnLock; }
        }
        public hsButton BtnAllOut
        {
            set { btnAllOut = value; }
            get { return btnAllOut; }
        }
        public hsButton BtnSystem
        {
            set { btnSystem = value; }
            get { return btnSystem; }
        }
        public hsButton BtnAllFresh
        {
            set { btnAllFresh = value; }
            get { return btnAllFresh; }
        }

        public hsButton BtnTradeMin
        {
            set { btnTradeMin = value; }
            get { return btnTradeMin; }
        }

        public hsButton BtnTradeMax
        {
            set { btnTradeMax = value; }
            get { return btnTradeMax; }
        }

        public hsButton BtnTradeClose
        {
            set { btnTradeClose = value; }
            get { return btnTradeClose; }
        }

        /// <summary>
        /// Exposes the account selector so the host can fill it. Its ValueChanged is routed through
        /// CmbManyLoginAccount_ValueChangedEventHandler.
        /// </summary>
        public hsComboBox CmbManyLoginAccount
        {
            set { cmbManyLoginAccount = value; }
            get { return cmbManyLoginAccount; }
        }

        public hsButton BtnManyLoginAccount
        {
            set { btnManyLoginAccount = value; }
            get { return btnManyLoginAccount; }
        }



        //委托缩小界面
        public TextBox TextBoxStockCodeBuy
        {
            // Reads straight through to ucBuyView1, so this is the text box inside the buy view
            // even when another view holds the shared panels.
            get
            {
                return ucBuyView1.TextBoxStockCodeBuy;
            }
        }

        /// <summary>
        /// Both accessors go through BuyView, which is ucBuyView1. The setter replaces the grid
        /// reference held by the buy view, not anything owned by this control.
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvHoldAmount
        {
            get
            {
                return this.BuyView.DgvHoldAmount;
            }
            set
            {
                this.BuyView.DgvHoldAmount = value;
            }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView dgvHoldViewBuy
        {
            get
            {
                // Read from ucBuyView1 on every call; nothing is cached here.
                return ucBuyView1.dgvHoldView;
            }
        }

        /// <summary>
        /// PanelBuy, PanelQuotation and PanelSplitTransaction return the single shared instances
        /// that AddControl reparents. They give the same objects wherever those panels currently
        /// sit.
        /// </summary>
        public UCBuy PanelBuy
        {
            get { return ucBuyView1.PanelBuy; }
        }

        public UCQuotationPanel PanelQuotation
        {
            get { return ucBuyView1.PanelQuotation; }
        }

        /// <summary>
        /// Maps to ucBuyView1.PanelBuySplitTransaction. This is the panel placed in the split-order
        /// slots of the buy, sell, pre-buy, pre-sell and purchase views.
        /// </summary>
        public UCSplitTransaction PanelSplitTransaction
        {
            get { return ucBuyView1.PanelBuySplitTransaction; }
        }

        /// <summary>
        /// Returns the designer-created buy view. AddControl's buy branch recreates it if the field
        /// is null.
        /// </summary>
        public UCBuyView BuyView
        {
            get { return ucBuyView1; }
        }


        //卖出缩小界面
        public UCSell PanelSell
        {
            // Goes through UcSellView1, which is null until AddControl has shown the sell view
            // once, so this getter needs that branch to have run first.
            get { return UcSellView1.PanelSell; }
        }

        #endregion


        /// <summary>
        /// Adds an extended window style to the creation parameters, which apply when the control's
        /// handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style. It paints the window
                // and all its child windows bottom to top with double buffering, which limits
                // flicker when AddControl swaps whole views inside pnlTrade.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region 页面交易区切换

        /// <summary>
        /// 页面显示的组件
        /// </summary>
        /// <param name="menuName"></param>
        public void AddControl(string menuName)
        {
            // Detaches the current view first, so pnlTrade holds one view afterwards.
            // Controls.Clear does not dispose the removed control, and the cached fields keep each
            // view alive for reuse. If curItemID matches no branch, pnlTrade is left empty.
            this.pnlTrade.Controls.Clear();
            #region 左侧菜单按钮点击事件响应
            // The chain compares the global GlobalData.curItemID with one LeftBtnNameEnum member
            // per branch, and the first match wins.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)//buying 0
            {
                // ucBuyView1 is normally created by InitializeComponent; this recreates it only if
                // the field was set to null. The other branches use ucBuyView1 with no such check.
                if (ucBuyView1 == null)
                    ucBuyView1 = new UCBuyView();
                // A WinForms control has one parent. Adding PanelBuy here pulls it out of
                // whichever view borrowed it last, such as ucBuyAndSell or ucPurchase. Clearing
                // the slot first drops anything else left there.
                this.ucBuyView1.PnlBuy.Controls.Clear();
                this.ucBuyView1.PnlBuy.Controls.Add(this.ucBuyView1.PanelBuy);
                this.ucBuyView1.PnlQuotation.Controls.Clear();
                this.ucBuyView1.PnlQuotation.Controls.Add(this.ucBuyView1.PanelQuotation);

                //增加分拆委托面板
                this.ucBuyView1.PnlQuotation.Controls.Clear();
                // The split-order panel is moved back the same way from the sell, pre-buy,
                // pre-sell or purchase view that held it. PnlQuotation ends up holding the
                // quotation panel again because it was cleared and then re-added.
                this.ucBuyView1.PnlSplitTransaction.Controls.Clear();
                this.ucBuyView1.PnlSplitTransaction.Controls.Add(this.ucBuyView1.PanelBuySplitTransaction);
                this.ucBuyView1.PnlQuotation.Controls.Add(this.ucBuyView1.PanelQuotation);

                // Puts ucBuyView1 back into pnlTrade, after the Clear at the start removed it.
                this.pnlTrade.Controls.Add(ucBuyView1);




            }
           
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)//selling 1
            {
                // The sell view is created on first use. Its quotation and split-order slots
                // receive ucBuyView1's shared panels, which leaves ucBuyView1's own slots for them
                // empty until the buy branch runs again.
                if (ucSellView == null)
                    ucSellView = new UCSellView();
                ucSellView.PnlQutation.Controls.Clear();
                // Uses ucBuyView1 with no null check, so this branch needs the designer-created
                // buy view to exist.
                ucSellView.PnlQutation.Controls.Add(ucBuyView1.PanelQuotation);

                //增加分拆委托面板
                this.ucSellView.PnlSplitTransaction.Controls.Clear();
                this.ucSellView.PnlSplitTransaction.Controls.Add(ucBuyView1.PanelBuySplitTransaction);
                // Dock is set on every visit, not only on creation, so the view fills pnlTrade
                // whatever its Dock was before.
                this.ucSellView.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucSellView);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftProductInfo)//product info 4
            {
                // Views with no shared panels follow the plain pattern: create once, dock to fill,
                // add to pnlTrade.
                if (ucProductInfo == null)
                    ucProductInfo = new UCProductInfo();
                ucProductInfo.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucProductInfo);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftAppointmentHosting)//appointment 14
            {
                if (ucAppointment == null)
                    ucAppointment = new UCAppointment();
                ucAppointment.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucAppointment);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCancle)//revoke 18
            {
                if (ucRevoke == null)
                    ucRevoke = new UCRevoke();
                ucRevoke.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucRevoke);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)//Buy And Sell 15
            {
                // Takes PanelBuy and PanelQuotation but not the split-order panel, so that panel
                // stays wherever the last branch put it.
                if (ucBuyAndSell == null)
                    ucBuyAndSell = new UCBuyAndSell();
                ucBuyAndSell.BuyAndSellPanelBuy.Controls.Clear();
                ucBuyAndSell.BuyAndSellPanelBuy.Controls.Add(this.ucBuyView1.PanelBuy);
                ucBuyAndSell.BuyAndSellQuotationPanel.Controls.Clear();
                ucBuyAndSell.BuyAndSellQuotationPanel.Controls.Add(ucBuyView1.PanelQuotation);
                ucBuyAndSell.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucBuyAndSell);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)//Pre Buy 16
            {
                // Pre-buy receives only the quotation and split-order panels, leaving PanelBuy
                // where it was.
                if (ucPreBuy == null)
                    ucPreBuy = new UCPreBuy();
                ucPreBuy.PnlQuotation.Controls.Clear();
                ucPreBuy.PnlQuotation.Controls.Add(this.ucBuyView1.PanelQuotation);

                //增加分拆委托面板
                this.ucPreBuy.PnlSplitTransaction.Controls.Clear();
                this.ucPreBuy.PnlSplitTransaction.Controls.Add(this.ucBuyView1.PanelBuySplitTransaction);
                ucPreBuy.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucPreBuy);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)//Pre Sell 17
            {
                if (ucPreSell == null)
                    ucPreSell = new UCPreSell();
                ucPreSell.PnlQuotation.Controls.Clear();
                ucPreSell.PnlQuotation.Controls.Add(ucBuyView1.PanelQuotation);

                //增加分拆委托面板
                this.ucPreSell.PnlSplitTransaction.Controls.Clear();
                this.ucPreSell.PnlSplitTransaction.Controls.Add(ucBuyView1.PanelBuySplitTransaction);
                ucPreSell.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucPreSell);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)//quote for quotePurchase 9
            {
                // This branch and the btnLeftCGSShengGou branch below do the same work on the same
                // ucPurchase instance.
                if (ucPurchase == null)
                    ucPurchase = new UCPurchase();
                ucPurchase.PnlPurchaseBuy.Controls.Clear();
                ucPurchase.PnlPurchaseBuy.Controls.Add(ucBuyView1.PanelBuy);
                ucPurchase.PnlPurchaseQuatation.Controls.Clear();
                ucPurchase.PnlPurchaseQuatation.Controls.Add(ucBuyView1.PanelQuotation);

                //增加分拆委托面板
                this.ucPurchase.PnlSplitTransaction.Controls.Clear();
                this.ucPurchase.PnlSplitTransaction.Controls.Add(ucBuyView1.PanelBuySplitTransaction);
                ucPurchase.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucPurchase);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGouFund)//input for purchase 10
            {
                // Matches the btnLeftCGSShengGouFund branch: both show the one ucPurchaseFund.
                if (ucPurchaseFund == null)
                    ucPurchaseFund = new UCPurchaseFund();
                ucPurchaseFund.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucPurchaseFund);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou)//Purchase procedure 11
            {
                if (ucPurchase == null)
                    ucPurchase = new UCPurchase();
                ucPurchase.PnlPurchaseBuy.Controls.Clear();
                ucPurchase.PnlPurchaseBuy.Controls.Add(this.ucBuyView1.PanelBuy);
                ucPurchase.PnlPurchaseQuatation.Controls.Clear();
                ucPurchase.PnlPurchaseQuatation.Controls.Add(ucBuyView1.PanelQuotation);

                //增加分拆委托面板
                this.ucPurchase.PnlSplitTransaction.Controls.Clear();
                this.ucPurchase.PnlSplitTransaction.Controls.Add(ucBuyView1.PanelBuySplitTransaction);
                ucPurchase.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucPurchase);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGouFund)//buying subscript 12
            {
                if (ucPurchaseFund == null)
                    ucPurchaseFund = new UCPurchaseFund();
                ucPurchaseFund.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucPurchaseFund);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGouFundHistory)//Query subscript data 13
            {
                if (ucPurchaseFundHistory == null)
                    ucPurchaseFundHistory = new UCPurchaseFundHistory();
               
                ucPurchaseFundHistory.Dock =DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucPurchaseFundHistory);
                
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftPeiHao)//profit sharing 25
            {
                if (ucDistribution == null)
                    ucDistribution = new UCDistribution();
                ucDistribution.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucDistribution);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftZhongQian)//lottery 26
            {
                if (ucLottery == null)
                    ucLottery = new UCLottery();
                ucLottery.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucLottery);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftXNBCZ)
            {
                if (ucChongBi == null)
                    ucChongBi = new UCChongBi();
                ucChongBi.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucChongBi);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftXNBCX)
            {
                if (ucChongBiRecord == null)
                    ucChongBiRecord = new UCChongBiRecord();
                ucChongBiRecord.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucChongBiRecord);
            }

            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSZhongQian)//sales list 27
            {
                // Reuses the ucLottery created by either lottery branch.
                if (ucLottery == null)
                    ucLottery = new UCLottery();
                ucLottery.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucLottery);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDelivery)//delivery 2
            {
                if (ucDelivery == null)
                    ucDelivery = new UCDelivery();
                ucDelivery.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucDelivery);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTouPiaoBiaoJue)//vote start 45
            {
                if (ucVote == null)
                    ucVote = new UCVote();
                ucVote.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucVote);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTouPiaoBiaoQuery)//vote query 46
            {
                if (ucVoteQuery == null)
                    ucVoteQuery = new UCVoteQuery();
                ucVoteQuery.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucVoteQuery);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDeliveryDYYT)//vote transfer 3
            {
                if (ucDeliveryDY == null)
                    ucDeliveryDY = new UCDeliveryDY();
                ucDeliveryDY.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucDeliveryDY);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHold)//Holding 19
            {
                if (ucHold == null)
                    ucHold = new UCHold();
                ucHold.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucHold);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftOrder)//orders 20
            {
                if (ucOrder == null)
                    ucOrder = new UCOrder();
                ucOrder.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucOrder);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDeal)//Transaction 21
            {
                if (ucTransaction == null)
                    ucTransaction = new UCTransaction();
                ucTransaction.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucTransaction);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHistoryOrder)//Historical entrustment 22
            {
                if (ucOrderHistory == null)
                    ucOrderHistory = new UCOrderHistory();
                ucOrderHistory.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucOrderHistory);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHistoryDeal)//Transaction query 23
            {
                if (ucTransactionHistory == null)
                    ucTransactionHistory = new UCTransactionHistory();
                ucTransactionHistory.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucTransactionHistory);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftJiaoGe)//Delivery query 24
            {
                if (ucDeliveryQuery == null)
                    ucDeliveryQuery = new UCDeliveryQuery();
                ucDeliveryQuery.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucDeliveryQuery);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankToEx)//Bank transfer 28
            {
                if (ucBankToEx == null)
                    ucBankToEx = new UCBankToEx();
                ucBankToEx.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucBankToEx);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBank)//Securities to transfer the bank 29
            {
                if (ucExToBank == null)
                    ucExToBank = new UCExToBank();
                ucExToBank.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucExToBank);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTransfer)//Transfer (00001 Bank (00000 Exchange) 30
            {
                if (ucTransfer == null)
                    ucTransfer = new UCTransfer();
                ucTransfer.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucTransfer);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankMoney1 || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankMoney)//Amount 31
            {
                // Two menu IDs are accepted here with ||, so both show the same ucBankMoney.
                if (ucBankMoney == null)
                    ucBankMoney = new UCBankMoney();
                ucBankMoney.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucBankMoney);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankExWeb)//steering signal capital 48
            {
                // This branch and the next two do the same work and share ucBankExWeb. Choosing
                // any of them shows the same control with whatever state it kept.
                if (ucBankExWeb == null)
                    ucBankExWeb = new UCBankExWeb();
                ucBankExWeb.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucBankExWeb);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankExLiuShuiWeb)//steering signal capital 49
            {
                if (ucBankExWeb == null)
                    ucBankExWeb = new UCBankExWeb();
                ucBankExWeb.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucBankExWeb);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQianYue)//steering signal capital 50
            {
                if (ucBankExWeb == null)
                    ucBankExWeb = new UCBankExWeb();
                ucBankExWeb.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucBankExWeb);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankToExHK)//Hong Kong capital inflow 41
            {
                // The HK transfers map one to one: btnLeftBankToExHK, btnLeftExToBankHK and
                // btnLeftTransferHK show ucBankToExHK, ucExToBankHK and ucTransferHK.
                if (ucBankToExHK == null)
                    ucBankToExHK = new UCBankToExHK();
                ucBankToExHK.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucBankToExHK);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBankHK)//Hong Kong capital outflows 42
            {
                if (ucExToBankHK == null)
                    ucExToBankHK = new UCExToBankHK();
                ucExToBankHK.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucExToBankHK);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftTransferHK)//Hong Kong capital flow 43
            {
                if (ucTransferHK == null)
                    ucTransferHK = new UCTransferHK();
                ucTransferHK.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucTransferHK);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftInvestorBuy)//purchase of investors 36
            {
                if (ucInvestorBuy == null)
                    ucInvestorBuy = new UCInvestorBuy();
                ucInvestorBuy.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucInvestorBuy);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftInvestorSell)//Investor sale 37
            {
                if (ucInverstorSell == null)
                    ucInverstorSell = new UCInverstorSell();
                ucInverstorSell.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucInverstorSell);


            }


            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftChangePassword || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftChangePasswordDY)//Change Password 47
            {
                // Both password menu IDs land on the same ucChangePassword.
                if (ucChangePassword == null)
                    ucChangePassword = new UCChangePassword();
                ucChangePassword.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucChangePassword);


            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSpaySkfare)//代收代付费
            {
                if (ucSpayFare == null)
                    ucSpayFare = new UCSpayFare();
                ucSpayFare.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucSpayFare);
            }

            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitInfo)//期权行权
            {
                if (ucQuitFunc == null)
                    ucQuitFunc = new UCQuitFunc();
                ucQuitFunc.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucQuitFunc);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitOprInfo)//期权行权管理
            {
                if (ucQuitOprInfo == null)
                    ucQuitOprInfo = new UCQuitOprInfo();
                ucQuitOprInfo.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucQuitOprInfo);
            }

            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitInfoQY)//期权行权(佣金调整)
            {
                // The QY option views are separate instances from the btnLeftQuitInfo and
                // btnLeftQuitOprInfo ones, so each keeps its own state.
                if (ucQuitFuncQY == null)
                    ucQuitFuncQY = new UCQuitFuncQY();
                ucQuitFuncQY.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucQuitFuncQY);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitOprInfoQY)//期权行权管理(佣金调整)
            {
                if (ucQuitOprInfoQY == null)
                    ucQuitOprInfoQY = new UCQuitOprInfoQY();
                ucQuitOprInfoQY.Dock = DockStyle.Fill;
                this.pnlTrade.Controls.Add(ucQuitOprInfoQY);
            }


            #endregion

            // Invalidate marks pnlTrade for repaint, and Update paints it at once. The new view
            // therefore shows before control returns to the caller, rather than at the next idle
            // paint.
            this.pnlTrade.Invalidate();
            this.pnlTrade.Update();
        }
        #endregion

        #region 左侧功能菜单组件

        private List<NavBarGroup> xPanderPanelList = null;

        #endregion

        #region 头部登陆区操作

        //设置头部登陆区按钮背景色
        private void setButtunImage(hsButton button)
        {
            // Resets all eight left-hand toolbar buttons to their base images, then gives the
            // passed button its highlighted variant. Passing null therefore clears every
            // highlight.
            this.btnBuy.BackgroundImage = Resources.f2_1;
            this.btnRevoke.BackgroundImage = Resources.f4_1;
            this.btnDeal.BackgroundImage = Resources.f9_1;
            this.btnFund.BackgroundImage = Resources.f7_1;
            this.btnSell.BackgroundImage = Resources.f3_1;
            this.btnNowDayOrder.BackgroundImage = Resources.f8_1;
            this.btnTopIn.BackgroundImage = Resources.btn8;
            this.btnTopOut.BackgroundImage = Resources.btn8;

            if (button != null)
            {
                // Matches by Name, not by reference. btnTopIn and btnTopOut have no case here, so
                // passing either one leaves every button at its base image. Example:
                // setButtunImage(btnSell) sets seven buttons to base and btnSell to f3_2.
                if (button.Name == btnBuy.Name)
                    button.BackgroundImage = Resources.f2_2;
                else if (button.Name == btnSell.Name)
                    button.BackgroundImage = Resources.f3_2;
                else if (button.Name == btnRevoke.Name)
                    button.BackgroundImage = Resources.f4_2;
                else if (button.Name == btnFund.Name)
                    button.BackgroundImage = Resources.f7_2;
                else if (button.Name == btnDeal.Name)
                    button.BackgroundImage = Resources.f9_2;
                else if (button.Name == btnNowDayOrder.Name)
                    button.BackgroundImage = Resources.f8_2;
            }
        }

        #endregion


        #region 头部登陆区按钮响应事件

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // Forwards the click unchanged, with btnBuy as sender. The other seven left-hand click
            // handlers below do the same for their own events.
            BtnBuyClickEventHandler(sender, e);

        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            BtnSellClickEventHandler(sender, e);
        }

        private void btnRevoke_Click(object sender, EventArgs e)
        {
            BtnRevokeClickEventHandler(sender, e);
        }

        private void btnFund_Click(object sender, EventArgs e)
        {
            BtnFundClickEventHandler(sender, e);
        }

        private void btnNowDayOrder_Click(object sender, EventArgs e)
        {
            BtnNowDayOrderClickEventHandler(sender, e);
        }

        private void btnDeal_Click(object sender, EventArgs e)
        {
            BtnDealClickEventHandler(sender, e);
        }

        private void btnTopIn_Click(object sender, EventArgs e)
        {
            BtnTopInClickEventHandler(sender, e);
        }

        private void btnTopOut_Click(object sender, EventArgs e)
        {
            BtnTopOutClickEventHandler(sender, e);
        }
        #endregion

        #region 头部登陆区按钮Hover效果事件

        /// <summary>
        /// 买入按钮--鼠标进入效果
        /// </summary>
        private void btnBuy_MouseHover(object sender, EventArgs e)
        {
            // Tag is unboxed as a bool selection flag, and the cast requires Tag to hold a boxed
            // bool. When the flag is true the button keeps its current image on hover; when false
            // it shows the hover variant. Every left-hand hover and leave handler below follows
            // this rule.
            bool su = (bool)(btnBuy.Tag);
            if (!su)
            {
                this.btnBuy.BackgroundImage = Resources.f2_3;
            }
        }

        /// <summary>
        /// 买入按钮--鼠标离开效果
        /// </summary>
        private void btnBuy_MouseLeave(object sender, EventArgs e)
        {
            // Leave restores the base image only when the button is not selected, mirroring hover,
            // so a selected button keeps its highlight as the mouse passes over it.
            bool su = (bool)(btnBuy.Tag);
            if (!su)
            {
                this.btnBuy.BackgroundImage = Resources.f2_1;
            }
        }

        /// <summary>
        /// 卖出按钮--鼠标进入效果
        /// </summary>
        private void btnSell_MouseHover(object sender, EventArgs e)
        {
            bool su = (bool)(btnSell.Tag);
            if (!su)
            {
                this.btnSell.BackgroundImage = Resources.f3_3;
            }
        }
        /// <summary>
        /// 卖出按钮--鼠标离开效果
        /// </summary>
        private void btnSell_MouseLeave(object sender, EventArgs e)
        {
            bool su = (bool)(btnSell.Tag);
            if (!su)
            {
                this.btnSell.BackgroundImage = Resources.f3_1;
            }
        }

        /// <summary>
        /// 撤单按钮--鼠标进入效果
        /// </summary>
        private void btnRevoke_MouseHover(object sender, EventArgs e)
        {
            bool su = (bool)(btnRevoke.Tag);
            if (!su)
            {
                this.btnRevoke.BackgroundImage = Resources.f4_3;
            }
        }
        /// <summary>
        /// 撤单按钮--鼠标离开效果
        /// </summary>
        private void btnRevoke_MouseLeave(object sender, EventArgs e)
        {
            bool su = (bool)(btnRevoke.Tag);
            if (!su)
            {
                this.btnRevoke.BackgroundImage = Resources.f4_1;
            }
        }

        /// <summary>
        /// 资金按钮--鼠标进入效果
        /// </summary>
        private void btnFund_MouseHover(object sender, EventArgs e)
        {
            bool su = (bool)(btnFund.Tag);
            if (!su)
            {
                this.btnFund.BackgroundImage = Resources.f7_3;
            }
        }
        /// <summary>
        /// 资金按钮--鼠标离开效果
        /// </summary>
        private void btnFund_MouseLeave(object sender, EventArgs e)
        {
            bool su = (bool)(btnFund.Tag);
            if (!su)
            {
                this.btnFund.BackgroundImage = Resources.f7_1;
            }
        }

        /// <summary>
        /// 当日委托按钮--鼠标进入效果
        /// </summary>
        private void btnNowDayOrder_MouseHover(object sender, EventArgs e)
        {
            bool su = (bool)(btnNowDayOrder.Tag);
            if (!su)
            {
                this.btnNowDayOrder.BackgroundImage = Resources.f8_3;
            }
        }
        /// <summary>
        /// 当日委托按钮--鼠标离开效果
        /// </summary>
        private void btnNowDayOrder_MouseLeave(object sender, EventArgs e)
        {
            bool su = (bool)(btnNowDayOrder.Tag);
            if (!su)
            {
                this.btnNowDayOrder.BackgroundImage = Resources.f8_1;
            }
        }

        /// <summary>
        /// 当日成交按钮--鼠标进入效果
        /// </summary>
        private void btnDeal_MouseHover(object sender, EventArgs e)
        {
            bool su = (bool)(btnDeal.Tag);
            if (!su)
            {
                this.btnDeal.BackgroundImage = Resources.f9_3;
            }
        }
        /// <summary>
        /// 当日成交--鼠标离开效果
        /// </summary>
        private void btnDeal_MouseLeave(object sender, EventArgs e)
        {
            bool su = (bool)(btnDeal.Tag);
            if (!su)
            {
                this.btnDeal.BackgroundImage = Resources.f9_1;
            }
        }

        /// <summary>
        /// btnTopIn and btnTopOut share the btn8 images: hovering either shows btn8_2, and leaving
        /// restores btn8.
        /// </summary>
        private void btnTopIn_MouseHover(object sender, EventArgs e)
        {
            bool su = (bool)(btnTopIn.Tag);
            if (!su)
            {
                this.btnTopIn.BackgroundImage = Resources.btn8_2;
            }

        }

        private void btnTopIn_MouseLeave(object sender, EventArgs e)
        {
            bool su = (bool)(btnTopIn.Tag);
            if (!su)
            {
                this.btnTopIn.BackgroundImage = Resources.btn8;
            }
        }

        private void btnTopOut_MouseHover(object sender, EventArgs e)
        {
            bool su = (bool)(btnTopOut.Tag);
            if (!su)
            {
                this.btnTopOut.BackgroundImage = Resources.btn8_2;
            }
        }

        private void btnTopOut_MouseLeave(object sender, EventArgs e)
        {
            bool su = (bool)(btnTopOut.Tag);
            if (!su)
            {
                this.btnTopOut.BackgroundImage = Resources.btn8;
            }
        }
        #endregion

        #region 头部登陆区标题按钮响应事件
        /// <summary>
        /// 多账户Click
        /// </summary>
        private void btnManyLoginAccount_Click(object sender, EventArgs e)
        {
            BtnManyLoginAccount_ClickEventHandler(sender, e);
        }
        /// <summary>
        /// 多账户Hover
        /// </summary>
        private void btnManyLoginAccount_MouseHover(object sender, EventArgs e)
        {
            // The right-hand buttons have no selection flag and swap images without a Tag check.
            // This one shows dzhdl_1 on hover and dzhdl on leave.
            this.btnManyLoginAccount.BackgroundImage = Resources.dzhdl_1;
        }
        /// <summary>
        /// 多账户Leave
        /// </summary>
        private void btnManyLoginAccount_MouseLeave(object sender, EventArgs e)
        {
            this.btnManyLoginAccount.BackgroundImage = Resources.dzhdl;
        }

        //切换账户
        private void cmbManyLoginAccount_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // Invokes the public delegate field directly, with the combo box as sender and the
            // combo's own value-changed arguments.
            CmbManyLoginAccount_ValueChangedEventHandler(sender, e);
        }
        /// <summary>
        /// 删除账户Hover
        /// </summary>
        private void btnDeleteAccount_MouseHover(object sender, EventArgs e)
        {
            this.btnDeleteAccount.BackgroundImage = Resources.注销2;
        }
        /// <summary>
        /// 删除账户Leave
        /// </summary>
        private void btnDeleteAccount_MouseLeave(object sender, EventArgs e)
        {
            this.btnDeleteAccount.BackgroundImage = Resources.注销1;
        }

        /// <summary>
        /// 刷新Hover
        /// </summary>
        private void btnAllFresh_MouseHover(object sender, EventArgs e)
        {
            this.btnAllFresh.BackgroundImage = Resources.刷新2;
        }
        /// <summary>
        /// 刷新Leave
        /// </summary>
        private void btnAllFresh_MouseLeave(object sender, EventArgs e)
        {
            this.btnAllFresh.BackgroundImage = Resources.刷新1;
        }

        /// <summary>
        /// 导出Hover
        /// </summary>
        private void btnAllOut_MouseHover(object sender, EventArgs e)
        {
            this.btnAllOut.BackgroundImage = Resources.导出2;
        }
        /// <summary>
        /// 导出Leave
        /// </summary>
        private void btnAllOut_MouseLeave(object sender, EventArgs e)
        {
            this.btnAllOut.BackgroundImage = Resources.导出1;
        }

        /// <summary>
        /// 锁定Click
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            // The lock, logout, refresh, export, system and help clicks all forward the original
            // sender and arguments to their matching public event.
            BtnLock_ClickEventHandler(sender, e);
        }
        /// <summary>
        /// 锁定Hover
        /// </summary>
        private void btnLock_MouseHover(object sender, EventArgs e)
        {
            this.btnLock.BackgroundImage = Resources.锁定2;
        }
        /// <summary>
        /// 锁定Leave
        /// </summary>
        private void btnLock_MouseLeave(object sender, EventArgs e)
        {
            this.btnLock.BackgroundImage = Resources.锁定1;
        }

        /// <summary>
        /// 设置Hover
        /// </summary>
        private void btnSystem_MouseHover(object sender, EventArgs e)
        {
            this.btnSystem.BackgroundImage = Resources.设置2;
        }
        /// <summary>
        /// 设置Leave
        /// </summary>
        private void btnSystem_MouseLeave(object sender, EventArgs e)
        {
            this.btnSystem.BackgroundImage = Resources.设置1;
        }

        /// <summary>
        /// 帮助Hover
        /// </summary>
        private void btnHelp_MouseHover(object sender, EventArgs e)
        {
            this.btnHelp.BackgroundImage = Resources.帮助2;
        }
        /// <summary>
        /// 帮助Leave
        /// </summary>
        private void btnHelp_MouseLeave(object sender, EventArgs e)
        {
            this.btnHelp.BackgroundImage = Resources.帮助1;
        }

        /// <summary>
        /// 手机Hover
        /// </summary>
        private void hsButtonOpen_MouseHover(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 手机Leave
        /// </summary>
        private void hsButtonOpen_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 注销账户 Click
        /// </summary>
        private void btnDeleteAccount_Click(object sender, EventArgs e)
        {
            BtnDeleteAccount_ClickEventHandler(sender, e);
        }
        /// <summary>
        /// 刷新Click
        /// </summary>
        private void btnAllFresh_Click(object sender, EventArgs e)
        {
            BtnAllFresh_ClickEventHandler(sender, e);
        }

        /// <summary>
        /// 导出Click
        /// </summary>
        private void btnAllOut_Click(object sender, EventArgs e)
        {
            BtnAllOut_ClickEventHandler(sender, e);
        }

        /// <summary>
        /// 设置Click
        /// </summary>
        private void btnSystem_Click(object sender, EventArgs e)
        {
            BtnSystem_ClickEventHandler(sender, e);
        }

        /// <summary>
        /// 帮助Click
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {

            BtnHelp_ClickEventHandler(sender, e);
        }

        /// <summary>
        /// 在交易界面中点开手机按钮事件
        /// </summary>
        private void hsButtonOpen_Click(object sender, EventArgs e)
        {
            // Forwards to ButtonOpen_ClickEventHandler without a null check, like the other click
            // handlers.
            ButtonOpen_ClickEventHandler(sender, e);
        }
        #endregion


        #region 头部登陆区--缩小
        /// <summary>
        /// 缩小
        /// </summary>
        private void btnTradeMin_Click(object sender, EventArgs e)
        {
            // Passes null for both sender and arguments instead of the button's own, so handlers
            // of BtnQuote_Click_1 cannot tell which control triggered them.
            this.BtnQuote_Click_1(null, null);
        }
        /// <summary>
        /// 缩小--Hover
        /// </summary>
        private void btnTradeMin_MouseHover(object sender, EventArgs e)
        {
            this.btnTradeMin.BackgroundImage = Resources.缩小2;
        }
        /// <summary>
        /// 缩小--Leave
        /// </summary>
        private void btnTradeMin_MouseLeave(object sender, EventArgs e)
        {
            this.btnTradeMin.BackgroundImage = Resources.缩小1;
        }

        /// <summary>
        /// 放大--Hover
        /// </summary>
        private void btnTradeMax_MouseHover(object sender, EventArgs e)
        {
            this.btnTradeMax.BackgroundImage = Resources.放大2;
        }
        /// <summary>
        /// 放大--Leave
        /// </summary>
        private void btnTradeMax_MouseLeave(object sender, EventArgs e)
        {
            this.btnTradeMax.BackgroundImage = Resources.放大1;
        }
        /// <summary>
        /// 放大--Click
        /// </summary>
        private void btnTradeMax_Click(object sender, EventArgs e)
        {
            // Calls the public event BtnTradeMax_Click, not this method; the two names differ only
            // in the case of the first letter.
            this.BtnTradeMax_Click(sender, e);
        }


        /// <summary>
        /// 关闭--Click
        /// </summary>
        private void btnTradeClose_Click(object sender, EventArgs e)
        {
            // Forwards the close click the same way, through the public BtnTradeClose_Click event.
            this.BtnTradeClose_Click(sender, e);
        }
        /// <summary>
        /// 关闭--Hover
        /// </summary>
        private void btnTradeClose_MouseHover(object sender, EventArgs e)
        {
            this.btnTradeClose.BackgroundImage = Resources.关闭2;
        }
        /// <summary>
        /// 关闭--Leave
        /// </summary>
        private void btnTradeClose_MouseLeave(object sender, EventArgs e)
        {
            this.btnTradeClose.BackgroundImage = Resources.关闭1;
        }
        #endregion
    }
}
