/*
 * Data-free marker that flags an event, at most once, as a progress event.
 */
using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 标记进度事件
    /// </summary>
    [AttributeUsage(AttributeTargets.Event)]
    public class ProgressEventAttribute : Attribute
    {
        public ProgressEventAttribute()
        {
        }
    }
}
