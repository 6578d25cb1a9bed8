namespace Alnonex.Framework.Office.DataGridViewExport
{
    /// <summary>
    /// 表头/表尾文字的对齐方式
    /// </summary>
    /// <remarks>
    /// The Excel and Word builders name the values Left/Center/Right, the PDF builder Close/Centre/Far;
    /// both names stand for the same value.
    /// </remarks>
    public enum Alignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Close = Left,
        Centre = Center,
        Far = Right
    }
}
