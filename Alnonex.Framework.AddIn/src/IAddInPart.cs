/*
 * Lifecycle contract for a plug-in part: run, load, close with a bool result, deactivate, and
 * apply a theme by int or BaseTheme.
 */
namespace Alnonex.Framework.AddIn
{
    public interface IAddInPart
    {
        /// <summary>
        /// 运行插件
        /// </summary>
        void RunAddInPart();
        /// <summary>
        /// 加载插件
        /// </summary>
        void LoadAddInPart();
        
        bool CloseAddInPart();
        void InactiveAddInPart();
        void SetTheme(int theme);
        void SetTheme(BaseTheme theme);
    }
}
