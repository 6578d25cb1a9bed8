namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 可设计页面操作接口，包含了一个对象操作接口类型接口
    /// IAddInPart
    /// 插件在设计时实例化面板进行操作，可以对内含插件进行操作
    /// </summary>
    public interface IAddInContent
    {
        /// <summary>
        /// Typed as object, so callers must cast to the part type they expect.
        /// </summary>
        object AddPart { get; }
    }
}
