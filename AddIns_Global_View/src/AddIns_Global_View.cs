using System;
using System.Windows.Forms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using DevExpress.Utils;

namespace AddIns_Global_View
{
    /// <summary>
    /// “改变画笔”的代理
    /// </summary>
    public delegate void ChangeBrush();

    /// <summary>
    /// “改变界面”的代理
    /// </summary>
    public delegate void ChangePic();

    /// <summary>
    /// “清除k线画图显示”的代理
    /// </summary>
    public delegate void SetClear(int n);

    /// <summary>
    /// “启动平行线工具”的代理
    /// </summary>
    public delegate void SetParallel(int n);

    /// <summary>
    /// “设置k线画图显示”的代理
    /// </summary>
    public delegate void SetToolButton(int n);

    /// <summary>
    /// “清空K线画图区”的代理
    /// </summary>
    public delegate void ClearGraph(object sender, EventArgs e);

    /// <summary>
    /// “关闭指南针”的代理
    /// </summary>
    public delegate void CloseTool(object sender, EventArgs e);
}
