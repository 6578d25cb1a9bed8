using System;

namespace Alnonex.Framework.MVP.SmartParts
{
    /// <summary>
    /// 标记一个视图 (控件或窗体) 为 SmartPart：WorkItem 创建它后将其计入 WorkItem.SmartParts。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class SmartPartAttribute : Attribute
    {
    }
}
