using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 在窗体初始化完成前发生。
    /// </summary>
    [AttributeUsage(AttributeTargets.Event)]
    public class LoadingEventAttribute : Attribute
    {
        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        public LoadingEventAttribute()
            : base()
        { }
    }
}
