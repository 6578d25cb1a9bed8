/*
 * Declares the delegate types that the quote and trading screens use as callback signatures, plus
 * the Win32 scroll-bar enum and structure used for native interop. Nothing here holds state or
 * runs code; each delegate only fixes the parameter list and return type that a handler and its
 * invoker must share. Most delegates return void. GetStockTextDelegate, both otcexch-type
 * delegates and DeliveryApplyTBDelegate return string, and IsOKInMoneyDelegate returns bool. Two
 * history-query delegates take a TimeSpan by ref.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Runtime.InteropServices;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIns;
namespace Alnonex.Framework.AddIns
{
    #region 委托
    #region 行情
    /// <summary>
    /// The handler receives the hsButton instance itself and a System.Drawing Point, whose
    /// coordinates are integers.
    /// </summary>
    public delegate void showMenuStrip3Delegate(hsButton gather, Point loc);

    /// <summary>
    /// 输入窗口创建完成后调用的方法(委托)
    /// </summary>
    /// <param name="buyCode"></param>
    public delegate void useKeyBoardInvestorDelegate(string buyCode);

    /// <summary>
    /// 打开键盘(委托)
    /// </summary>
    /// <param name="stockCode"></param>
    /// <param name="p"></param>
    public delegate void UseKeyBoardDelegate(String stockCode, Point p);

    /// <summary>
    /// 更新公共数据(委托)
    /// </summary>
    public delegate void updateLockDataDelegate();

    /// <summary>
    /// 显示网页(委托)
    /// </summary>
    /// <param name="url"></param>
    public delegate void ShowExWebDelegate(String url);
    /// <summary>
    /// These three share one int-parameter shape, but C# delegate types are not interchangeable
    /// even with identical signatures, so an instance of one cannot be assigned to another; only a
    /// method group converts to each.
    /// </summary>
    public delegate void quitFuncDelegate(int indSec);
    public delegate void shenGouFundDelegate(int indSec);
    public delegate void productInfoDelegate(int indSec);
    public delegate void refreshDelegate();
    public delegate void ReInitCodeInfoDelegate();

    /// <summary>
    /// The handler gets the DevExpress grid view itself plus an index, so it can read row values
    /// directly; nothing in the signature bounds the index.
    /// </summary>
    public delegate void yuMaiDanOprDelegate(GridView gridView, int indexSel);
    public delegate void yuMaiDanDetDelegate(GridView gridView, int indexSel);
    /// <summary>
    /// Both arguments are plain strings, so an empty or null entrust number is not excluded by the
    /// type.
    /// </summary>
    public delegate void removeMaiDanOprQueryDelegate(string entrustNo,string otcexchType);
    
    /// <summary>
    /// 标题栏隐藏时候触发
    /// </summary>
    public delegate void TitlePanleDragDown();
    /// <summary>
    /// 五档明细鼠标移到买卖盘时
    /// </summary>
    public delegate void DealBuyAndSellQuoteChangeDelegatge(string buyAndSellFocusFlag);

    /// <summary>
    /// 清除选择的五档明细数据
    /// </summary>
    public delegate void ClearBuyAndSellFiveDelegate();
    /// <summary>
    /// 设置买盘价格
    /// </summary>
    /// <param name="dPrice"></param>
    public delegate void SetBuyPriceDelegate(decimal dPrice);
    /// <summary>
    /// 设置卖盘价格
    /// </summary>
    /// <param name="dPrice"></param>
    public delegate void SetSellPriceDelegate(decimal dPrice);
    #endregion

    #region 钱
    /// <summary>
    /// Amount and price are decimal rather than double, so a value such as 0.1 is held exactly and
    /// totals carry no binary rounding drift.
    /// </summary>
    public delegate void doInvestorBuyDelegate(string code,decimal amount,
decimal price);
    /// <summary>
    /// Unlike the buy delegate, the sell signature also carries a name string between code and
    /// amount.
    /// </summary>
    public delegate void doInvestorSellDelegate(string code, string name, decimal amount,decimal price);
    public delegate void getCCAmountDelegate(string code);
    public delegate void codeVoteDelegate(string code, string status);
    public delegate void changePasswordDelegate(string password,
           string newPassword, string passwordType);
    /// <summary>
    /// The List is a reference type, so the handler sees the caller's own list and any change it
    /// makes is visible to the caller.
    /// </summary>
    public delegate void cancleOrderThreadDelegate(List<string> entrustNo);
    public delegate void buyOrderThreadDelegate(List<string> entrustNo);

    /// <summary>
    /// Dates travel as decimals rather than DateTime. Because the TimeSpan is ref, the caller must
    /// pass an assignable, initialized variable and reads whatever the handler wrote once Invoke
    /// returns.
    /// </summary>
    public delegate void orderQueryHistoryDelegate(decimal startDate,
        decimal endDate, ref TimeSpan span);

    /// <summary>
    /// Same shape as the order-history delegate but a separate type, so a handler for one cannot be
    /// stored in the other.
    /// </summary>
    public delegate void doDealQueryHistoryDelegate(decimal startDate,
        decimal endDate, ref TimeSpan span);

    /// <summary>
    /// Code, property string and price; only the price is numeric.
    /// </summary>
    public delegate void buyAccountQueryDelegate(string code, string otcProp, decimal price);

    public delegate void dgvShenGouViewProceDelegate(string otccode, decimal price);
    public delegate void codeVoteCancleDelegate(string apply_no, string status);

    public delegate void sstUserInfoDelegate(string str);
    /// <summary>
    /// Compared with the investor sell delegate, this one drops the name and adds a label text
    /// string.
    /// </summary>
    public delegate void doSellDelegate(string code, decimal amount, decimal price, string lblText);

    /// <summary>
    /// 投资者买入操作后调用，显示界面
    /// </summary>
    /// <param name="code"></param>
    /// <param name="name"></param>
    /// <param name="otcexchType"></param>
    public delegate void DoBuyDelegate(string code, string name, string otcexchType);
    
    public delegate void CancleQuitInfoDelegate(string otc_code,string apply_no);
    public delegate void DelistingResultQueryDelegate(decimal startDate, decimal endDate);
    /// <summary>
    /// The handler receives the numeric control itself rather than its value, so it reads the
    /// current value at call time.
    /// </summary>
    public delegate void DoBuyAccountQueryDelegate(hsNumericUpDown nupBuyPrice);
    public delegate void DoDelistEntrustDelegate(ListingInfo listInfo);
    public delegate void BatchDelistEntrustDelegate(List<ListingInfo> ListingInfos);
    public delegate void SpayFareQueryDelegate(decimal begin_date, decimal end_date);
    public delegate void ExchangeRateQueryDelegate(string moneyType,string moneyTypeQ);
    public delegate void AppAccountQueryDelegate(decimal startDate, decimal endDate);
    public delegate void PaymentQueryDelegate();
    public delegate void PaymentHistoryQueryDelegate(decimal begin_date, decimal end_date,string transType);
    /// <summary>
    /// Ten positional parameters, five of them decimals in a row, so a swapped argument still
    /// compiles; callers must keep this exact order.
    /// </summary>
    public delegate void CancleAppointmentHostingCodeDelegate(string client_name,
     decimal curr_date, decimal curr_time, decimal back_amount,
     decimal apply_count, decimal approval_count, string cancel_operator,
     decimal cancel_date, string apply_type, string apply_no);

    /// <summary>
    /// Only the quit type string is passed, with no date range, unlike QuitOprQueryDelegate below.
    /// </summary>
    public delegate void QuitInfoQueryDelegate(string quit_type);

    public delegate void QuitOprQueryDelegate(decimal startDate, decimal endDate, string quit_type);

    /// <summary>
    /// The Pei, Jiao and Zhong query delegates and the fund history delegate all share this
    /// start/end decimal date pair.
    /// </summary>
    public delegate void PeiHaoQueryDelegate(decimal startDate, decimal endDate);
    
    public delegate void JiaoGeQueryDelegate(decimal startDate, decimal endDate);

    public delegate void ZhongQianQueryDelegate(decimal startDate, decimal endDate);

    public delegate void ShenGouFundHistoryQueryDelegate(decimal startDate, decimal endDate);

    /// <summary>
    /// 交割询问
    /// </summary>
    /// <param name="code"></param>
    public delegate void  DeliveryQueryDelegate(string code);
    public delegate void CancleDeliveryApplyDelegate(decimal serialNo, string code, decimal date);
    /// <summary>
    /// Nine parameters ending in a remark string; the TB variant below has the same first eight and
    /// returns a string instead of void.
    /// </summary>
    public delegate void DeliveryApplyDelegate(string otcCode, decimal occurAmount, string pickingType,string pickingAddress,
    decimal pickingDate,string phone_code,string picking_name,decimal time,string remark);

    public delegate string DeliveryApplyTBDelegate(string otcCode, decimal occurAmount, string pickingType, string pickingAddress,
    decimal pickingDate, string phone_code, string picking_name, decimal time);



    /// <summary>
    /// 轮訓查詢錢數狀態是否金轉銀成功
    /// </summary>
    /// <param name="bankNo"></param>
    public delegate bool IsOKInMoneyDelegate(string bankNo);
    
    /// <summary>
    /// 初始化投资者个人资料
    /// </summary>
    public delegate void InitSCOtherInfoBuyDelegate(string stockCode, string flag);

    /// <summary>
    /// Takes no input and returns a string, so the invoker relies solely on the handler's current
    /// state.
    /// </summary>
    public delegate string GetStockTextDelegate();
    
    /// <summary>
    /// 打开查询卡号
    /// </summary>
    /// <param name="lbltxtbox1"></param>
    public delegate void GetAddressInfoDelegate(String lbltxtbox1);

    /// <summary>
    /// 取得银行卡余额
    /// </summary>
    /// <param name="pwd"></param>
    /// <param name="bankNO"></param>
    /// <param name="currency"></param>
    public delegate void GetBankBalanceDelegate(string pwd, string bankNO, string currency);
    /// <summary>
    /// 手机验证
    /// </summary>
    /// <param name="balance"></param>
    public delegate void MobileCodeDelegate(string balance);
    /// <summary>
    /// 银行出金
    /// </summary>
    /// <param name="bankNo"></param>
    /// <param name="moneyType"></param>
    /// <param name="amount"></param>
    /// <param name="transType"></param>
    /// <param name="fundPassword"></param>
    public delegate void PaymentInOperateBFDelegate(string bankNo, string moneyType, decimal amount, string transType, string fundPassword);
    /// <summary>
    /// 银行出金
    /// </summary>
    /// <param name="MsgInfo"></param>
    /// <param name="bankNo"></param>
    /// <param name="bankAccount"></param>
    /// <param name="inAmountHK"></param>
    public delegate void PaymentInOperateDelegate(String MsgInfo, String bankNo, String bankAccount, String inAmountHK);

    /// <summary>
    /// 银行出金
    /// </summary>
    /// <param name="bankNo"></param>
    /// <param name="bankAccount"></param>
    /// <param name="amount"></param>
    /// <param name="transType"></param>
    public delegate void PaymentInOperateDelegateHK(String bankNo, String bankAccount, decimal amount, String transType);

    /// <summary>
    /// 取消出金
    /// </summary>
    /// <param name="serial_no_t"></param>
    /// <param name="build_date"></param>
    public delegate void PaymentInCancleDelegate(string serial_no_t, decimal build_date);
    /// <summary>
    /// 出金查询(港币)
    /// </summary>
    /// <param name="startDate"></param>
    /// <param name="endDate"></param>
    /// <param name="transType"></param>
    public delegate void PaymentQueryHKDelegate(decimal startDate, decimal endDate, string transType);
    /// <summary>
    /// The two delegates below differ only in letter case; C# is case-sensitive, so they are
    /// distinct types with identical signatures.
    /// </summary>
    public delegate string GetOtcexchTypeDelegate(string stockCode);
    public delegate string getOtcexchTypeDelegate(string stockCode);
    /// <summary>
    /// Four strings, with price level and buy/sell flag passed as text rather than numbers.
    /// </summary>
    public delegate void ReflashPrice(string level_price, string stock_code, string entrust_bs, string entrustNo);

    /// <summary>
    /// Follows the (object sender, EventArgs-style) pattern, so an existing value-changed event
    /// handler method can be converted to this type.
    /// </summary>
    public delegate void CmbManyLoginAccount_ValueChangedDelegate(object sender, ComboBoxValueChangedEventArgs e);

    public delegate void BankTip();

    /// <summary>
    /// This and the wallet delegate below share one string signature but remain separate types.
    /// </summary>
    public delegate void sendChongBiAddressDelegate(string trade_coin_code);

    public delegate void sendReflashWalletDelegate(string trade_coin_code);
    #endregion

    #region 账户设置
    #region 使用的win32方法
    /// <summary>
    /// Values match the Win32 SB_ constants passed as the bar selector to scroll-bar API calls;
    /// SB_BOTH is accepted only where both bars can be addressed at once, such as showing or hiding
    /// them.
    /// </summary>
    internal enum ScrollBarDirection
    {
        SB_HORZ = 0,
        SB_VERT = 1,
        SB_CTL = 2,
        SB_BOTH = 3
    }
    /// <summary>
    /// Sequential layout keeps field order identical to the native SCROLLINFO; seven 4-byte fields
    /// give 28 bytes, which cbSize must hold before any call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct SCROLLINFO
    {
        public uint cbSize;
        /// <summary>
        /// Flags choosing which of the following fields the native call reads or fills; unflagged
        /// fields are ignored.
        /// </summary>
        public uint fMask;
        public int nMin;
        public int nMax;
        /// <summary>
        /// Page size in the same units as nMin and nMax, which sets the thumb's proportional
        /// length.
        /// </summary>
        public uint nPage;
        public int nPos;
        /// <summary>
        /// Thumb position while it is being dragged; it is only read back from Win32, never applied
        /// when setting.
        /// </summary>
        public int nTrackPos;
    }
    #endregion


    #endregion
    #endregion
}
