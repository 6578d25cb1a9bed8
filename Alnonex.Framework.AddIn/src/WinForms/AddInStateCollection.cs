/*
 * Key/value store for runtime state shared across the framework. Every read and write locks the
 * same dictionary.
 */
using System.Collections.Generic;

namespace Alnonex.Framework.AddIn.WinForms
{
    /// <summary>
    /// 框架运行期的共享状态 (例如 "_doc_id")；未设置的键读出 null，设为 null 即删除。
    /// </summary>
    public class AddInStateCollection
    {
        private readonly Dictionary<string, object> state = new Dictionary<string, object>();

        public object this[string key]
        {
            get
            {
                lock (state)
                {
                    object value;
                    // A missing key and a removed key both read as null.
                    return state.TryGetValue(key, out value) ? value : null;
                }
            }
            set
            {
                lock (state)
                {
                    // Storing null removes the key, so Contains never reports a key whose value is
                    // null.
                    if (value == null) state.Remove(key);
                    else state[key] = value;
                }
            }
        }

        public bool Contains(string key)
        {
            lock (state) return state.ContainsKey(key);
        }
    }
}
