using System.Collections.Generic;

namespace AddIns_Global_View
{
    public partial class tradeBizUnity
    {
        /// <summary>
        /// 界面文字(简体中文)，键为 LangeChange 中的常量
        /// </summary>
        public static Dictionary<string, string> manyLangDic = new Dictionary<string, string>
        {
            { LangeChange.DrawToolbar_Form_ys_h, "颜色" },
            { LangeChange.AppointmentHostingForm_Form_dm_h, "{0}代码" },
            { LangeChange.Trade_Panel_Label_OriginDate_h, "起始日期" },
            { LangeChange.Trade_Panel_Label_StopDate_h, "终止日期" },
            { LangeChange.Trade_Panel_Button_Query_h, "查询" },
            { LangeChange.Trade_Panel_TipText_Date_h, "开始日期不能大于终止日期" },
        };
    }
}
