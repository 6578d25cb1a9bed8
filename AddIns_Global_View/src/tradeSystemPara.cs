using System.Collections.Generic;

namespace AddIns_Global_View
{
    /// <summary>
    /// 静态参数类
    /// </summary>
    public class tradeSystemPara
    {
         // 解锁时间 单位：秒
        public static int unLockTime = 30;

        // 锁定时间 单位：秒
        public static int lockTime = 300;
        
        // 刷新频率 单位：毫秒
        public static int freshTime = 0;

        // 跑码灯滚动刷新频率 单位：毫秒
        public static int paoMaDengTime = 20;



        // 退出前确认 true false
        public static bool isExitTip = true;

        // 最小化隐藏 true false
        public static bool isMinHide = false;

        // 使用一键交易 true false
        public static bool isQuoteTrade = true;

        // 清空委托输入 true false
        public static bool isClearInfo = true;

        // 撤单前确认 true false
        public static bool isCancleTip = true;

        // 大宗交易确认 true false
        public static bool isOperationTip = true;

        // 添加自选前确认 true false
        public static bool isAddSelfCheck = true;

        //双击持仓自动填充 true false
        public static bool isDoubleClickHold = true;

        // 启用键盘精灵模式 true false
        public static bool isUseKeyBoard = true;

        // 自动验证委托 true false
        public static bool isJianYanUpAndDownPrice = false;

        /// <summary>
        /// These switches take the defaults shown until changed elsewhere. Both are plain static
        /// fields shared across the whole process.
        /// </summary>
        public static bool isHoldZhuTui = false;

        /// <summary>
        /// The class holds process-wide settings with no locking. The time values are in the units
        /// given in the comments above each field: seconds for locks and milliseconds for refresh.
        /// </summary>
        public static bool isShowTradeDetail = true;

        // 单位显示
        public static bool isShowUnit = false;
        //快捷功能按钮
        public static List<string> buttonList;
        //选中的按钮
        public static List<string> buttonSelectList;
    }
}
