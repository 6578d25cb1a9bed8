/*
 * Holds one topic's subscribers as pairs of a weak-referenced target and a method, so a
 * subscription alone does not keep its target alive. Collected targets are pruned whenever the
 * count is read, a subscription is removed, or the topic fires. Fire calls each live subscriber
 * with the sender and arguments. OnPublisherEvent lets a publishing event be wired straight to
 * Fire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Alnonex.Framework.MVP.EventBroker
{
    /// <summary>
    /// 一个事件主题：保存订阅者 (对象 + 方法)，Fire 时依次调用。
    /// 订阅者是 Control 且需要跨线程时，调用切换到其 UI 线程。
    /// </summary>
    public class EventTopic
    {
        private readonly string name;
        private readonly List<KeyValuePair<WeakReference, MethodInfo>> subscribers = new List<KeyValuePair<WeakReference, MethodInfo>>();

        public EventTopic(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        public int SubscriptionCount
        {
            get
            {
                lock (subscribers)
                {
                    // Dead entries are dropped first, so the count includes only live subscribers.
                    subscribers.RemoveAll(s => !s.Key.IsAlive);
                    return subscribers.Count;
                }
            }
        }

        public void AddSubscription(object subscriber, MethodInfo method)
        {
            lock (subscribers)
            {
                // The same object and method pair is stored once. The object is compared by
                // reference, and a second call is ignored.
                if (subscribers.Exists(s => s.Key.Target == subscriber && s.Value == method))
                    return;
                subscribers.Add(new KeyValuePair<WeakReference, MethodInfo>(new WeakReference(subscriber), method));
            }
        }

        public void RemoveSubscription(object subscriber)
        {
            lock (subscribers)
            {
                // Removes every method of this subscriber together with any collected entries.
                subscribers.RemoveAll(s => !s.Key.IsAlive || s.Key.Target == subscriber);
            }
        }

        /// <summary>
        /// 向全部订阅者发布主题。
        /// </summary>
        public void Fire(object sender, EventArgs e)
        {
            List<KeyValuePair<WeakReference, MethodInfo>> copy;
            lock (subscribers)
            {
                subscribers.RemoveAll(s => !s.Key.IsAlive);
                // Handlers run on a copy outside the lock, so a handler can subscribe or
                // unsubscribe without deadlocking or changing the list mid-loop.
                copy = new List<KeyValuePair<WeakReference, MethodInfo>>(subscribers);
            }
            foreach (KeyValuePair<WeakReference, MethodInfo> s in copy)
            {
                // Target is read once into a local strong reference, so the object cannot be
                // collected during its call.
                object target = s.Key.Target;
                if (target == null) continue;
                // The subscriber method must take exactly the sender and EventArgs parameters. A
                // different signature makes MethodInfo.Invoke throw.
                object[] args = new object[] { sender, e };
                ISynchronizeInvoke sync = target as ISynchronizeInvoke;
                // A Control on another thread gets the call marshalled through Invoke, which waits
                // for the UI thread to finish it. An exception from any subscriber leaves Fire and
                // skips the remaining subscribers.
                if (sync != null && sync.InvokeRequired)
                    sync.Invoke(new Func<object, object[], object>(s.Value.Invoke), new object[] { target, args });
                else
                    s.Value.Invoke(target, args);
            }
        }

        /// <summary>
        /// 供 [EventPublication] 事件挂接的处理函数。
        /// </summary>
        internal void OnPublisherEvent(object sender, EventArgs e)
        {
            // Its signature matches EventHandler, so it can be attached directly to a
            // [EventPublication] event.
            Fire(sender, e);
        }
    }
}
