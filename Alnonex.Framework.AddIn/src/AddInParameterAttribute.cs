using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 配置 Add-In 的参数。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AddInParameterAttribute : Attribute
    {
        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        public AddInParameterAttribute()
            : base()
        { }
    }
}
