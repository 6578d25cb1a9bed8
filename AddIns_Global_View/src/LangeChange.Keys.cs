namespace AddIns_Global_View
{
    /// <summary>
    /// 多语言文字的键，tradeBizUnity.manyLangDic 以它们为键
    /// </summary>
    public partial class LangeChange
    {
        public const string DrawToolbar_Form_ys_h = "DrawToolbar_Form_ys_h";
        public const string AppointmentHostingForm_Form_dm_h = "AppointmentHostingForm_Form_dm_h";
        public const string Trade_Panel_Label_OriginDate_h = "Trade_Panel_Label_OriginDate_h";
        public const string Trade_Panel_Label_StopDate_h = "Trade_Panel_Label_StopDate_h";
        public const string Trade_Panel_Button_Query_h = "Trade_Panel_Button_Query_h";
        public const string Trade_Panel_TipText_Date_h = "Trade_Panel_TipText_Date_h";
    }
}
