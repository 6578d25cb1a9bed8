/// <summary>
/// 功能号
/// </summary>
namespace AddIns_Global_View
{
    public class FunctionID
    {
        /// <summary>
        /// 退市查询功能号
        /// </summary>
        public const int DELIST_QUERT = 310970;
        /// <summary>
        /// 退市委托功能号
        /// </summary>
        public const int DELIST_ENTRUST = 310971;

        /// <summary>
        /// Sent as is. No other member here uses this code.
        /// </summary>
        public const int GET_TRADE_PARAM = 619907;

        /// <summary>
        /// Sent as is. No other member here uses this code.
        /// </summary>
        public const int LS_EXTOTC_OTCAVA = 619039;

        /// <summary>
        /// 双录解析/承兑短信--发
        /// </summary>
        public const int LS_ACCTROUND_TOKEN_SEND = 331605;
        /// <summary>
        /// 双录解析/承兑短信--获取
        /// </summary>
        public const int LS_ACCTROUND_TOKEN_GET = 331606;

        /// <summary>
        /// Sent as is. This sits in the 3109xx range shared with the delisting, deal and
        /// development holding queries.
        /// </summary>
        public const int MOBILE_CODE = 310976;

        /// <summary>
        /// 持仓查询
        /// </summary>
        public const int HOLD_QUERY = 619008;
        /// <summary>
        /// 开发持仓查询
        /// </summary>
        public const int DEV_HOLD_QUERY = 310977;

        /// <summary>
        /// 满单查询
        /// </summary>
        public const int MANDAN_QUERY = 619022;

        /// <summary>
        /// 撤单查询
        /// </summary>
        public const int REVOKE_QUERY = 619006;
        /// <summary>
        /// 撤单撤回查询
        /// </summary>
        public const int REVOKE_CANCLE_QUERY = 619005;

        /// <summary>
        /// 成交查询
        /// </summary>
        public const int DEAL_QUERY = 310972;
        /// <summary>
        /// 资产明细查询
        /// </summary>
        public const int ASSET_QUERY = 619014;

        /// <summary>
        /// 搜索产品
        /// </summary>
        public const int SEARCH_STOCK_INFO_QUERY = 319214;

        /// <summary>
        /// 重新获取资金地址
        /// </summary>
        public const int REFLASH_WALET = 319215;
        /// <summary>
        /// 冲币地址
        /// </summary>
        public const int CHONG_BI_ADDRESS = 319211;

        /// <summary>
        /// 已挂单记录
        /// </summary>
        public const int SEARCH_RECORRD_QUERY = 319213;

        /// <summary>
        /// 可买数量查询
        /// </summary>
        public const int MAX_BUY_QUERY = 619001;
        /// <summary>
        /// 委托查询
        /// </summary>
        public const int ENTRUST_QUERY = 619003;

        /// <summary>
        /// 申购委托查询
        /// </summary>
        public const int ENTRUST_SHENGOU_QUERY = 619020;
        /// <summary>
        /// 申购委托查询
        /// </summary>
        public const int CGS_ENTRUST_SHENGOU_QUERY = 619050;

        /// <summary>
        /// 真实满单查询
        /// </summary>
        public const int MAIDAN_ENTRUST_DELETE = 619023;

        /// <summary>
        /// 真实满单查询
        /// </summary>
        public const int ENTRUST_MAIDAN_QUERY = 619021;

        /// <summary>
        /// 申购委托撤单
        /// </summary>
        public const int CANCLE_QUERY = 619004;

        /// <summary>
        /// 申购委托撤单
        /// </summary>
        public const int CANCLE_QUERY_SG = 619030;
        /// <summary>
        /// 申购委托撤单
        /// </summary>
        public const int CGS_CANCLE_QUERY_SG = 619051;

        /// <summary>
        /// 转让撤消
        /// </summary>
        public const int CODE_Vote_CANCLE = 619517;

        /// <summary>
        /// 转让
        /// </summary>
        public const int CODE_Vote = 619518;

        /// <summary>
        /// 退出申请
        /// </summary>
        public const int QUIT_APPLY = 619528;
        /// <summary>
        /// 退出申请
        /// </summary>
        public const int QUIT_OPR_CANCLE = 619529;
        /// <summary>
        /// 添加挂单
        /// </summary>
        public const int LS_EXTOTC_SGORDER_REQ = 619031;

        /// <summary>
        /// 添加挂单
        /// </summary>
        public const int LS_CGS_EXTOTC_SGORDER_REQ = 619052;

        /// <summary>
        /// 实时挂单
        /// </summary>
        public const int LS_EXTQRYOTC_SGENTRUSTINFO_REQ = 619909;
        /// <summary>
        /// 代码详情存储
        /// </summary>
        public const int CODE_INFO_QUERY = 619000;
        /// <summary>
        /// 代码详情查询子功能号
        /// </summary>
        public const int CODE_INFO_EXCTYPE_QUERY = 610203;


        /// <summary>
        /// 查询场外资金账号
        /// </summary>
        public const int FUNC_OTC_ACCOUNT = 619820;

        /// <summary>
        /// 交易账户
        /// </summary>
        public const int JIAO_YAN_ACCOUNT_1 = 331601;
        /// <summary>
        /// 交易账户
        /// </summary>
        public const int JIAO_YAN_ACCOUNT = 331100;
        /// <summary>
        /// 交易账户
        /// </summary>
        public const int JIAO_YAN_ACCOUNT_DYYT = 331601;
        /// <summary>
        /// 付款查询
        /// </summary>
        public const int PAYMENT_QUERY = 332250;

        /// <summary>
        /// This is the only code in the 202xxx range. Callers depend on the exact value, so keep it
        /// unchanged unless the service side changes too.
        /// </summary>
        public const int MONEY_IN_TIME_QUERY = 202000;
        /// <summary>
        /// 撮合查询
        /// </summary>
        public const int TRADE_INFO_MATCH = 619041;
        /// <summary>
        /// 历史付款查询
        /// </summary>
        public const int HISTORY_PAYMENT_QUERY = 333001;
        /// <summary>
        /// 付款查询
        /// </summary>
        public const int PAYMENT_HISTORY_QUERY = 619710;
        /// <summary>
        /// 银行账户查询
        /// </summary>
        public const int BANK_ACCOUNT_QUERY = 619700;
        /// <summary>
        /// 交易账户查询
        /// </summary>
        public const int ACCOUNT_ACCOUNT_QUERY = 331150;
        /// <summary>
        /// 付款操作
        /// </summary>
        public const int PAYMENT_OPERATE = 333000;
        /// <summary>
        /// 地接网红委托
        /// </summary>
        public const int OTCTRADE_DJWT = 619013;
        /// <summary>
        /// 价格委托
        /// </summary>
        public const int PRICE_TRADE_QUERY = 6177;

        /// <summary>
        /// 修改交易账户密码
        /// </summary>
        public const int CHANGE_PASSWORD = 331101;

        /// <summary>
        /// 转账流水-查询交易账户流水
        /// </summary>
        public const int LS_EXTINBANKACCOUNT_INBANKACCOUNT_QUERY = 331157;
        /// <summary>
        /// 转账流水-查询绑定的银行账户资金申请
        /// </summary>
        public const int LS_EXTINBANKACCOUNT_FUND_APPLY_QUERY = 619703;
        /// <summary>
        /// 转账流水-查询流水
        /// </summary>
        public const int LS_EXTDATA_INBANKACCOUNT_FUNDAPPLY_QUERY = 619710;
        /// <summary>
        /// 转账流水-申请资金划出
        /// </summary>
        public const int LS_EXTINBANKACCOUNT_FUND_APPLY = 619702;
        /// <summary>
        /// 转账流水-撤回划出操作
        /// </summary>
        public const int LS_EXTINBANKACCOUNT_FUND_CANCEL = 619704;
        /// <summary>
        /// 转账流水-查询汇率
        /// </summary>
        public const int LS_ASSETEXT_EXCHANGERATE_QUERY = 619709;
        /// <summary>
        /// 市场信息-挂单队列查询（不分页）
        /// </summary>
        public const int func_otc_client_deliver_qry = 619900;
        /// <summary>
        /// 市场信息-撮合查询
        /// </summary>
        public const int LS_EXTQRYOTC_MATCHINFO_REQ = 619901;
        /// <summary>
        /// 市场信息-自己摇号查询
        /// </summary>
        public const int LS_EXTQRYOTC_LUCKYINFO_REQ = 619902;
        /// <summary>
        /// 市场信息-自己摇号查询
        /// </summary>
        public const int LS_CGS_EXTQRYOTC_LUCKYINFO_REQ = 619054;
        /// <summary>
        /// 市场信息-自己摇号查询
        /// </summary>
        public const int func_otc_entrustinfo_qry = 619903;
        /// <summary>
        /// 查询认购购买款
        /// </summary>
        public const int LS_EXTQRYOTC_GET_SKFAREDETAI = 619910;

        /// <summary>
        /// 市场信息-交收
        /// </summary>
        public const int func_otc_deliver_qry = 619904;
        /// <summary>
        /// 切换场内场外-昂简版
        /// </summary>
        public const int LS_EXTASSET_BANKFUND_REQ = 332262;
        /// <summary>
        /// 退出申请操作
        /// </summary>
        public const int LS_DELIVERY = 619503;
        /// <summary>
        /// 退出申请查询申请普通股请求
        /// </summary>
        public const int LS_DELIVERY_APPLY = 619501;
        /// <summary>
        /// 其他--产品转让-转让提交
        /// </summary>
        public const int LS_CODE_DELISTING = 619515;
        /// <summary>
        /// 退市申请
        /// </summary>
        public const int LS_QUIT_INFO = 619527;
        /// <summary>
        /// 退出申请操作
        /// </summary>
        public const int LS_QUIT_OPR_INFO = 619530;
        /// <summary>
        /// 其他--产品转让-转让提交
        /// </summary>
        public const int LS_CODE_DELISTING_QUERY = 619516;
        /// <summary>
        /// 退出申请撤单
        /// </summary>
        public const int LS_DELIVERY_APPLY_CANCLE = 619504;
        /// <summary>
        /// 产品详情
        /// </summary>
        public const int FUNC_CPXX_QUERY = 619510;
        /// <summary>
        /// 预约详情
        /// </summary>
        public const int FUNC_YYXX_QUERY = 619511;
        /// <summary>
        /// 预约前置条件查询
        /// </summary>
        public const int FUNC_ADDRESSPACKING_QUERY = 619502;
        /// <summary>
        /// 要约收购提交
        /// </summary>
        public const int FUNC_TH_CSCX = 619506;
        /// <summary>
        /// 预约操作
        /// </summary>
        public const int FUNC_YYOPR_QUERY = 619512;
        /// <summary>
        /// 取消预约操作
        /// </summary>
        public const int FUNC_CANCLE_YYOPR_QUERY = 619513;
        /// <summary>
        /// 账户款项部分-昂简版-付款确认
        /// </summary>
        public const int FUNC_BANK_MONEY_BF_ZZLS= 332250;
        /// <summary>
        /// 账户款项部分-详细版-付款确认
        /// </summary>
        public const int FUNC_BANK_MONEY_BF_ZZ = 333000;
        /// <summary>
        /// 查询够不够昂简版
        /// </summary>
        public const int LS_EXTASSET_BANKFUND_REQ_BF = 332253;
        /// <summary>
        /// 在线发送短信验证码
        /// </summary>
        public const int LS_ONLINE_SEND = 331603;
        /// <summary>
        /// 非在线获取验证码
        /// </summary>
        public const int LS_NOT_ONLINE_SEND = 331602;
        /// <summary>
        /// 查询场外绑定银行账户
        /// </summary>
        public const int LS_OTC_ACCOUNT_XZ = 605508;
        /// <summary>
        /// 场外绑定银行账户
        /// </summary>
        public const int LS_OTC_ACCOUNT_ADD = 605509;
        /// <summary>
        /// 解绑场外绑定的银证账户
        /// </summary>
        public const int LS_OTC_ACCOUNT_REMOVE = 605510;
    }
}
