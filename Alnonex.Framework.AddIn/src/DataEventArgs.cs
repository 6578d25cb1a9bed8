using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 关联 Add-In 的事件参数。
    /// </summary>
    /// <typeparam name="T">事件参数类型。</typeparam>
    public class DataEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Assigned once in the constructor. A reference-type T can still be changed through Data.
        /// </summary>
        private T data;

        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        /// <param name="data">传递的自定义数据。</param>
        public DataEventArgs(T data)
        {
            this.data = data;
        }

        /// <summary>
        /// 获取关联传递的自定义数据。
        /// </summary>
        public T Data
        {
            get { return data; }
        }
    }
}
