/*
 * A container that wires objects together. It creates or builds up objects by filling their
 * dependency-marked properties and fields from its services, and then registers them with the
 * event broker. A child is given the parent's ServiceCollection when it builds its own, and it
 * shares the parent's EventTopicCollection outright, while Items and Workspaces belong to each
 * WorkItem separately. Items receives this WorkItem's Create and BuildUp as callbacks, and
 * removing an item unregisters it from the topics.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP.Collections;
using Alnonex.Framework.MVP.EventBroker;
using Alnonex.Framework.MVP.SmartParts;

namespace Alnonex.Framework.MVP
{
    /// <summary>
    /// 工作项：持有服务、对象 (Items)、命名工作区和事件主题。
    /// 由它创建或加入的对象会被装配：[Dependency] 属性按属性类型从 Services 取值，
    /// [EventSubscription] 方法和 [EventPublication] 事件登记到 EventTopics。
    /// </summary>
    public class WorkItem
    {
        private readonly WorkItem parent;
        private readonly ServiceCollection services;
        private readonly ManagedObjectCollection items;
        private readonly WorkspaceCollection workspaces = new WorkspaceCollection();
        private readonly EventTopicCollection eventTopics;

        public WorkItem()
            : this(null)
        {
        }

        public WorkItem(WorkItem parent)
        {
            this.parent = parent;
            this.services = new ServiceCollection(parent != null ? parent.services : null);
            // Shared by reference: only a root creates an EventTopicCollection, so a topic name
            // means the same topic in every WorkItem of one tree.
            this.eventTopics = parent != null ? parent.eventTopics : new EventTopicCollection();
            this.items = new ManagedObjectCollection(Create, BuildUp);
            // Dropping an object from Items removes its subscriptions from every topic in the
            // shared collection.
            this.items.Removed += (sender, e) => eventTopics.Unregister(e.Item);
        }

        public WorkItem Parent
        {
            get { return parent; }
        }

        public ServiceCollection Services
        {
            get { return services; }
        }

        public ManagedObjectCollection Items
        {
            get { return items; }
        }

        public WorkspaceCollection Workspaces
        {
            get { return workspaces; }
        }

        public EventTopicCollection EventTopics
        {
            get { return eventTopics; }
        }

        /// <summary>
        /// Items 中类型标有 [SmartPart] 的对象。
        /// </summary>
        public ReadOnlyCollection<object> SmartParts
        {
            get
            {
                List<object> list = new List<object>();
                // Built afresh on each read, so the result is a snapshot in Items' enumeration
                // order. The marker attribute may be inherited from a base type.
                foreach (KeyValuePair<string, object> pair in items)
                    if (pair.Value != null && pair.Value.GetType().IsDefined(typeof(SmartPartAttribute), true))
                        list.Add(pair.Value);
                return list.AsReadOnly();
            }
        }

        /// <summary>
        /// 用公共无参构造函数创建对象并装配。
        /// </summary>
        public object Create(Type type)
        {
            // Activator.CreateInstance throws if the type has no public parameterless constructor,
            // and then nothing is built up.
            object obj = Activator.CreateInstance(type);
            BuildUp(obj);
            return obj;
        }

        /// <summary>
        /// 装配对象：填充 [Dependency] 属性，登记事件主题。
        /// </summary>
        public void BuildUp(object obj)
        {
            if (obj == null) throw new ArgumentNullException("obj");
            // Walks from the runtime type up to, but not including, object. DeclaredOnly limits
            // each level to its own members, so private members of base classes are reached and no
            // member is visited twice.
            for (Type t = obj.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (PropertyInfo pi in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!pi.IsDefined(typeof(DependencyAttribute), true)) continue;
                    MethodInfo setter = pi.GetSetMethod(true);
                    // Properties without a setter and indexers are skipped silently. A non-public
                    // setter is still used.
                    if (setter == null || pi.GetIndexParameters().Length > 0) continue;
                    object value = ResolveDependency(pi.PropertyType);
                    // An unresolved dependency leaves the member's current value as it is instead
                    // of writing null.
                    if (value != null)
                        setter.Invoke(obj, new object[] { value });
                }
                foreach (FieldInfo fi in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Readonly fields are skipped.
                    if (!fi.IsDefined(typeof(DependencyAttribute), true) || fi.IsInitOnly) continue;
                    object value = ResolveDependency(fi.FieldType);
                    if (value != null)
                        fi.SetValue(obj, value);
                }
            }
            // Event registration comes only after the members have been filled.
            eventTopics.Register(obj);
        }

        private object ResolveDependency(Type type)
        {
            object value = services.Get(type);
            // Falls back to this WorkItem when no service is found and the requested type can hold
            // a WorkItem, such as WorkItem or object. A type derived from WorkItem does not match,
            // because WorkItem is not assignable to it.
            if (value == null && type.IsAssignableFrom(typeof(WorkItem)))
                value = this;
            return value;
        }
    }
}
