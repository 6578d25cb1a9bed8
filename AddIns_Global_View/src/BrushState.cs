using System.Windows.Forms;
using Alnonex.Framework.HSControls;

namespace AddIns_Global_View
{
    /// <summary>
    /// 刷子工具的枚举变量
    /// </summary>
    public enum BrushState
    {
        /// <summary>
        /// Value 0, so any unset BrushState defaults to the hand tool.
        /// </summary>
        Hand,                       //手
        DrawLineSegment,            //画线段
        DrawArrow,                  //画箭头
        DrawBeeline,                //画直线
        DrawSlash,                  //画斜线
        DrawParallel,               //画平行线
        DrawRectangle,              //画矩形
        DrawEllipse,                //画椭圆
        DrawArc,                    //画弧线
        DrawArrowUp,                //画上箭头
        DrawArrowDown,              //画下箭头
        /// <summary>
        /// Values count up from 0; add new tools after this one to keep existing numbers.
        /// </summary>
        DrawText,                   //画文字
        // 画线工具栏(DrawToolbar)使用的名称 / names the drawing toolbar uses
        Line, VerticalLine, HorizonLine, ParallelLine, Arrow, ArrowUp, ArrowDown,
        Rectangle, Ellipse, Spline, String,
        ChangeColor = Hand          //工具栏的“手”按钮 = 不画线
    }
}
