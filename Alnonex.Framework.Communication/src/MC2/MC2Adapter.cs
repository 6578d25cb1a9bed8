/*
 * Wraps one middle-tier connection that topic listing, subscribers and publishers all share. The
 * constructor connects at once. Later calls go through the Connection property, which reconnects
 * if the link has dropped. GetTopics and MC2Subscriber.Receive both send a CT2BizMessage whose
 * Kind selects the request. A non-zero ErrorNo in the reply becomes an MC2Exception. Otherwise the
 * packed reply is read row by row. Subscribers keep a reference to the adapter, so they use the
 * same connection.
 */
using System;
using System.Collections.Generic;
using alnonex.t2sdk;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 消息中心适配：一条到中间层的连接，发布者与订阅者都经由它收发。
    /// </summary>
    public class MC2Adapter : IMC2Adapter, IDisposable
    {
        /// <summary>
        /// Owned by the adapter and disposed with it. It is shared by every subscriber and
        /// publisher the adapter creates.
        /// </summary>
        private readonly CT2Connection connection;
        private readonly string clientName;

        public MC2Adapter(CT2Config config)
        {
            clientName = config.GetString("client_name", "client");
            connection = new CT2Connection(config);
            // The return value of Connect is not checked, so a failed first connect does not
            // throw. The next use of Connection tries again.
            connection.Connect(config.GetInt("connect_timeout", 3000));
        }

        /// <summary>
        /// Every request path reads the connection through this getter, so a dropped link is
        /// reconnected before the call. The reconnect uses a fixed 3000 ms timeout.
        /// </summary>
        internal CT2Connection Connection
        {
            get
            {
                if (!connection.IsConnected)
                    connection.Connect(3000);
                return connection;
            }
        }

        public string ClientName { get { return clientName; } }

        public string ServerAddress { get { return connection.GetServerAddress(); } }

        public List<TopicInfo> GetTopics(bool forceRefresh, int timeout)
        {
            CT2BizMessage m = new CT2BizMessage();
            m.Kind = "TOPICS";
            // The reply is read only after ErrorNo is checked, so a failed request never yields a
            // partial list.
            CT2BizMessage reply = Connection.Call(m, timeout);
            if (reply.ErrorNo != 0)
                throw new MC2Exception(reply.ErrorNo, reply.ErrorInfo);
            List<TopicInfo> topics = new List<TopicInfo>();
            CT2UnPacker up = new CT2UnPacker(reply.Content);
            // Reads rows until the unpacker reports end of data. An empty reply gives an empty
            // list, not null.
            while (up.IsEOF() == 0)
            {
                TopicInfo t = new TopicInfo();
                t.TopicName = up.GetStr("topic_name");
                // The cast from the signed integer wraps negative values, e.g. -1 becomes
                // 4294967295.
                t.LastMsgNo = (uint)up.GetInt("last_msg_no");
                t.MsgCount = up.GetInt("msg_count");
                topics.Add(t);
                up.Next();
            }
            return topics;
        }

        public string GetErrorMsg(int errorNo)
        {
            switch (errorNo)
            {
                case 0: return "成功";
                case CT2Connection.ERR_NOT_CONNECTED: return "未连接到消息中心";
                case CT2Connection.ERR_TIMEOUT: return "消息中心应答超时";
                case CT2Connection.ERR_IO: return "消息中心连接已关闭";
                // Unknown codes keep their number, e.g. 1234 gives "消息中心错误 1234".
                default: return "消息中心错误 " + errorNo;
            }
        }

        /// <summary>
        /// 建一个发布者。
        /// </summary>
        public IMC2Publisher NewPublisher(string publisherName)
        {
            // Reading Connection here means the publisher is built on a connection that was just
            // checked and, if needed, reconnected.
            return new MC2Publisher(this, new alnonex.mcapi.CT2PublishInterface(Connection, publisherName));
        }

        /// <summary>
        /// 建一个订阅者。
        /// </summary>
        public IMC2Subscriber NewSubscriber(string subscriberName)
        {
            return new MC2Subscriber(this, subscriberName);
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }

    /// <summary>
    /// 订阅者：按编号向中间层取主题上的消息。
    /// </summary>
    public class MC2Subscriber : IMC2Subscriber
    {
        /// <summary>
        /// Set to null by Dispose. Receive treats null as the disposed state.
        /// </summary>
        private MC2Adapter adapter;
        private readonly string name;

        internal MC2Subscriber(MC2Adapter adapter, string name)
        {
            this.adapter = adapter;
            this.name = name;
        }

        public string ClientName { get { return name; } }

        public uint Receive(string topicName, uint fromMsgNo, ReceivedCallBackHandler callback, int timeout)
        {
            // After Dispose, Receive throws instead of sending anything.
            if (adapter == null)
                throw new ObjectDisposedException("MC2Subscriber");
            CT2BizMessage m = new CT2BizMessage();
            m.Kind = "PULL";
            m.Topic = topicName;
            m.MsgNo = fromMsgNo;
            CT2BizMessage reply = adapter.Connection.Call(m, timeout);
            if (reply.ErrorNo != 0)
                throw new MC2Exception(reply.ErrorNo, reply.ErrorInfo);
            CT2UnPacker up = new CT2UnPacker(reply.Content);
            // Starts at fromMsgNo, so a reply with no rows returns the number passed in.
            uint last = fromMsgNo;
            while (up.IsEOF() == 0)
            {
                uint no = (uint)up.GetInt("msg_no");
                T2ESBMessage msg = new T2ESBMessage(0, 0);
                // The body travels as Base64 text. Invalid text makes Convert throw
                // FormatException and ends the loop early.
                msg.MsgBody = Convert.FromBase64String(up.GetStr("body"));
                // The callback runs synchronously on the caller's thread, once per row, in reply
                // order. If it throws, the remaining rows are skipped.
                if (callback != null)
                    callback(msg);
                // Takes msg_no from each row, so the returned value is the number of the last row
                // delivered.
                last = no;
                up.Next();
            }
            return last;
        }

        public void Dispose()
        {
            adapter = null;
        }
    }
}
