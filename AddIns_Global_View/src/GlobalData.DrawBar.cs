using System;
using System.Drawing;

namespace AddIns_Global_View
{
    /// <summary>
    /// 画线工具栏(DrawToolbar)与K线画图区共用的状态和通知，
    /// 以及 GlobalData.tradeSystemPara / GlobalData.tradeBizUnity 的访问路径。
    /// </summary>
    public partial class GlobalData
    {
        /// <summary>
        /// 通过 GlobalData.tradeSystemPara.X 访问系统参数(成员都是静态的，继承即可)
        /// </summary>
        public class tradeSystemPara : AddIns_Global_View.tradeSystemPara { }

        /// <summary>
        /// 通过 GlobalData.tradeBizUnity.X 访问业务方法(成员都是静态的，继承即可)
        /// </summary>
        public class tradeBizUnity : AddIns_Global_View.tradeBizUnity { }

        /// <summary>当前画笔工具；ChangeColor(手)表示不画线</summary>
        public static BrushState brushState = BrushState.ChangeColor;

        /// <summary>画线用的笔，颜色由工具栏的颜色块设置</summary>
        public static Pen penLine = new Pen(Color.Yellow, 1f);

        /// <summary>画线工具栏是否打开</summary>
        public static bool isFormOpen = false;

        /// <summary>画笔改变时通知工具栏刷新按钮图片</summary>
        public static ChangeBrush ChangeBrushState;

        /// <summary>工具栏关闭时调用；默认把画笔恢复为“手”</summary>
        public static ChangePic ChangeBgpic = ResetBrushWhenBarClosed;

        /// <summary>设置“清除”按钮是否可用</summary>
        public static SetClear SetClearEnable;

        /// <summary>设置“平行线”按钮是否可用</summary>
        public static SetParallel SetParallelEnabled;

        /// <summary>设置工具按钮是否可用</summary>
        public static SetToolButton SetToolButtonEnable;

        /// <summary>关闭画线工具栏</summary>
        public static CloseTool CloseDrawBar;

        /// <summary>清空K线画图区的处理者(画图区订阅)</summary>
        public static ClearGraph GraphListClearing;

        /// <summary>
        /// 清空K线画图区：通知订阅的画图区清除已画的图形
        /// </summary>
        public static void ClearGraphList()
        {
            ClearGraph handler = GraphListClearing;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }

        private static void ResetBrushWhenBarClosed()
        {
            if (!isFormOpen)
            {
                brushState = BrushState.ChangeColor;
                ChangeBrush handler = ChangeBrushState;
                if (handler != null)
                {
                    handler();
                }
            }
        }
    }
}
