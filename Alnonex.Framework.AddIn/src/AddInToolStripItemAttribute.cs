using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 用于配置 AddInToolStripItem 的配置属性类。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AddInToolStripItemAttribute : Attribute
    {
        /// <summary>
        /// Set only by the constructor and never changed, because the attribute has no setter.
        /// </summary>
        private string name;

        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        /// <param name="name"></param>
        public AddInToolStripItemAttribute(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// 获取控件名称。
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// 返回控件名称。
        /// </summary>
        /// <returns>控件名称。</returns>
        public override string ToString()
        {
            // string.Format turns a null name into an empty string, so this never returns null.
            return string.Format("{0}", name);
        }
    }
}
