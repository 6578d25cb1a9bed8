using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 指示类型失效。
    /// </summary>
    public class DisableAttribute : Attribute
    { }
}
