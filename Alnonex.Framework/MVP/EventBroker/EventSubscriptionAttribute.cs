/*
 * Declares the two attributes that carry a topic name: one marks handler methods that subscribe,
 * the other marks events that publish. Both allow several topics on one member and are inherited
 * by overriding members.
 */
using System;

namespace Alnonex.Framework.MVP.EventBroker
{
    /// <summary>
    /// 标记一个 (object sender, EventArgs e) 方法订阅某个主题，例如 "topic://ExchangeToolStripMenuItem"。
    /// 对象由 WorkItem 创建或装配 (BuildUp) 时登记到工作项的事件代理。
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public class EventSubscriptionAttribute : Attribute
    {
        /// <summary>
        /// The topic is stored exactly as given, without trimming or validation, and matching uses
        /// this string.
        /// </summary>
        private readonly string topic;

        public EventSubscriptionAttribute(string topic)
        {
            this.topic = topic;
        }

        public string Topic
        {
            get { return topic; }
        }
    }

    /// <summary>
    /// 标记一个 EventHandler 事件为某主题的发布者：事件触发时，主题的全部订阅者都会收到。
    /// </summary>
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true, Inherited = true)]
    public class EventPublicationAttribute : Attribute
    {
        private readonly string topic;

        public EventPublicationAttribute(string topic)
        {
            this.topic = topic;
        }

        public string Topic
        {
            get { return topic; }
        }
    }
}
