/*
 * Holds the state of a trading add-in view derived from AddInPartBase. It has a few working
 * fields, a connection handle exposed as T2, and Win32 imports for last-input time, window
 * dragging and INI reading. The rest are control fields for grids, order-entry boxes, quote
 * labels, a soft keyboard, navigation items and status-strip labels. No method bodies are declared
 * here. Every field starts at its C# default (null, 0 or false) unless it carries an initializer,
 * so any code reading one must run after it has been assigned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using AddIns_Global_View;

using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraNavBar;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP;
using Alnonex.Framework.Quote;
using Alnonex.Framework.UIFrame;

using Microsoft.VisualBasic.PowerPacks;

using Microsoft.Win32.SafeHandles;

namespace Alnonex.Framework.AddIns
{
    [AddInPart("aa", "模版", "devuser01", "1.0.0", "提供开发模版样例详细说明", "Template")]
    public partial class aView : AddInPartBase
    {



        #region 变量区

        /// <summary>
        /// Has no initializer, so it stays null until a form instance is assigned; callers that
        /// show or reuse it must check for null first.
        /// </summary>
        private FrmListingDetail frmListingDetail;
        /// <summary>
        /// Shared table with no initializer, null until some method assigns a DataTable; readers
        /// must either run after that assignment or test for null.
        /// </summary>
        private DataTable dataT;
        /// <summary>
        /// Maps a string key to an int row number. Add throws on a duplicate key and the indexer
        /// throws on a missing key, so lookups are safer through TryGetValue or ContainsKey. A
        /// stored row number only stays correct while the grid rows keep their order and count;
        /// after a re-sort, insert or removal the map has to be rebuilt.
        /// </summary>
        Dictionary<string, int> DictionaryHold;//用于保存 持仓股的行号

        private string moneyTypeIn;
        /// <summary>
        /// The explicit 0 matches the int default, so this field and the next one start at zero
        /// whether or not the initializer is kept.
        /// </summary>
        private int returnInt = 0;
        private int functionID = 0;
        private frmDelistView formDelistView;
        /// <summary>
        /// Null here is the same as the default and is the only way to tell that no popup form has
        /// been assigned yet; code that opens the popup can test it before creating a new one.
        /// </summary>
        private KeyBoardPopupForm keyBoardLoginForm = null;
        /// <summary> 与T2的连接 </summary>
        public IT2DataHandler T2;
        private const int WM_DEVICECHANGE = 256;


        #endregion

        #region 外部动态链接库

        //GetLastInputInfo函数返回最后输入（键盘或鼠标事件）的时间值
        [DllImport("user32.dll")]
        public static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        //窗体非客户区移动相关------ 移动窗体程强制放开鼠标
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Sent with SendMessage, this message carries a system command in wParam. Paired with
        /// ReleaseCapture first, it lets Windows run its own window-move loop.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// Adding HTCAPTION to this value gives 0xF010 + 2 = 0xF012, the wParam Windows treats as a
        /// move started from the caption bar. A borderless window can then be dragged from any area
        /// whose mouse-down sends it.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        /// <summary>
        /// Hit-test code for the caption area; it is only useful when added to SC_MOVE as the
        /// wParam of a WM_SYSCOMMAND message.
        /// </summary>
        public const int HTCAPTION = 2;
        /// <summary>
        /// SendMessage is synchronous: it returns only after the target window procedure has
        /// handled the message. A move started this way therefore returns once the user releases
        /// the mouse.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern bool SendMessage(System.IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Reads one key from a section of an INI-format file into the StringBuilder, writing at
        /// most size characters. The def text is copied instead when the section, key or file is
        /// absent. The StringBuilder must be created with at least size capacity, or the native
        /// call can write past the managed buffer.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion

        #region 窗口属性

        /// <summary>
        /// Container the add-in is hosted in; null until assigned, so nothing may use it during
        /// field initialization.
        /// </summary>
        private IAddInContainer addInContainer;
        /// <summary>
        /// Communication service reference with no initializer, null until assigned.
        /// </summary>
        private ICommunication communication;
        /// <summary>
        /// Written with its full type name because both System.Timers and System.Windows.Forms are
        /// imported and both define Timer, so a bare Timer would not compile. A WinForms timer
        /// raises Tick on the UI thread, so its handlers may touch controls without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer time;
        /// <summary>
        /// A single ToolTip component can serve many controls through SetToolTip, so one field is
        /// enough for the whole view.
        /// </summary>
        private ToolTip toolTip1;
        private UCMenu ucMenu1;
        private UCTrade ucTrade1;
        /// <summary>
        /// Starts as an empty string rather than null, so it can be concatenated or displayed
        /// before any error text has been stored.
        /// </summary>
        private string T2errorInfo = "";
        #endregion

        #region UI
        private hsPanel hsPanel20;
        private ToolStripLabel toolStripLabelConnect;
        private ToolStripLabel toolStripLabelInfo;
        private ToolStripLabel toolStripLabel2;
        private hsPanel hsPanelUnVisibleBtn;
        private hsPanel hsPanel10;
        private hsPanel hsPanel33;
        private hsSplitContainer hsSplitContainer2;
        private hsPanel hsPanel3;
        private hsPanel hsPanel2;
        private UCQuoteEx ucQuoteEx1;
        private hsPanel hsPanel1;
        private Alnonex.Framework.Quote.QuotePanel quotePanel1;
        private hsPanel hsPanel12;
        private hsButton btnLogin;
        private hsLabel hsLabel40;
        /// <summary>
        /// Account entry is a combo box, so the account can be typed or picked from a list of
        /// items.
        /// </summary>
        private hsComboBox tbAccount;
        private hsLabel hsLabel37;
        private hsLabel hsLabel3;
        private TextBox tbPassword;
        private hsPanel hsPanel5;
        private hsPanel hsPanel6;
        private hsPanel hsPanel11;
        private hsPanel hsPanelLeftTop;
        private hsPanel hsPanel7;
        private hsPanel hsPanel9;
        private hsPanel hsPanel17First;
        private hsButton btnCJOut;
        private hsButton btnCJFresh;
        private hsPanel hsPanel16First;
        private hsButton btnDDOut;
        private hsButton btnDDCD;
        private hsButton btnDDFresh;
        private hsPanel hsPanel15First;
        private hsButton btnCCOut;
        private hsButton btnCCFresh;
        private hsPanel hsPanel14First;
        private hsButton btnCDOut;
        private hsButton btnCD;
        private hsButton btnCDfresh;
        private hsPanel hsPanel58;
        private ToolStripLabel toolStripLabelTime;
        /// <summary>
        /// Same fully qualified WinForms timer type as time; its Tick also runs on the UI thread,
        /// and Stop must be called to keep it from firing after the view is closed.
        /// </summary>
        private System.Windows.Forms.Timer lockTimer;
        /// <summary>
        /// A third UI-thread timer. Each timer fires on its own Interval, so their handlers can
        /// interleave but never run at the same moment on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer freshTimer;
        private hsFlowLayoutPanel hsFlowLayoutPanel6;
        private hsFlowLayoutPanel hsFlowLayoutPanel5;
        private hsFlowLayoutPanel hsFlowLayoutPanel4;
        private hsFlowLayoutPanel hsFlowLayoutPanel3;
        private hsPanel hsPanelInvestorBuy;
        private hsPanel hsPanelInvestorSell;
        private hsPanel hsPanel20First;
        private hsFlowLayoutPanel hsFlowLayoutPanel7;
        private hsButton btnTransferOut;
        private hsButton btnTransferFresh;
        private hsPanel hsPanel23Fourth;
        private hsPanel hsPanel23Third;
        /// <summary>
        /// Grid field for one of the order-entry panels. The other grid, dgvHoldAmount5, sits
        /// beside the sell-side controls declared further down.
        /// </summary>
        private hsDataGridView dgvHoldAmount4;
        private hsPanel hsPanel23First;
        private hsLabel lbInvestorBuyApplySell;
        private hsLabel lbInvestorBuyAmount;
        private hsLabel lbInvestorBuyLow;
        private hsLabel lbInvestorBuyGains;
        private hsLabel lbInvestorBuyOpen;
        private hsLabel lbInvestorBuyApplyBuy;
        private hsLabel lbInvestorBuyPreprice;
        private hsLabel hsLabel155;
        private hsLabel lbInvestorBuyHigh;
        private hsLabel lbInvestorBuyUpDown;
        /// <summary>
        /// The labels from here through S10 form 20 numbered pairs, B1 to B10 and S1 to S10, each
        /// with one A label and one P label: 40 labels in all. Code that fills them by number must
        /// cover all 20 pairs or stale text stays on screen.
        /// </summary>
        private hsLabel lbInvestorBuyB10A;
        private hsLabel lbInvestorBuyB10P;
        private hsLabel lbInvestorBuyB9A;
        private hsLabel lbInvestorBuyB9P;
        private hsLabel lbInvestorBuyB8A;
        private hsLabel lbInvestorBuyB8P;
        private hsLabel lbInvestorBuyB7A;
        private hsLabel lbInvestorBuyB7P;
        private hsLabel lbInvestorBuyB6A;
        private hsLabel lbInvestorBuyB6P;
        private hsLabel lbInvestorBuyB5A;
        private hsLabel lbInvestorBuyB5P;
        private hsLabel lbInvestorBuyB4A;
        private hsLabel lbInvestorBuyB4P;
        private hsLabel lbInvestorBuyB3A;
        private hsLabel lbInvestorBuyB3P;
        private hsLabel lbInvestorBuyB2A;
        private hsLabel lbInvestorBuyB2P;
        private hsLabel lbInvestorBuyS1A;
        private hsLabel lbInvestorBuyS1P;
        private hsLabel lbInvestorBuyS2A;
        private hsLabel lbInvestorBuyS2P;
        private hsLabel lbInvestorBuyS3A;
        private hsLabel lbInvestorBuyS3P;
        private hsLabel lbInvestorBuyS4A;
        private hsLabel lbInvestorBuyS4P;
        private hsLabel lbInvestorBuyS5A;
        private hsLabel lbInvestorBuyS5P;
        private hsLabel lbInvestorBuyS6A;
        private hsLabel lbInvestorBuyS6P;
        private hsLabel lbInvestorBuyS7A;
        private hsLabel lbInvestorBuyS7P;
        private hsLabel lbInvestorBuyS8A;
        private hsLabel lbInvestorBuyS8P;
        private hsLabel lbInvestorBuyS9A;
        private hsLabel lbInvestorBuyS9P;
        private hsLabel lbInvestorBuyNowPrice;
        private hsLabel hsLabel98;
        private hsLabel hsLabel99;
        private hsLabel lable;
        private hsLabel hsLabel101;
        private hsLabel hsLabel102;
        private hsLabel lbInvestorBuyB1A;
        private hsLabel lbInvestorBuyB1P;
        private hsLabel lbInvestorBuyS10A;
        private hsLabel lbInvestorBuyS10P;
        private hsLabel hsLabel87;
        private hsLabel hsLabel88;
        private hsLabel lbInvestorBuyMoney;
        private hsLabel hsLabel90;
        private hsLabel hsLabel91;
        private hsLabel hsLabel92;
        private hsLabel hsLabel77;
        private hsLabel hsLabel78;
        private hsLabel hsLabel79;
        private hsLabel hsLabel80;
        private hsLabel hsLabel81;
        private hsLabel hsLabel82;
        private hsLabel hsLabel83;
        private hsLabel hsLabel84;
        private hsLabel hsLabel85;
        private hsLabel hsLabel86;
        private hsLabel hsLabel72;
        private hsLabel hsLabel73;
        private hsLabel hsLabel74;
        private hsLabel hsLabel75;
        private hsLabel hsLabel76;
        private hsLabel hsLabel71;
        private hsLabel hsLabel70;
        private hsLabel hsLabel69;
        private hsLabel hsLabel68;
        private hsLabel hsLabel67;
        /// <summary>
        /// LineShape controls from the VisualBasic PowerPacks library are only drawn when hosted
        /// inside a ShapeContainer, which is itself the Control placed on a panel. The line below
        /// therefore depends on this container being added first.
        /// </summary>
        private ShapeContainer shapeContainer5;
        private LineShape lineShape6;
        private Label lbLoginPassword;
        private hsPanel hsPanel23Second;
        /// <summary>
        /// Code entry for the buy side; a plain TextBox, so its text arrives unvalidated and must
        /// be checked before use.
        /// </summary>
        private TextBox tbInvestorBuyCode;
        private hsRadioButton hsRadioButton9;
        private hsRadioButton hsRadioButton10;
        private hsRadioButton hsRadioButton11;
        private hsRadioButton hsRadioButton12;
        private hsLabel hsLabel11;
        private hsNumericUpDown nudInvestorBuyAmount;
        private hsLabel hsLabel12;
        private hsButton hsButton6;
        private hsTextBox tbInvestorBuyMax;
        private hsTextBox tbInvestorBuyFund;
        private hsLabel hsLabel13;
        private hsNumericUpDown nudInvestorBuyPrice;
        private hsLabel lbInvestorBuyName;
        private hsButton btnInvestorBuy;
        private hsLabel hsLabel15;
        private hsLabel hsLabel58;
        private hsLabel hsLabel63;
        private hsLabel hsLabel64;
        private hsLabel hsLabel65;
        private hsPanel hsPanel24Second;
        /// <summary>
        /// Sell-side counterpart of tbInvestorBuyCode. The sell fields from here to hsLabel103
        /// mirror the buy fields one for one, so a change to one side usually needs the same change
        /// on the other.
        /// </summary>
        private TextBox tbInvestorSellCode;
        private hsRadioButton hsRadioButton13;
        private hsRadioButton hsRadioButton14;
        private hsRadioButton hsRadioButton15;
        private hsRadioButton hsRadioButton16;
        private hsLabel hsLabel14;
        private hsNumericUpDown nudInvestorSellAmount;
        private hsLabel hsLabel89;
        private hsButton hsButton7;
        private hsTextBox tbInvestorSellMax;
        private hsTextBox tbInvestorSellFund;
        private hsLabel hsLabel93;
        private hsNumericUpDown nudInvestorSellPrice;
        private hsLabel lbInvestorSellName;
        private hsButton btnInvestorSell;
        private hsLabel hsLabel95;
        private hsLabel hsLabel96;
        private hsLabel hsLabel97;
        private hsLabel hsLabel100;
        private hsLabel hsLabel103;
        private hsFlowLayoutPanel hsFlowLayoutPanel10;
        private hsButton btnAgreementOut;
        private hsButton btnAgreementFresh;
        private hsFlowLayoutPanel hsFlowLayoutPanel8;
        private hsButton btnPriceOut;
        private hsButton btnPriceFresh;
        private hsFlowLayoutPanel hsFlowLayoutPanel9;
        private hsButton btnPriceSOut;
        private hsButton btnPriceSFresh;
        private hsFlowLayoutPanel hsFlowLayoutPanel11;
        private hsButton btnAgreementSOut;
        private hsButton btnAgreementSFresh;
        private hsContextMenuStrip hsContextMenuStrip1;
        /// <summary>
        /// Menu item declared next to the first context menu strip. It shows on right-click only
        /// once it has been added to a strip's Items and that strip has been attached to a control.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItemCancel;
        private hsContextMenuStrip hsContextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItemOrder;
        private ToolStripLabel nowAccount;
        private hsButton btnCancleLogin;
        private hsButton btnLoginExit;
        private hsPanel hsPanel24Third;
        private hsDataGridView dgvHoldAmount5;
        private hsPanel hsPanel24First;
        private hsButton btnSoftKeyBoard;
        /// <summary>
        /// Table layout that the soft-keyboard buttons can be placed into by row and column.
        /// </summary>
        private hsTableLayoutPanel hsTableLayoutPanel7;
        /// <summary>
        /// The btnSoftKeyBoard fields run from 1 to 47 with no gap, although they are declared out
        /// of order. The hsButton fields mixed among them carry other numbers, so code that walks
        /// the keys by number must not expect hsButton entries in that range.
        /// </summary>
        private hsButton btnSoftKeyBoard19;
        private hsButton btnSoftKeyBoard18;
        private hsButton btnSoftKeyBoard13;
        private hsButton btnSoftKeyBoard11;
        private hsButton btnSoftKeyBoard12;
        private hsButton btnSoftKeyBoard17;
        private hsButton btnSoftKeyBoard14;
        private hsButton btnSoftKeyBoard15;
        private hsButton btnSoftKeyBoard16;
        private hsButton btnSoftKeyBoard2;
        private hsButton btnSoftKeyBoard20;
        private hsButton btnSoftKeyBoard1;
        private hsButton btnSoftKeyBoard21;
        private hsButton btnSoftKeyBoard3;
        private hsButton btnSoftKeyBoard4;
        private hsButton btnSoftKeyBoard5;
        private hsButton btnSoftKeyBoard6;
        private hsButton btnSoftKeyBoard7;
        private hsButton btnSoftKeyBoard8;
        private hsButton btnSoftKeyBoard9;
        private hsButton btnSoftKeyBoard10;
        private hsButton hsButton68;
        private hsButton hsButton65;
        private hsButton btnSoftKeyBoard47;
        private hsButton hsButton62;
        private hsButton btnSoftKeyBoard22;
        private hsButton btnSoftKeyBoard23;
        private hsButton btnSoftKeyBoard24;
        private hsButton btnSoftKeyBoard25;
        private hsButton btnSoftKeyBoard26;
        private hsButton hsButton48;
        private hsButton btnSoftKeyBoard27;
        private hsButton btnSoftKeyBoard28;
        private hsButton btnSoftKeyBoard29;
        private hsButton btnSoftKeyBoard30;
        private hsButton btnSoftKeyBoard31;
        private hsButton btnSoftKeyBoard32;
        private hsButton btnSoftKeyBoard33;
        private hsButton btnSoftKeyBoard34;
        private hsButton btnSoftKeyBoard35;
        private hsButton btnSoftKeyBoard36;
        private hsButton btnSoftKeyBoard37;
        private hsButton hsButton59;
        private hsButton btnSoftKeyBoard38;
        private hsButton btnSoftKeyBoard40;
        private hsButton btnSoftKeyBoard39;
        private hsButton btnSoftKeyBoard41;
        private hsButton btnSoftKeyBoard42;
        private hsButton btnSoftKeyBoard43;
        private hsButton btnSoftKeyBoard44;
        private hsButton btnSoftKeyBoard45;
        private hsButton btnSoftKeyBoard46;
        private hsButton hsButton85;
        private hsButton hsButton84;
        private hsButton hsButton83;
        private hsButton hsButton82;
        private hsButton hsButton80;
        private hsButton hsButton74;
        private hsButton hsButton73;
        private hsButton hsButton81;
        private hsButton hsButton20;
        private hsPanel hsPanel61;
        private hsPanel hsPanel73;
        private hsFlowLayoutPanel hsFlowLayoutPanel20;
        private hsPanel hsPanel74;
        /// <summary>
        /// Fifteen NavBarGroup fields, navBarGroup1 to navBarGroup15, are declared. An item appears
        /// under a group only after it is linked to that group's item links.
        /// </summary>
        private NavBarGroup navBarGroup1;
        /// <summary>
        /// Navigation items, each raising its own LinkClicked event when chosen in the nav bar.
        /// </summary>
        private NavBarItem btnLeftShengGouFund;
        private NavBarItem btnLeftShengGouFundHistory;
        private NavBarItem btnLeftShengGou;
        private NavBarItem btnLeftProductInfo;
        private NavBarItem btnLeftAppointmentHosting;
        private NavBarItem btnLeftQuitInfo;
        private NavBarItem btnLeftQuitOprInfo;
        private NavBarItem btnLeftQuitInfoQY;
        private NavBarItem btnLeftQuitOprInfoQY;
        private NavBarGroup navBarGroup2;
        private NavBarGroup navBarGroup3;
        private NavBarGroup navBarGroup4;
        private NavBarGroup navBarGroup5;
        private NavBarGroup navBarGroup6;
        private NavBarGroup navBarGroup7;
        private NavBarGroup navBarGroup8;
        private NavBarGroup navBarGroup9;
        private NavBarGroup navBarGroup10;
        private NavBarGroup navBarGroup11;
        private NavBarGroup navBarGroup12;
        private NavBarGroup navBarGroup13;
        private NavBarGroup navBarGroup14;
        private NavBarGroup navBarGroup15;
        private NavBarItem btnLeftBuy;
        private NavBarItem btnLeftSell;
        private NavBarItem btnLeftBuyAndSell;
        private NavBarItem btnLeftMaiDanBuy;
        private NavBarItem btnLeftMaiDanSell;
        private NavBarItem btnLeftCancle;
        private NavBarItem btnLeftDelivery;
        private NavBarItem btnLeftHold;
        private NavBarItem btnLeftOrder;
        private NavBarItem btnLeftDeal;
        private NavBarItem btnLeftHistoryOrder;
        private NavBarItem btnLeftHistoryDeal;
        private NavBarItem btnLeftJiaoGe;
        private NavBarItem btnLeftSpaySkfare;
        private NavBarItem btnLeftPeiHao;
        private NavBarItem btnLeftZhongQian;
        private NavBarItem btnLeftBankToEx;
        private NavBarItem btnLeftExToBank;
        private NavBarItem btnLeftTransfer;
        private NavBarItem btnLeftBankMoney1;
        private NavBarItem btnLeftPriceBuy;
        private NavBarItem btnLeftPriceSell;
        private NavBarItem btnLeftDefineBuy;
        private NavBarItem btnLeftDefineSell;
        private NavBarItem btnLeftInvestorBuy;
        private NavBarItem btnLeftInvestorSell;
        private NavBarItem btnLeftMakerBuy;
        private NavBarItem btnLeftHuBaoBuy;
        private NavBarItem btnLeftHuBaoSell;
        private NavBarItem btnLeftBankToExHK;
        private NavBarItem btnLeftExToBankHK;
        private NavBarItem btnLeftTransferHK;
        private NavBarItem btnLeftBankMoney;
        private NavBarItem btnLeftChangePassword;
        private NavBarItem btnLeftChangePasswordDY;
        private NavBarItem btnLeftBankExWeb;
        private NavBarItem btnLeftBankExLiuShuiWeb;
        /// <summary>
        /// Custom nav bar that hosts the groups and items above.
        /// </summary>
        private MyNavBarControl navBarControl1;
        private NavBarItem btnLeftQianYue;
        private NavBarItem btnLeftDeliveryDYYT;
        private NavBarItem btnLeftTouPiaoBiaoJue;
        private NavBarItem btnLeftTouPiaoBiaoQuery;
        private NavBarItem btnLeftCGSShengGou;
        private NavBarItem btnLeftCGSShengGouFund;
        private NavBarItem btnLeftCGSZhongQian;
        private NavBarItem btnLeftXNBCZ;
        private NavBarItem btnLeftXNBCX;
        /// <summary>
        /// Status strip whose ToolStripLabel fields show text only. Their values have to be written
        /// into Text by code, for example from the UI-thread timers.
        /// </summary>
        private hsToolStrip hsToolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel toolStripLabel6;
        private ToolStripLabel toolStripLabel9;
        private ToolStripLabel toolStripLabel10;
        private ToolStripLabel toolStripLabel7;
        private ToolStripLabel toolStripLabel8;
        private ToolStripLabel toolStripLabel11;
        private hsLinkLabel hsLinkLabel1;
        private hsButton btnLockClose;
        private hsButton btnLockMin;
        private hsPanel hsPanel76;
        private ToolStripLabel toolStripLabel12;
        /// <summary>
        /// DevExpress repository item that a grid column can use as an in-place check-box editor;
        /// one repository item can be shared by several columns.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// DevExpress AlertControl pops small alert windows on screen through its Show calls; the
        /// field alone displays nothing.
        /// </summary>
        private AlertControl alertControl1;
        private ToolStripLabel toolStripLabelIndex;
        private ToolStripLabel toolStripIndexpre;
        private ToolStripLabel toolStripIndexAll;
        private ToolStripLabel toolStripLabelge1;
        private ToolStripLabel toolStripIndexup;
        private ToolStripLabel toolStripLabelge2;
        /// <summary>
        /// Third context menu, declared with two menu-item fields after it; those items act only
        /// after being added to a strip's Items.
        /// </summary>
        private hsContextMenuStrip hsContextMenuStrip3;
        private ToolStripMenuItem codeOperate;
        private ToolStripMenuItem dateCodeOperate;
        private ToolStripLabel toolStripLabelge3;
        private ToolStripLabel toolStripLabelAmount;
        private ToolStripLabel toolStripLabelBalance;
        private ToolStripLabel toolStripLabelnull;
        #endregion
    }
}
