/*
 * Registers one service object per type for a work item and resolves requests locally before
 * delegating to the parent collection, forming a chain up the work-item tree. Reads and writes
 * lock the dictionary, and the parent lookup happens after the lock is released.
 */
using System;
using System.Collections.Generic;

namespace Alnonex.Framework.MVP.Collections
{
    /// <summary>
    /// 工作项的服务表：按类型登记单例服务；找不到时向父工作项查找。
    /// </summary>
    public class ServiceCollection
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private readonly ServiceCollection parent;

        public ServiceCollection(ServiceCollection parent)
        {
            this.parent = parent;
        }

        public void Add<TService>(TService service)
        {
            Add(typeof(TService), service);
        }

        public void Add(Type serviceType, object service)
        {
            if (serviceType == null) throw new ArgumentNullException("serviceType");
            if (service == null) throw new ArgumentNullException("service");
            // Rejects an object that cannot be assigned to the registration type, so the cast in
            // Get<TService> holds for local exact matches.
            if (!serviceType.IsInstanceOfType(service))
                throw new ArgumentException(string.Format("服务对象不是 {0}。", serviceType.FullName), "service");
            // Registering the same type again replaces the earlier service.
            lock (services) services[serviceType] = service;
        }

        public void Remove<TService>()
        {
            // Only the local entry is removed; a parent's registration of the same type is still
            // returned by Get.
            lock (services) services.Remove(typeof(TService));
        }

        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService));
        }

        /// <summary>
        /// 取得服务：先按登记类型精确查找，再找可赋值的服务，最后找父集合；都没有时返回 null。
        /// </summary>
        public object Get(Type serviceType)
        {
            lock (services)
            {
                object service;
                if (services.TryGetValue(serviceType, out service))
                    return service;
                // The fallback takes the first assignable value in dictionary order. For example,
                // a request for an interface finds a service registered under its concrete class,
                // but with two such services, which one is returned is not fixed.
                foreach (KeyValuePair<Type, object> pair in services)
                    if (serviceType.IsInstanceOfType(pair.Value))
                        return pair.Value;
            }
            return parent != null ? parent.Get(serviceType) : null;
        }

        /// <summary>
        /// Also searches the parent chain, so true may refer to an inherited service.
        /// </summary>
        public bool Contains(Type serviceType)
        {
            return Get(serviceType) != null;
        }
    }
}
