/*
 * Keeps the objects a work item owns as an ordered list of id/object pairs, guarded by a lock on
 * the list. AddNew gets the object from the create delegate and Add passes an existing object
 * through buildUp. Both end in Insert, which stores the object and raises Added outside the lock.
 * Lookups scan the list by id or by object reference, Remove raises Removed, and enumeration works
 * on a snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Alnonex.Framework.MVP.Collections
{
    /// <summary>
    /// 工作项持有的对象表 (按 id)。AddNew 创建的对象由工作项装配 ([Dependency] 和事件主题)。
    /// </summary>
    public class ManagedObjectCollection : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();
        /// <summary>
        /// Expected to both construct and build up, because AddNew does not call buildUp itself.
        /// </summary>
        private readonly Func<Type, object> create;
        private readonly Action<object> buildUp;

        public event EventHandler<ItemEventArgs> Added;
        public event EventHandler<ItemEventArgs> Removed;

        /// <param name="create">创建对象 (并装配) 的方法。</param>
        /// <param name="buildUp">装配已有对象的方法。</param>
        public ManagedObjectCollection(Func<Type, object> create, Action<object> buildUp)
        {
            this.create = create;
            this.buildUp = buildUp;
        }

        public int Count
        {
            get { lock (items) return items.Count; }
        }

        public object this[string id]
        {
            get { return Get(id); }
        }

        public TItem AddNew<TItem>()
        {
            // A fresh GUID string serves as the id when the caller gives none.
            return AddNew<TItem>(Guid.NewGuid().ToString());
        }

        public TItem AddNew<TItem>(string id)
        {
            TItem item = (TItem)create(typeof(TItem));
            Insert(id, item);
            return item;
        }

        /// <summary>加入已有对象 (并装配)；同 id 的旧对象被替换。</summary>
        public TItem Add<TItem>(TItem item, string id)
        {
            if (item == null) throw new ArgumentNullException("item");
            buildUp(item);
            Insert(id, item);
            return item;
        }

        private void Insert(string id, object item)
        {
            // A null or empty id gets a generated GUID, so stored keys are never null or empty.
            if (string.IsNullOrEmpty(id)) id = Guid.NewGuid().ToString();
            lock (items)
            {
                int i = items.FindIndex(p => p.Key == id);
                // Replacing an id keeps the entry's position in the list. Only Added is raised,
                // not Removed for the old object.
                if (i >= 0) items[i] = new KeyValuePair<string, object>(id, item);
                else items.Add(new KeyValuePair<string, object>(id, item));
            }
            EventHandler<ItemEventArgs> h = Added;
            // The handler is copied before the null check and called outside the lock, so a
            // handler may call back into the collection.
            if (h != null) h(this, new ItemEventArgs(id, item));
        }

        /// <summary>按 id 取对象，没有时返回 null。</summary>
        public object Get(string id)
        {
            if (id == null) return null;
            lock (items)
            {
                int i = items.FindIndex(p => p.Key == id);
                return i >= 0 ? items[i].Value : null;
            }
        }

        /// <summary>按 id 取某类型的对象，没有或类型不符时返回 null。</summary>
        public TItem Get<TItem>(string id) where TItem : class
        {
            return Get(id) as TItem;
        }

        public bool Contains(object item)
        {
            // The == on object compares references, so an equal but distinct instance is not
            // found.
            lock (items) return items.Exists(p => p.Value == item);
        }

        public bool ContainsKey(string id)
        {
            lock (items) return items.Exists(p => p.Key == id);
        }

        public bool Remove(object item)
        {
            KeyValuePair<string, object> found;
            lock (items)
            {
                // Removes only the first entry holding this reference. The same object stored
                // under a second id stays in the list.
                int i = items.FindIndex(p => p.Value == item);
                if (i < 0) return false;
                found = items[i];
                items.RemoveAt(i);
            }
            EventHandler<ItemEventArgs> h = Removed;
            if (h != null) h(this, new ItemEventArgs(found.Key, found.Value));
            return true;
        }

        public List<TItem> FindByType<TItem>()
        {
            List<TItem> list = new List<TItem>();
            lock (items)
                foreach (KeyValuePair<string, object> p in items)
                    if (p.Value is TItem) list.Add((TItem)p.Value);
            return list;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            List<KeyValuePair<string, object>> copy;
            // The copy lets callers add or remove items while enumerating, without holding the
            // lock.
            lock (items) copy = new List<KeyValuePair<string, object>>(items);
            return copy.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(string id, object item)
        {
            Id = id;
            Item = item;
        }

        public string Id { get; private set; }
        public object Item { get; private set; }
    }
}
