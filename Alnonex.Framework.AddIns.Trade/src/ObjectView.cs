namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 绑定到表格一行的对象包装：DataBoundItem 为 ObjectView&lt;T&gt; 时，Object 即该行的实体（委托、成交...）。
    /// </summary>
    public class ObjectView<T>
    {
        public ObjectView(T obj)
        {
            Object = obj;
        }

        /// <summary>该行对应的实体</summary>
        public T Object { get; private set; }
    }
}
