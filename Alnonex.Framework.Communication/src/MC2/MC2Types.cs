/*
 * Defines the data and contracts shared by the message-centre classes. It holds the topic record
 * filled by MC2Adapter.GetTopics and the exception thrown when a reply carries an error. It also
 * declares a filter wrapper over the SDK filter object, and the adapter, publisher and subscriber
 * interfaces. The subscriber contract pairs with ReceivedCallBackHandler: Receive calls the
 * handler once per message and returns a number for the caller to pass back next time.
 */
using System;
using System.Collections.Generic;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 消息中心主题信息。
    /// </summary>
    public class TopicInfo
    {
        /// <summary>
        /// Filled from the topic_name column of the TOPICS reply.
        /// </summary>
        public string TopicName { get; set; }
        /// <summary>该主题上最后一条消息的编号。</summary>
        public uint LastMsgNo { get; set; }
        /// <summary>该主题上保存的消息条数。</summary>
        public int MsgCount { get; set; }
    }

    /// <summary>
    /// 消息中心异常。
    /// </summary>
    public class MC2Exception : Exception
    {
        /// <summary>
        /// The base Message is set to errorInfo, so Message and ErrorInfo carry the same text.
        /// </summary>
        public MC2Exception(int errorNo, string errorInfo)
            : base(errorInfo)
        {
            // Copied from the reply's ErrorNo, which is never 0 when this is thrown by GetTopics
            // or Receive.
            ErrorNo = errorNo;
            ErrorInfo = errorInfo;
        }

        public int ErrorNo { get; private set; }
        public string ErrorInfo { get; private set; }
    }

    /// <summary>
    /// 发布/订阅过滤条件。
    /// </summary>
    public interface IMC2Filter
    {
        void SetFilter(string fieldName, string value);
        string GetFilter(string fieldName);
    }

    /// <summary>
    /// 过滤条件，包装 SDK 的 CFilterInterface。
    /// </summary>
    public class MC2Filter : IMC2Filter
    {
        /// <summary>
        /// Internal so code in this assembly can hand the wrapped SDK object to the SDK directly.
        /// The object is created with the wrapper and lives as long as it does.
        /// </summary>
        internal alnonex.mcapi.CFilterInterface mgrFilter = new alnonex.mcapi.CFilterInterface();

        public void SetFilter(string fieldName, string value)
        {
            // Passes straight to the SDK filter. What a repeated field name does is up to
            // CFilterInterface.
            mgrFilter.SetFilter(fieldName, value);
        }

        public string GetFilter(string fieldName)
        {
            return mgrFilter.GetFilterValue(fieldName);
        }
    }

    /// <summary>
    /// 消息中心连接适配：客户端名、地址、主题列表与错误信息。
    /// </summary>
    public interface IMC2Adapter
    {
        /// <summary>
        /// In MC2Adapter this is the client_name config value, defaulting to "client".
        /// </summary>
        string ClientName { get; }
        string ServerAddress { get; }
        List<TopicInfo> GetTopics(bool forceRefresh, int timeout);
        string GetErrorMsg(int errorNo);
    }

    /// <summary>
    /// 消息发布者。
    /// </summary>
    public interface IMC2Publisher : IDisposable
    {
        bool Disposed { get; }
        string ClientName { get; }
        string ServerAddress { get; }
        List<TopicInfo> Topics { get; }
        /// <summary>
        /// The first group of overloads publishes an unpacker's data. The second group publishes
        /// raw bytes under a filter. Each longer overload adds a timeout, an out reply unpacker,
        /// and then a time-stamp flag.
        /// </summary>
        void Publish(string topicName, IT2UnPacker unpacker);
        void Publish(string topicName, IT2UnPacker unpacker, int timeout);
        void Publish(string topicName, IT2UnPacker unpacker, int timeout, out IT2UnPacker bizUnPack);
        void Publish(string topicName, IT2UnPacker unpacker, int timeout, out IT2UnPacker bizUnPack, bool addTimeStamp);
        void Publish(string topicName, IMC2Filter filter, byte[] data);
        void Publish(string topicName, IMC2Filter filter, byte[] data, int timeout);
        void Publish(string topicName, IMC2Filter filter, byte[] data, int timeout, out IT2UnPacker bizUnPack);
        void Publish(string topicName, IMC2Filter filter, byte[] data, int timeout, out IT2UnPacker bizUnPack, bool addTimeStamp);
        /// <summary>
        /// Returns an unsigned message number, the same type that TopicInfo.LastMsgNo and Receive
        /// use.
        /// </summary>
        uint GetLastPublishNo(string topicName);
    }

    /// <summary>
    /// 订阅收到消息的回调。
    /// </summary>
    public delegate void ReceivedCallBackHandler(IT2ESBMessage esbmsg);

    /// <summary>
    /// 消息订阅者：取主题上编号大于上次所取的消息。
    /// </summary>
    public interface IMC2Subscriber : IDisposable
    {
        string ClientName { get; }
        /// <summary>
        /// 取主题上编号大于 fromMsgNo 的消息，逐条交给 callback；返回最后一条的编号（无新消息时为 fromMsgNo）。
        /// </summary>
        uint Receive(string topicName, uint fromMsgNo, ReceivedCallBackHandler callback, int timeout);
    }
}
