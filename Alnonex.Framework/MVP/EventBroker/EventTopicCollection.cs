/*
 * Keeps one EventTopic per topic name and attaches objects to those topics by reflection. The
 * indexer is a get-or-create lookup under a lock, so Register creates any topic that an attribute
 * names as a side effect, while Contains only tests for a name. Register hands each marked method
 * to its topic as a subscription and hooks each marked public event to the topic's
 * OnPublisherEvent. Unregister walks a snapshot of every topic to drop one object's subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Alnonex.Framework.MVP.EventBroker
{
    /// <summary>
    /// 工作项的事件代理：按主题名取得 (或新建) 主题，登记对象上的订阅和发布。
    /// </summary>
    public class EventTopicCollection
    {
        /// <summary>
        /// Uses the default ordinal, case-sensitive string comparer. Every access locks this
        /// dictionary itself.
        /// </summary>
        private readonly Dictionary<string, EventTopic> topics = new Dictionary<string, EventTopic>();

        public EventTopic this[string topic]
        {
            get
            {
                // A name read for the first time adds a new topic, so this never returns null. A
                // null name throws from TryGetValue.
                lock (topics)
                {
                    EventTopic t;
                    if (!topics.TryGetValue(topic, out t))
                    {
                        t = new EventTopic(topic);
                        topics.Add(topic, t);
                    }
                    return t;
                }
            }
        }

        public bool Contains(string topic)
        {
            lock (topics) return topics.ContainsKey(topic);
        }

        /// <summary>
        /// 登记对象的 [EventSubscription] 方法和 [EventPublication] 事件。
        /// </summary>
        public void Register(object obj)
        {
            Type type = obj.GetType();
            foreach (MethodInfo mi in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object[] subs = mi.GetCustomAttributes(typeof(EventSubscriptionAttribute), true);
                if (subs.Length == 0) continue;
                ParameterInfo[] ps = mi.GetParameters();
                // Only the parameter count and the second parameter's type are checked; the first
                // parameter may be of any type.
                if (ps.Length != 2 || !typeof(EventArgs).IsAssignableFrom(ps[1].ParameterType))
                    throw new InvalidOperationException(string.Format("{0}.{1} 不是 (object, EventArgs) 形式的订阅方法。", type.FullName, mi.Name));
                foreach (EventSubscriptionAttribute a in subs)
                    this[a.Topic].AddSubscription(obj, mi);
            }
            foreach (EventInfo ei in type.GetEvents(BindingFlags.Instance | BindingFlags.Public))
            {
                foreach (EventPublicationAttribute a in ei.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    EventTopic t = this[a.Topic];
                    Delegate d = Delegate.CreateDelegate(ei.EventHandlerType, t, typeof(EventTopic).GetMethod("OnPublisherEvent", BindingFlags.Instance | BindingFlags.NonPublic));
                    // Removing before adding keeps a second Register of the same object from
                    // attaching the topic twice. The new delegate has the same target and method
                    // as the earlier one, so it compares equal to it and the removal finds it.
                    ei.RemoveEventHandler(obj, d);
                    ei.AddEventHandler(obj, d);
                }
            }
        }

        /// <summary>
        /// 取消对象的全部订阅。
        /// </summary>
        public void Unregister(object obj)
        {
            List<EventTopic> all;
            // The topics are copied under the lock, and RemoveSubscription then runs outside it.
            lock (topics) all = new List<EventTopic>(topics.Values);
            foreach (EventTopic t in all)
                t.RemoveSubscription(obj);
        }
    }
}
