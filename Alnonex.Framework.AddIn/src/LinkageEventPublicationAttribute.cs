/*
 * Marks an event as a published linkage event under a name string. AllowMultiple is left false, so
 * an event carries at most one such name.
 */
using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 联动事件发布标志
    /// </summary>
    [AttributeUsage(AttributeTargets.Event)]
    public class LinkageEventPublicationAttribute : Attribute
    {
        private string name;
        /// <summary>
        /// 标记事件为联动发布事件，并指定联动事件的名称
        /// </summary>
        public LinkageEventPublicationAttribute(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// 联动事件的名称,
        /// 程序中约定，事件发布时传入的参数(EDserializer)的FullName要为联动事件的名称
        /// </summary>
        public string Name
        {
            get { return name; }
        }
    }
}
