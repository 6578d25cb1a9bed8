namespace AddIns_Global_View
{
    /// <summary>
    /// Specifies the Figure's type
    /// 图形类型
    /// </summary>
    public enum GraphicalType
    {
        //解释：当前图形为 空
        Null,

        //解释：当前图形为 线段
        Segment,

        //解释：当前图形为 直线
        Beeline,

        //解释：当前图形为 矩形
        Rectangle,

        //解释：当前图形为 圆环
        Round,
        //解释：当前图形为 弧
        Arc

    }
}
