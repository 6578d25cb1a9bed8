using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// Add-In 关联对象集合。
    /// </summary>
    /// <typeparam name="T">类型名。</typeparam>
    public class Linkage<T>
    {
        /// <summary>
        /// Both ends start as empty objects, never null, so callers set Object and Key directly
        /// without creating them first.
        /// </summary>
        private LinkageObject<T> activeObj = new LinkageObject<T>();
        private LinkageObject<T> passiveObj = new LinkageObject<T>();

        /// <summary>
        /// 获取或设置具有 EventPublication 事件的 Add-In。
        /// </summary>
        public LinkageObject<T> ActiveObject
        {
            get { return activeObj; }
            set { activeObj = value; }
        }

        /// <summary>
        /// 获取或设置具有 EventSubscription 方法的 Add-In。
        /// </summary>
        public LinkageObject<T> PassiveObject
        {
            get { return passiveObj; }
            set { passiveObj = value; }
        }
    }

    /// <summary>
    /// Add-In 关联对象。
    /// </summary>
    /// <typeparam name="T">类型名。</typeparam>
    public class LinkageObject<T>
    {
        private T obj;
        /// <summary>
        /// A member name that is looked up later by reflection. It holds an event name on the
        /// active end and a method name on the passive end.
        /// </summary>
        private string key;

        /// <summary>
        /// 获取或设置关联对象。
        /// </summary>
        public T Object
        {
            get { return obj; }
            set { obj = value; }
        }

        /// <summary>
        /// 获取或设置关联对象的成员名。
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
    }
}
