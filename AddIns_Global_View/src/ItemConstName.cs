/*
 * Collects the string keys for groups and items, quote list columns, quote detail fields and trade
 * buttons, so every user of a key refers to one constant. Group keys end in Group and item keys in
 * Item; list column keys end in ItemName and detail keys in ItemNameInfo. Nearly every value
 * equals its constant's name, but a few do not. Matching must therefore go through the constants,
 * not through strings rebuilt from the names.
 */
namespace AddIns_Global_View
{
    /// <summary>
    /// Holds only const strings. Their values are copied into any assembly compiled against them,
    /// so after changing one, those callers must be rebuilt.
    /// </summary>
    public class ItemConstName
    {
        /// <summary>
        /// Each block starts with a group key followed by its item keys; the grouping exists only
        /// by position in this file, since nothing here links an item to its group.
        /// </summary>
        public const string YYTGGroup = "YYTGGroup";
        public const string CPXXItem = "CPXXItem";
        public const string YYXXItem = "YYXXItem";

        public const string JYWTGroup = "JYWTGroup";
        public const string PTMRItem = "PTMRItem";
        public const string PTMCItem = "PTMCItem";
        public const string CXWTItem = "CXWTItem";
        public const string SXWTItem = "SXWTItem";
        /// <summary>
        /// The value starts with WM while the name starts with MM, so text built from the name,
        /// such as "MMWTItem", will not match this key.
        /// </summary>
        public const string MMWTItem = "WMWTItem";
        /// <summary>
        /// Variant key with a trailing M; it shares the WM prefix of the value above, not the MM of
        /// the names.
        /// </summary>
        public const string MMWTItemM = "WMWTItemM";//竖版

        public const string XPSGGroup = "XPSGGroup";
        public const string SGItem = "SGItem";
        public const string SGCXItem = "SGCXItem";
        public const string SGGDItem = "SGGDItem";
        public const string PHCXItem = "PHCXItem";
        public const string ZQCXItem = "ZQCXItem";

        /// <summary>
        /// Each item mirrors one of the block above with a CGS prefix added, except SGGDItem and
        /// PHCXItem, which have no CGS counterpart.
        /// </summary>
        public const string CGSXPSGGroup = "CGSXPSGGroup";
        public const string CGSSGItem = "CGSSGItem";
        public const string CGSSGCXItem = "CGSSGCXItem";
        public const string CGSZQCXItem = "CGSZQCXItem";



        //新添考虑
        public const string THJGGroup = "THCXGroup";//退货
        /// <summary>
        /// The group constant just above is named THJGGroup but holds "THCXGroup", so that group's
        /// key at runtime is THCXGroup.
        /// </summary>
        public const string THSQItem = "THSQItem";//退货
        public const string XNBCZGroup = "XNBCZGroup";//小牛操盘
        public const string XNBCZItem = "XNBCZItem";//小牛操盘
        public const string XNBCXItem = "XNBCXItem";//小牛查询
        public const string TPBJGroup = "TPBJGroup";//天平T+0
        public const string TPBJItem = "TPBJItem";//天平T+0
        public const string TPCXItem = "TPCXItem";//天平T+0
        /// <summary>
        /// These DY-suffixed keys form a separate group from THJGGroup, and here the group value
        /// matches its name.
        /// </summary>
        public const string THJGDYGroup = "THJGDYGroup";//退货-直销
        public const string THSQDYItem = "THSQDYItem";//退货-直销
        public const string THCXDYItem = "THCXDYItem";//退货-直销
        
        

        public const string XXCXGroup = "XXCXGroup";
        public const string ZJCCItem = "ZJCCItem";
        public const string DRDDItem = "DRDDItem";
        public const string DRCJItem = "DRCJItem";
        public const string LSWTItem = "LSWTItem";
        public const string LSCJItem = "LSCJItem";
        public const string JGCXItem = "JGCXItem";
        public const string BGFCXItem = "BGFCXItem";

        public const string YZZZGroup = "YZZZGroup";
        public const string YHZJYSItem = "YHZJYSItem";
        public const string JYSZYHItem = "JYSZYHItem";
        public const string ZZLSItem = "ZZLSItem";
        public const string YHYEItem = "YHYEItem";

        /// <summary>
        /// Unlike the other DY block, these three items are not DY copies of the YZZZGroup items;
        /// they have names of their own.
        /// </summary>
        public const string YZZZDYGroup = "YZZZDYGroup";
        public const string CRJItem = "CRJItem";
        public const string CRJLSItem = "CRJLSItem";
        public const string QYGLItem = "QYGLItem";

        /// <summary>
        /// Of these XG items, only YHYEXGItem corresponds directly to a YZZZGroup item name
        /// (YHYEItem).
        /// </summary>
        public const string YZZZXGGroup = "YZZZXGGroup";
        public const string RJXGItem = "RJXGItem";
        public const string CJXGItem = "CJXGItem";
        public const string LSLSXGItem = "LSLSXGItem";
        public const string YHYEXGItem = "YHYEXGItem";

        public const string XYWTGroup = "XYWTGroup";
        public const string DJMRItem = "DJMRItem";
        public const string DJMCYSItem = "DJMCYSItem";
        public const string QDMRItem = "QDMRItem";
        public const string QDMCItem = "QDMCItem";

        public const string ZSWTGroup = "ZSWTGroup";
        public const string TZZMRItem = "TZZMRItem";
        public const string TZZMCItem = "TZZMCItem";
        public const string ZSSMMItem = "ZSSMMItem";
        public const string HBMRItem = "HBMRItem";
        public const string HBMCItem = "HBMCItem";

        public const string WDXXGroup = "WDXXGroup";
        public const string XGMMItem = "XGMMItem";
        public const string XGDLMMItem = "XGDLMMItem";

        public const string TSCZGroup = "TSCZGroup";
        public const string XJTSItem = "XJTSItem";
        public const string XJJLItem = "XJJLItem";
        public const string QYTSItem = "QYTSItem";
        public const string QYJLItem = "QYJLItem";
       
        //QUDP 
        public const string IDItemName = "IDItemName";//序号
        /// <summary>
        /// This key has the same existing comment as IDItemName above, yet the two are distinct
        /// keys with different values.
        /// </summary>
        public const string XUHAOItemName = "XUHAOItemName";//序号
        public const string DAIMAItemName = "DAIMAItemName";//代码
        public const string MINGCHENGItemName = "MINGCHENGItemName";//名称
        public const string ZHANGFUItemName = "ZHANGFUItemName";//涨幅
        public const string ZHANGDIEItemName = "ZHANGDIEItemName";//涨跌
        public const string XIANJIAItemName = "XIANJIAItemName";//现价
        public const string ZONGLIANGItemName = "ZONGLIANGItemName";//总量
        public const string XIANLIANGItemName = "XIANLIANGItemName";//现量
        public const string ZUOSHOUItemName = "ZUOSHOUItemName";//昨收
        public const string KAIPANItemName = "KAIPANItemName";//开盘
        public const string ZUIGAOItemName = "ZUIGAOItemName";//最高
        public const string ZUIDIItemName = "ZUIDIItemName";//最低
        public const string MAIJIAItemName = "MAIJIAItemName";//买价
        /// <summary>
        /// Each key with an M before ItemName pairs with the same key without the M, which the
        /// existing comments mark as the name form; keep the pairs together when adding keys.
        /// </summary>
        public const string MAIJIAMItemName = "MAIJIAMItemName";//买价-名称
        public const string MAILIANGItemName = "MAILIANGItemName";//买量
        public const string MAILIANGMItemName = "MAILIANGMItemName";//买量-名称
        public const string LIANGBIItemName = "LIANGBIItemName";//量比
        public const string WEIBIItemName = "WEIBIItemName";//委比
        public const string WEICHAItemName = "WEICHAItemName";//委差
        public const string ZHENFUItemName = "ZHENFUItemName";//振幅
        public const string ZONGEItemName = "ZONGEItemName";//总额
        public const string JUNJIAItemName = "JUNJIAItemName";//均价
        public const string ZHANGTINGItemName = "ZHANGTINGItemName";//涨停
        public const string DIETINGItemName = "DIETINGItemName";//跌停
        public const string NEIPANItemName = "NEIPANItemName";//内盘
        public const string WAIPANItemName = "WAIPANItemName";//外盘
        /// <summary>
        /// The existing comments number five levels, each with a volume key and a price key; the
        /// M-suffixed block below repeats all ten.
        /// </summary>
        public const string MAILIANGYIItemName = "MAILIANGYIItemName";//买量一
        public const string MAIJIAYIItemName = "MAIJIAYIItemName";//买价一
        public const string MAILIANGERItemName = "MAILIANGERItemName";//买量二
        public const string MAIJIAERItemName = "MAIJIAERItemName";//买价二
        public const string MAILIANGSANItemName = "MAILIANGSANItemName";//买量三
        public const string MAIJIASANItemName = "MAIJIASANItemName";//买价三
        public const string MAILIANGSIItemName = "MAILIANGSIItemName";//买量四
        public const string MAIJIASIItemName = "MAIJIASIItemName";//买价四
        public const string MAILIANGWUItemName = "MAILIANGWUItemName";//买量五
        public const string MAIJIAWUItemName = "MAIJIAWUItemName";//买价五
        public const string MAILIANGYIMItemName = "MAILIANGYIMItemName";//买量一-名称
        public const string MAIJIAYIMItemName = "MAIJIAYIMItemName";//买价一-名称
        public const string MAILIANGERMItemName = "MAILIANGERMItemName";//买量二-名称
        public const string MAIJIAERMItemName = "MAIJIAERMItemName";//买价二-名称
        public const string MAILIANGSANMItemName = "MAILIANGSANMItemName";//买量三-名称
        public const string MAIJIASANMItemName = "MAIJIASANMItemName";//买价三-名称
        public const string MAILIANGSIMItemName = "MAILIANGSIMItemName";//买量四-名称
        public const string MAIJIASIMItemName = "MAIJIASIMItemName";//买价四-名称
        public const string MAILIANGWUMItemName = "MAILIANGWUMItemName";//买量五-名称
        public const string MAIJIAWUMItemName = "MAIJIAWUMItemName";//买价五-名称
        /// <summary>
        /// HUANSHOU, SHIYING, SHIJING, LIUTONG, SHIZHI and ZONGZHI also exist with an Info suffix
        /// below, so the list key and the detail key for one figure differ only by that suffix.
        /// </summary>
        public const string HUANSHOUItemName = "HUANSHOUItemName";
        public const string SHIYINGItemName = "SHIYINGItemName";
        public const string SHIJINGItemName = "SHIJINGItemName";

        /// <summary>
        /// KUCUNLIANGItemName has no Info counterpart, and ZONGGUBENItemNameInfo below has none in
        /// the list set.
        /// </summary>
        public const string KUCUNLIANGItemName = "KUCUNLIANGItemName";
        public const string LIUTONGItemName = "LIUTONGItemName";
        public const string SHIZHIItemName = "SHIZHIItemName";
        public const string ZONGZHIItemName = "ZONGZHIItemName";


        //QUDP 行情明细（COLLECTION_QUOTE_DYNA）
        public const string ZHANGFUItemNameInfo = "ZHANGFUItemNameInfo";//涨幅 
        /// <summary>
        /// Detail keys mirror many list keys with Info appended; the detail set has ZUIXIN but no
        /// XIANJIA, and none of the MAIJIA or MAILIANG keys.
        /// </summary>
        public const string ZHANGDIEItemNameInfo = "ZHANGDIEItemNameInfo";//涨跌 
        public const string ZUIXINItemNameInfo = "ZUIXINItemNameInfo";//最新 
        public const string ZONGLIANGItemNameInfo = "ZONGLIANGItemNameInfo";//总量   
        public const string XIANLIANGItemNameInfo = "XIANLIANGItemNameInfo";//现量 
        public const string ZUOSHOUItemNameInfo = "ZUOSHOUItemNameInfo";//昨收 
        public const string KAIPANItemNameInfo = "KAIPANItemNameInfo";//开盘 
        public const string ZUIGAOItemNameInfo = "ZUIGAOItemNameInfo";//最高 
        public const string ZUIDIItemNameInfo = "ZUIDIItemNameInfo";//最低 
        public const string WEIBIItemNameInfo = "WEIBIItemNameInfo";//委比 
        public const string WEICHAItemNameInfo = "WEICHAItemNameInfo";//委差 
        public const string LIANGBIItemNameInfo = "LIANGBIItemNameInfo";//量比 
        public const string ZONGEItemNameInfo = "ZONGEItemNameInfo";//总额
        public const string JUNJIAItemNameInfo = "JUNJIAItemNameInfo";//均价    
        public const string ZHANGTINGItemNameInfo = "ZHANGTINGItemNameInfo";//涨停 
        public const string DIETINGItemNameInfo = "DIETINGItemNameInfo";//跌停 
        public const string NEIPANItemNameInfo = "NEIPANItemNameInfo";//内盘 
        public const string WAIPANItemNameInfo = "WAIPANItemNameInfo";//外盘 
        public const string HUANSHOUItemNameInfo = "HUANSHOUItemNameInfo";//换手
        public const string SHIYINGItemNameInfo = "SHIYINGItemNameInfo";//市盈
        public const string SHIJINGItemNameInfo = "SHIJINGItemNameInfo";//市净      
        public const string ZONGGUBENItemNameInfo = "ZONGGUBENItemNameInfo";//总股本
        public const string LIUTONGItemNameInfo = "LIUTONGItemNameInfo";//流通 
        public const string SHIZHIItemNameInfo = "SHIZHIItemNameInfo";//市值
        public const string ZONGZHIItemNameInfo = "ZONGZHIItemNameInfo";//总值 
        public const string ZHENFUItemNameInfo = "ZHENFUItemNameInfo";//振幅
        /// <summary>
        /// The only M-suffixed pair in the detail set.
        /// </summary>
        public const string WEIMAISHOUSHUItemNameInfo = "WEIMAISHOUSHUItemNameInfo";//委卖手数   
        public const string WEIMAISHOUSHUMItemNameInfo = "WEIMAISHOUSHUMItemNameInfo";//委卖手数-名称
        /// <summary>
        /// Three keys that have no list counterpart.
        /// </summary>
        public const string SHANGZHANGItemNameInfo = "SHANGZHANGItemNameInfo";//上涨 
        public const string PINGPANItemNameInfo = "PINGPANItemNameInfo";//平盘
        public const string XIADIEItemNameInfo = "XIADIEItemNameInfo";//下跌


//交易委托
        public const string TRADEBtnTopBuy = "TRADEBtnTopBuy";
        /// <summary>
        /// All button keys share the TRADEBtnTop prefix; TRADEBtnTopCancle keeps that spelling in
        /// both its name and its value, so it must be used exactly as written.
        /// </summary>
        public const string TRADEBtnTopSell = "TRADEBtnTopSell";
        public const string TRADEBtnTopCancle = "TRADEBtnTopCancle";
        public const string TRADEBtnTopHold = "TRADEBtnTopHold";
        public const string TRADEBtnTopOrder = "TRADEBtnTopOrder";
        public const string TRADEBtnTopDeal = "TRADEBtnTopDeal";
        
    }
}
