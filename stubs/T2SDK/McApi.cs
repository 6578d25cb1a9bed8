// Stand-in for the maker's message-center API (alnonex.mcapi): publishing to topics kept and
// numbered by the stand-in server, reading them back, and the topic list.
using System;
using System.Collections.Generic;
using alnonex.t2sdk;

namespace alnonex.mcapi
{
    /// <summary>
    /// Filter of a published message: field name/value pairs the subscribers match on.
    /// </summary>
    public class CFilterInterface
    {
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public void SetFilter(string name, string value)
        {
            items.RemoveAll(i => i.Key == name);
            items.Add(new KeyValuePair<string, string>(name, value));
        }

        public string GetFilterValue(string name)
        {
            foreach (KeyValuePair<string, string> i in items)
                if (i.Key == name)
                    return i.Value;
            return null;
        }

        public int GetCount() { return items.Count; }

        public string GetFilterNameByIndex(int index) { return items[index].Key; }

        public string GetFilterValueByIndex(int index) { return items[index].Value; }
    }

    /// <summary>
    /// Publisher bound to one connection and a publisher name.
    /// </summary>
    public class CT2PublishInterface : IDisposable
    {
        private CT2Connection connection;
        private readonly string name;
        private readonly Dictionary<string, uint> lastNo = new Dictionary<string, uint>();

        public CT2PublishInterface(CT2Connection connection, string name)
        {
            this.connection = connection;
            this.name = name;
        }

        public string Name { get { return name; } }

        /// <summary>
        /// Publishes packed business data; the server's reply body (if any) comes back in bizUnpack.
        /// </summary>
        public int PubMsgByPackerEx(string topicName, CT2UnPacker unpacker, int timeout, ref CT2UnPacker bizUnpack, bool addTimeStamp)
        {
            return Publish(topicName, "", unpacker == null ? new byte[0] : unpacker.GetPackBuf(), timeout, out bizUnpack, addTimeStamp);
        }

        /// <summary>
        /// Publishes raw data with a filter; the filter pairs travel as the first dataset.
        /// </summary>
        public int PubMsgEx(string topicName, CFilterInterface filter, byte[] data, int timeout, out CT2UnPacker bizUnpack, bool addTimeStamp)
        {
            CT2Packer p = new CT2Packer();
            p.AddField("filter_name");
            p.AddField("filter_value");
            if (filter != null)
                for (int i = 0; i < filter.GetCount(); i++)
                {
                    p.AddStr(filter.GetFilterNameByIndex(i));
                    p.AddStr(filter.GetFilterValueByIndex(i));
                }
            p.NewDataset();
            p.AddField("data");
            p.AddStr(Convert.ToBase64String(data ?? new byte[0]));
            return Publish(topicName, "raw", p.GetPackBuf(), timeout, out bizUnpack, addTimeStamp);
        }

        private int Publish(string topicName, string mode, byte[] body, int timeout, out CT2UnPacker bizUnpack, bool addTimeStamp)
        {
            bizUnpack = null;
            if (connection == null)
                return CT2Connection.ERR_NOT_CONNECTED;
            CT2BizMessage m = new CT2BizMessage();
            m.Kind = addTimeStamp ? "PUBTS" : "PUB";
            m.Topic = topicName;
            m.ErrorInfo = name + "|" + mode;
            m.SetContent(body);
            CT2BizMessage reply = connection.Call(m, timeout);
            if (reply.ErrorNo != 0)
                return reply.ErrorNo;
            lock (lastNo)
                lastNo[topicName] = reply.MsgNo;
            if (reply.Content != null && reply.Content.Length > 0)
                bizUnpack = new CT2UnPacker(reply.Content);
            return 0;
        }

        /// <summary>
        /// Number of the last message this publisher published on the topic (0 if none).
        /// </summary>
        public uint GetMsgNoByTopicName(string topicName)
        {
            if (connection == null)
                throw new ObjectDisposedException("CT2PublishInterface");
            uint no;
            lock (lastNo)
                return lastNo.TryGetValue(topicName, out no) ? no : 0;
        }

        public void Dispose()
        {
            connection = null;
        }
    }
}
