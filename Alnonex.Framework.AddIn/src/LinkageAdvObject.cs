using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// Add-In 关联语法对象定义。
    /// </summary>
    /// <typeparam name="T">类型名。</typeparam>
    public class LinkageAdvObject<T> : LinkageObject<T>
    {
        /// <summary>
        /// The handler delegate type. A publisher and a subscriber are linked only when their types
        /// are equal.
        /// </summary>
        private Type type;

        /// <summary>
        /// 方法返回类型。
        /// </summary>
        public Type Type
        {
            get { return type; }
            set { type = value; }
        }
    }
}
