namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 带功能号的控件；AddInFormBase/AddInPartBase.InitFunctions 按用户的功能权限显示或隐藏它。
    /// 放在 UIFrame 命名空间：UIFrame 中实现它的类（hsFunctionToolStripMenuItem）不引用 HSControls，
    /// 而 HSControls 的 hsFunctionButton/hsFunctionToolStripButton 也实现它。
    /// </summary>
    public interface IFunction
    {
        string FunctionID { get; set; }
    }
}
