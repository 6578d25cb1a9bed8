/*
 * Publishes messages on a topic through a wrapped native publish interface, taking ClientName,
 * ServerAddress and Topics from the adapter it was created with. The Publish overloads fill in
 * defaults (infinite timeout, no timestamp, discarded reply) and end in one of two full versions:
 * one sends a T2 unpacker, the other a raw byte buffer with a filter. Both full versions turn a
 * non-zero return code into an error log entry plus an MC2Exception carrying the adapter's error
 * text, and wrap any reply packet in a T2UnPacker. Dispose releases the native interface, after
 * which Publish and GetLastPublishNo must not be called.
 */
using System.Threading;

namespace Alnonex.Framework.Communication
{
    public class MC2Publisher : IMC2Publisher
    {
        private IMC2Adapter adapter;
        private alnonex.mcapi.CT2PublishInterface mgrPublisher;

        /// <summary>
        /// Internal, so instances are built only inside this assembly, paired with the adapter that
        /// supplies names, topics and error texts.
        /// </summary>
        internal MC2Publisher(IMC2Adapter adapter, alnonex.mcapi.CT2PublishInterface mgrPublisher)
        {
            this.adapter = adapter;
            this.mgrPublisher = mgrPublisher;
            Disposed = false;
        }

#region IMC2Publisher 成员

        public void Dispose()
        {
            // Guarded so a repeated Dispose does not touch the released interface; Disposed
            // becomes true either way.
            if (mgrPublisher != null) 
            {
                mgrPublisher.Dispose();
                mgrPublisher = null;
            }
            Disposed = true;
        }

        public bool Disposed { get; internal set; }

        /// <summary>
        /// 客户端名。
        /// </summary>
        public string ClientName
        {
            get { return adapter.ClientName; }
        }

        /// <summary>
        /// 中间层地址。
        /// </summary>
        public string ServerAddress
        {
            get { return adapter.ServerAddress; }
        }

        /// <summary>
        /// 主题列表。
        /// </summary>
        public System.Collections.Generic.List<TopicInfo> Topics
        {
            // Queries the adapter on every read with fixed arguments; nothing is cached here.
            get { return adapter.GetTopics(false, 5000); }
        }

        /// <summary>
        /// 发布消息。
        /// </summary>
        /// <param name="topicName">主题名</param>
        /// <param name="unpacker">业务数据。</param>
        public void Publish(string topicName, IT2UnPacker unpacker)
        {
            // Timeout.Infinite is -1, so this overload waits without limit.
            Publish(topicName, unpacker, Timeout.Infinite);
        }

        /// <summary>
        /// 发布消息。
        /// </summary>
        /// <param name="topicName">主题名</param>
        /// <param name="unpacker">业务数据</param>
        /// <param name="timeout">超时值</param>
        public void Publish(string topicName, IT2UnPacker unpacker, int timeout)
        {
            IT2UnPacker bizUnPack;
            // The reply packet is received into a local and dropped.
            Publish(topicName, unpacker, timeout, out bizUnPack);
        }

        /// <summary>
        /// 发布消息。
        /// </summary>
        /// <param name="topicName">主题名</param>
        /// <param name="unpacker">业务数据</param>
        /// <param name="timeout">超时值</param>
        /// <param name="bizUnPack">返回的业务数据</param>
        public void Publish(string topicName, IT2UnPacker unpacker, int timeout, out IT2UnPacker bizUnPack)
        {
            Publish(topicName, unpacker, timeout, out bizUnPack, false);
        }

        /// <summary>
        /// 发布消息。
        /// </summary>
        /// <param name="topicName">主题名</param>
        /// <param name="unpacker">业务数据</param>
        /// <param name="timeout">超时值</param>
        /// <param name="bizUnPack">返回的业务数据</param>
        /// <param name="addTimeStamp">是否添加时间戳</param>
        public void Publish(string topicName, IT2UnPacker unpacker, int timeout, out IT2UnPacker bizUnPack, bool addTimeStamp)
        {
            alnonex.t2sdk.CT2UnPacker mgrBizUnpack = null;
            // unpacker must be a T2UnPacker, because the as-cast result is dereferenced to reach
            // the native packet; a null mgrBizUnpack afterwards is reported as bizUnPack = null.
            int error = mgrPublisher.PubMsgByPackerEx(topicName, (unpacker as T2UnPacker).mgrUnpacker, timeout, ref mgrBizUnpack, addTimeStamp);
            if (error != 0)
            {
                string operationDescr = "void MC2Publisher.Publish(string, IT2UnPacker, int, out IT2UnPacker, bool)";
                // The text is fetched once from the adapter, so the log entry and the thrown
                // exception carry the same description.
                string errorInfo = adapter.GetErrorMsg(error);
                string logInfo = string.Format("{0}(errorNo: {1}, errorInfo: {2}",
                    string.Format("主题{0}发布失败", topicName), 
                    error, errorInfo);
                HSLog.LogMC.WriteLog(HSLogLevel.ERROR, operationDescr, logInfo);
                // Thrown after logging, so callers get no reply packet on failure.
                throw new MC2Exception(error, errorInfo);
            }

            if (mgrBizUnpack != null)
            {
                bizUnPack = new T2UnPacker(mgrBizUnpack);
            }
            else
            {
                bizUnPack = null;
            }
        }

        /// <summary>
        /// 发布消息。
        /// </summary>
        /// <param name="topicName">主题名</param>
        /// <param name="filter">发布数据过滤配置</param>
        /// <param name="data">数据缓冲区</param>
        public void Publish(string topicName, IMC2Filter filter, byte[] data)
        {
            Publish(topicName, filter, data, Timeout.Infinite);
        }

        /// <summary>
        /// 发布消息。
        /// </summary>
        /// <param name="topicName">主题名</param>
        /// <param name="filter">发布数据过滤配置</param>
        /// <param name="data">数据缓冲区</param>
        /// <param name="timeout">超时值</param>
        public void Publish(string topicName, IMC2Filter filter, byte[] data, int timeout)
        {
            IT2UnPacker bizUnPack;
            Publish(topicName, filter, data, timeout, out bizUnPack);
        }

        /// <summary>
        /// 发布消息。
        /// </summary>
        /// <param name="topicName">主题名</param>
        /// <param name="filter">发布数据过滤配置</param>
        /// <param name="data">数据缓冲区</param>
        /// <param name="timeout">超时值</param>
        /// <param name="bizUnPack">返回的业务数据</param>
        public void Publish(string topicName, IMC2Filter filter, byte[] data, int timeout, out IT2UnPacker bizUnPack)
        {
            Publish(topicName, filter, data, timeout, out bizUnPack, false);
        }

        /// <summary>
        /// 发布消息。
        /// </summary>
        /// <param name="topicName">主题名</param>
        /// <param name="filter">发布数据过滤配置</param>
        /// <param name="data">数据缓冲区</param>
        /// <param name="timeout">超时值</param>
        /// <param name="bizUnPack">返回的业务数据</param>
        /// <param name="addTimeStamp">是否添加时间戳</param>
        public void Publish(string topicName, IMC2Filter filter, byte[] data, int timeout, out IT2UnPacker bizUnPack, bool addTimeStamp)
        {
            alnonex.t2sdk.CT2UnPacker mgrBizUnpack = null;
            // filter must be an MC2Filter for the same cast reason; data is passed to the native
            // call as given.
            int error = mgrPublisher.PubMsgEx(topicName, (filter as MC2Filter).mgrFilter, data, timeout, out mgrBizUnpack, addTimeStamp);
            if (error != 0)
            {
                string operationDescr = "void MC2Publisher.Publish(string, IMC2Filter, byte[], int, out IT2UnPacker, bool)";
                string errorInfo = adapter.GetErrorMsg(error);
                string logInfo = string.Format("{0}(errorNo: {1}, errorInfo: {2}",
                    string.Format("主题{0}发布失败", topicName), 
                    error, errorInfo);
                HSLog.LogMC.WriteLog(HSLogLevel.ERROR, operationDescr, logInfo);
                throw new MC2Exception(error, errorInfo);
            }

            if (mgrBizUnpack != null)
            {
                bizUnPack = new T2UnPacker(mgrBizUnpack);
            }
            else
            {
                bizUnPack = null;
            }
        }

        public uint GetLastPublishNo(string topicName)
        {
            // Reads the number straight from the native interface, with no error check.
            return mgrPublisher.GetMsgNoByTopicName(topicName);
        }

#endregion
    }
}
