/*
 * Holds the numeric identifiers that H5 SDK messages are built and read with: packet types, the
 * business number, function numbers, candle period and direction codes, file type codes and field
 * tags. SdkCallback passes them to ISession.CreateMessage and IHsCommMessage.GetItem and compares
 * packet types with PacketType, while its receive switch repeats the function numbers as literal
 * case labels. Every member is a public static field rather than a constant, so any code can
 * reassign one at run time, and the literal case labels would not follow such a change.
 */
namespace AddIns_Global_View
{
    public class RequestNo
    {
        /*常用协议包类型*/
        public static uint H5_REQUEST = 0;
        /// <summary>
        /// Packet types 0 to 4 are compared with the uint PacketType of a received message; in
        /// SdkCallback only H5_ANSWER and H5_PUSH lead to processing, and the other three have
        /// empty branches.
        /// </summary>
        public static uint H5_ANSWER = 1;
        public static uint H5_INTERNAL_REQUEST = 2;
        public static uint H5_INTERNAL_ANSWER = 3;
        public static uint H5_PUSH = 4; 
        /*H5协议业务号定义*/
        public static int BIZ_H5PROTO = 3;

        /*H5协议登陆功能号*/
        public static int H5PROTO_LOGIN = 3001;

        /// <summary>
        /// Passed as the third argument of CreateMessage when the login message is built, with
        /// BIZ_H5PROTO as the business number and H5SDK_MSG_LOGIN as the function number.
        /// </summary>
        public static int REQUEST = 0;

        /*H5 SDK 功能号定义*/
        public static int H5SDK_MSG_LOGIN = 1001;
        /// <summary>
        /// These values come back as FunctionID in SdkCallback.session_OnReceivedEvent: 1004
        /// reloads the market list, 1001 marks login as done, 2002, 2003 and 3001 go to quote
        /// handling, 2001 to file download, 4001 to the subscription result, 5001 to sorting, 6001
        /// to trend, 6002 and 6003 to candles, and 6005 to tick data. H5PROTO_LOGIN also holds
        /// 3001, so a FunctionID of 3001 always takes the quote branch.
        /// </summary>
        public static int H5SDK_SERVER_INFO = 1004;
        public static int H5SDK_MSG_CLIENT_INFO = 1011;

        public static int H5SDK_MSG_MARKET_TYPES = 2002;
        public static int H5SDK_MSG_MARKET_REFERENCE = 2003;

        public static int H5SDK_MSG_SNAPSHOT = 3001;
        public static int H5SDK_KEYBOARD_WIZARD = 3002;

        public static int H5SDK_MSG_SORT = 5001;

        public static int H5SDK_MSG_SUBSCRIBE = 4001;

        public static int H5SDK_MSG_CANDLE_BY_OFFSET = 6002;
        public static int H5SDK_MSG_TREND = 6001;
        public static int H5SDK_MSG_CANDLE_BY_RANGE = 6003;
        public static int H5SDK_MSG_FILE = 2001;
        public static int H5SDK_MSG_TICK_DIRECTION = 6005;


        /*K线周期类型定义*/
        public static uint H5SDK_ENUM_PEROID_1MIN = 1;
        /// <summary>
        /// Candle period codes run from 1 to 9 with no gaps; 0 is not a period code.
        /// </summary>
        public static uint H5SDK_ENUM_PEROID_5MIN = 2;
        public static uint H5SDK_ENUM_PEROID_15MIN = 3;
        public static uint H5SDK_ENUM_PEROID_30MIN = 4;
        public static uint H5SDK_ENUM_PEROID_60MIN = 5;
        public static uint H5SDK_ENUM_PEROID_DAY = 6;
        public static uint H5SDK_ENUM_PEROID_WEEK = 7;
        public static uint H5SDK_ENUM_PEROID_MONTH = 8;
        public static uint H5SDK_ENUM_PEROID_YEAR = 9;

        /*台阶方向定义*/
        public static uint H5SDK_ENUM_FORWARD = 1;
        /// <summary>
        /// The step directions reuse the values 1 and 2 of the candle mode constants below, but
        /// these are typed uint while the candle modes are int.
        /// </summary>
        public static uint H5SDK_ENUM_BACKWARD = 2;

        public static int H5SDK_ENUM_CANDLE_ORIGINAL = 0;
        public static int H5SDK_ENUM_CANDLE_FORWARD = 1;
        public static int H5SDK_ENUM_CANDLE_BACKWARD = 2;


        /*文件类型标识定义*/
        public static uint H5SDK_ENUM_FT_COMMON_FILE = 0;
        public static uint H5SDK_ENUM_FT_FINDATA_FILE = 1;
        public static uint H5SDK_ENUM_FT_EXRIGHT_FILE = 2;
        public static uint H5SDK_ENUM_FT_INFO_CONFIG_FILE = 3;
        public static uint H5SDK_ENUM_FT_WELCOME_FILE = 4;
        public static uint H5SDK_ENUM_FT_DYNAMIC_NEWS_FILE = 5;
        public static uint H5SDK_ENUM_FT_SYS_BLOCK_FILE = 6;
        public static uint H5SDK_ENUM_FT_USR_BLOCK_FILE = 7;
        public static uint H5SDK_ENUM_FT_BLOCK_CODE_FILE = 8;
        public static uint H5SDK_ENUM_FT_MARKET_MONITOR_CONFIG_FILE = 9;
        public static uint H5SDK_ENUM_FT_CALL_AUCTION_TIME_FILE = 10;
        /// <summary>
        /// Holds the value 0, the same as H5SDK_ENUM_FT_COMMON_FILE, although it is grouped with
        /// the file type codes.
        /// </summary>
        public static uint H5SDK_ENUM_FT_COMMON_LENGTH = 0;



        /*H5SDK TAG定义*/
        public static int H5SDK_TAG_BUSINESS_BALANCE = 8504;

        /// <summary>
        /// Both tags are read from the head of every received packet. A non-zero number under tag
        /// 19 is logged, and for function 4001 it selects the failure log entry. The text under tag
        /// 20 is read at the same time.
        /// </summary>
        public static int H5PROTO_TAG_HEAD_ERROR_NO = 19;
        public static int H5PROTO_TAG_HEAD_ERROR_INFO = 20;

        /// <summary>
        /// The user name tag and the token tag at 87 are the two fields the login message fills
        /// before it is sent.
        /// </summary>
        public static int H5SDK_TAG_USER_NAME = 20001;
        public static int H5SDK_TAG_PASSWORD = 20002;

        public static int H5SDK_TAG_HQ_TOKEN = 20051;

        public static int H5SDK_FINANCE_MIC_GRP = 30065;
        public static int H5SDK_TAG_FINANCE_MIC = 20018;


        public static int H5SDK_TAG_TYPE_GRP = 20022;
        public static int H5SDK_TAG_TRADE_SECTION_GRP = 20025;
        public static int H5SDK_TAG_OPEN_TIME = 20026;
        public static int H5SDK_TAG_CLOSE_TIME = 20027;

        public static int H5SDK_TAG_SORT_TYPE_GRP = 20071;
        public static int H5SDK_TAG_HQ_TYPE_CODE = 167;
        public static int H5SDK_TAG_HQ_TYPE_NAME = 20023;
        public static int H5SDK_TAG_PRICE_SCALE = 20024;


        public static int H5SDK_TAG_PROD_GRP = 20030;
        public static int H5SDK_TAG_SORT_PROD_GRP = 20070;
        public static int H5SDK_TAG_PROD_CODE = 48;
        public static int H5SDK_TAG_TRADE_STATUS = 10135;
        public static int H5SDK_TAG_PROD_NAME = 55;
        public static int H5SDK_TAG_PRECLOSE_PX = 140;
        public static int H5SDK_TAG_OPEN_PX = 10018;
        public static int H5SDK_TAG_LAST_PX = 31;
        public static int H5SDK_TAG_HIGH_PX = 332;
        public static int H5SDK_TAG_LOW_PX = 333;
        public static int H5SDK_TAG_CLOSE_PX = 10204;
        public static int H5SDK_TAG_BUSINESS_AMOUNT = 387;
        /// <summary>
        /// Holds 8504, the same value as H5SDK_TAG_BUSINESS_BALANCE, so either name addresses the
        /// same field.
        /// </summary>
        public static int H5SDK_TAG_TURNOVER = 8504;
        public static int H5SDK_TAG_CURRENT_AMOUNT = 30;
        public static int H5SDK_TAG_HQ_PRICE = 44;
        public static int H5SDK_TAG_TOTAL_ENTRUST_AMOUNT = 39;
        public static int H5SDK_TAG_ENTRUST_PX = 20067;
        public static int H5SDK_TAG_PX_CHANGE = 20037;
        public static int H5SDK_TAG_AMPLITUDE = 46;
        public static int H5SDK_TAG_PX_CHANGE_RATE = 20038;
        public static int H5SDK_TAG_VOL_RATIO = 34;
        public static int H5SDK_TAG_SORT_FIELD_NAME = 20066;

        public static int H5SDK_TAG_START_POS = 50002;
        public static int H5SDK_TAG_DATA_COUNT = 20047;
        public static int H5SDK_TAG_SORT_TYPE = 102;


        public static int H5SDK_TAG_BID_GRP = 10068;
        public static int H5SDK_TAG_OFFER_GRP = 10069;
        public static int H5PROTO_TAG_USER_KEY = 7;
        public static int H5SDK_TAG_SUB_TYPE = 13;

        public static int H5SDK_TAG_INIT_DATE = 75;
        public static int H5SDK_TAG_CANDLE_MODE = 20061;
        public static int H5SDK_TAG_DIRECTION = 20046;
        public static int H5SDK_TAG_CANDLE_GRP = 20050;
        public static int HSSDK_TAG_ALL_DATA_FLAG = 115;

        public static int H5SDK_TAG_DATE = 20041;
        public static int H5SDK_TAG_MIN_TIME = 10014;
        public static int H5SDK_TAG_DATE_OFFSET = 20042;
        public static int H5SDK_TAG_TREND_GRP = 20043;
        public static int H5SDK_TAG_AVG_PX = 49;
        public static int HSSDK_TAG_SHARES_PER_HAND = 72;
        public static int H5SDK_TAG_TRADE_MINS = 20059;

        public static int H5SDK_TAG_START_DATE = 20048;
        public static int H5SDK_TAG_END_DATE = 20049;
        public static int H5SDK_TAG_UP_PRICE = 20028;
        public static int H5SDK_TAG_DOWN_PRICE = 20029;
        public static int H5SDK_TAG_CANDLE_PEROID = 20044;
        public static int H5SDK_TAG_BUSINESS_AMOUNT_IN = 20033;
        public static int H5SDK_TAG_BUSINESS_AMOUNT_OUT = 20034;

        public static int HSSDK_TAG_CIRCULATION_AMOUNT = 110;
        public static int H5SDK_TAG_TOTAL_SHARES = 20063;

        public static int HSSDK_TAG_MARKET_VALUE = 91;
        public static int H5SDK_TAG_TURNOVER_RATIO = 97;
        public static int HSSDK_TAG_CIRCULATION_VALUE = 111;
        public static int H5SDK_TAG_PE_RATE = 20064;
        public static int HSSDK_TAG_DYN_PB_RATE = 45;
        public static int H5SDK_TAG_ENTRUST_RATE = 99;
        public static int H5SDK_TAG_ENTRUST_DIFF = 101;
        public static int H5SDK_TAG_WAVG_PX = 50;

        public static int H5SDK_TAG_HQ_FILE_TYPE = 20011;
        public static int H5SDK_TAG_ORGINAL_DATA = 96;
        public static int H5SDK_TAG_HQ_FILE_NAME = 16001;
        public static int H5SDK_TAG_FILE_LENGTH = 20013;
        public static int H5SDK_TAG_FILE_OFFSET = 20012;
        public static int H5SDK_TAG_CRC = 20015;


        public static int H5SDK_TAG_TICK_GRP = 106;

        public static int H5SDK_TAG_DATA_TIMESTAMP = 10178;
        public static int HSSDK_TAG_BUSINESS_DIRECTION = 109;
        public static int H5SDK_TAG_BUSINESS_TIME = 20014;
        public static int H5SDK_TAG_MAX_VALUE = 20062;
        public static int H5SDK_TAG_SERVER_TIME = 20008;

        public static int H5SDK_TAG_TOTAL_BUY_AMOUNT = 20180;
        public static int H5SDK_TAG_TOTAL_SELL_AMOUNT = 20179;


        public static int HSSDK_TAG_RISE_COUNT = 124;
        public static int HSSDK_TAG_FALL_COUNT = 125;
        public static int HSSDK_TAG_MEMBER_COUNT = 126;

        public static int H5SDK_TAG_FINANCE_GRP = 20052;

        public static int H5SDK_TAG_CLIENT_IP = 20335;



        public static int H5SDK_TAG_OPEN_MIN = 74;
        public static int H5SDK_TAG_CLOSE_MIN = 76;

        /// <summary>
        /// Unlike the tags, these two values are fractions: 0.6 and 0.4 add up to 1.0.
        /// </summary>
        public static float H5HQ_DELAY_VALUE = 0.6f; /// 请求延时
        public static float H5HQ_LOAD_VALUE = 0.4f;  /// 请求成功时间占比


        public static int H5SDK_TAG_MARKET_DATE = 230; ///交易日期


        public static int H5SDK_TAG_BUSINESS_BALANCE_SCALE = 20150;


    }
}
