/*
 * Marks a method as subscribing to one named linkage event. AllowMultiple is left false, so a
 * method names at most one event.
 */
using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 联动事件订阅标志
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class LinkageEventSubscriptionAttribute : Attribute
    {
        private string name;
        /// <summary>
        /// 标记方法为联动事件的订阅方法，并指定订阅的联动事件的名称
        /// </summary>
        public LinkageEventSubscriptionAttribute(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// 所订阅的联动事件的名称
        /// </summary>
        public string Name
        {
            get { return name; }
        }
    }
}
