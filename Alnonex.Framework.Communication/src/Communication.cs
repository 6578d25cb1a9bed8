/*
 * Defines how plug-ins reach communication objects: one IDBFactory hands out the T2 handler, the
 * quote adapter, message-centre publishers and subscribers, and log objects. DBFactory builds the
 * T2 handler and the MC2 adapter lazily from the configuration file, once each and under one lock,
 * and caches one log object per type. The quote adapter is never built here; GetH5Data returns
 * only what the host has set. Setting Identity passes the operator to LogUtility and then raises
 * IdentityChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 通讯服务：插件经 IoC 取得，由 DBFactory 取各通讯对象。
    /// </summary>
    public interface ICommunication
    {
        IDBFactory DBFactory { get; }
    }

    /// <summary>
    /// 通讯对象工厂。
    /// </summary>
    public interface IDBFactory
    {
        /// <summary>当前登录操作员（未登录时为 null）。</summary>
        IIdentity Identity { get; }
        IT2DataHandler GetT2Data();
        IH5Adapter GetH5Data();
        IMC2Publisher GetMC2Publisher(string publisherName);
        IMC2Subscriber GetMC2Subscriber(string subscriberName);
        ILogUtility GetLogUtility(HSLogType logType);
    }

    /// <summary>
    /// 登录操作员身份。
    /// </summary>
    public interface IIdentity
    {
        int OperId { get; }
        string OperCode { get; }
        string OperName { get; }
    }

    /// <summary>
    /// All values are fixed by the constructor.
    /// </summary>
    public class Identity : IIdentity
    {
        public Identity(int operId, string operCode, string operName)
        {
            OperId = operId;
            OperCode = operCode;
            OperName = operName;
        }

        public int OperId { get; private set; }
        public string OperCode { get; private set; }
        public string OperName { get; private set; }
    }

    public class CommunicationService : ICommunication
    {
        /// <summary>
        /// A null factory fails at construction rather than at first use.
        /// </summary>
        public CommunicationService(IDBFactory dbFactory)
        {
            if (dbFactory == null)
                throw new ArgumentNullException("dbFactory");
            DBFactory = dbFactory;
        }

        public IDBFactory DBFactory { get; private set; }
    }

    /// <summary>
    /// 通讯对象工厂：T2 连接与消息中心连接按配置文件（T2Config.ini）建立，各建一次后共用；
    /// 行情适配器由宿主程序设置（行情实现在单独的程序集中）。
    /// </summary>
    public class DBFactory : IDBFactory, IDisposable
    {
        /// <summary>
        /// One lock guards t2, mc2 and the log cache, so creating one object waits while another is
        /// being created.
        /// </summary>
        private readonly object sync = new object();
        private readonly string configFile;
        private T2DataHandler t2;
        private MC2Adapter mc2;
        /// <summary>
        /// Holds one log object per type, created on first request and closed by Dispose.
        /// </summary>
        private readonly Dictionary<HSLogType, ILogUtility> logs = new Dictionary<HSLogType, ILogUtility>();
        private IIdentity identity;

        public DBFactory(string configFile)
        {
            this.configFile = configFile;
        }

        /// <summary>
        /// 程序目录下的 T2Config.ini。
        /// </summary>
        public DBFactory()
            : this(Path.Combine(System.Windows.Forms.Application.StartupPath, "T2Config.ini"))
        {
        }

        public IIdentity Identity
        {
            get { return identity; }
            // Raises IdentityChanged on every assignment, including null or an unchanged value.
            set
            {
                identity = value;
                LogUtility.UserInfo = value;
                if (IdentityChanged != null) IdentityChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Identity 设置后 (交易登录时) 发生。</summary>
        public event EventHandler IdentityChanged;

        /// <summary>
        /// 行情适配器，由宿主设置。
        /// </summary>
        public IH5Adapter H5Adapter { get; set; }

        /// <summary>
        /// Reads the file again on each call. A nonzero load result throws T2Exception with number
        /// -1, so GetT2Data and the MC2 getters throw rather than return null.
        /// </summary>
        private alnonex.t2sdk.CT2Config LoadConfig()
        {
            alnonex.t2sdk.CT2Config cfg = new alnonex.t2sdk.CT2Config();
            if (cfg.Load(configFile) != 0)
                throw new T2Exception(-1, "T2 配置文件不存在: " + configFile);
            return cfg;
        }

        public IT2DataHandler GetT2Data()
        {
            lock (sync)
            {
                // Built on the first call only; later calls return the same handler.
                if (t2 == null)
                    t2 = new T2DataHandler(LoadConfig());
                return t2;
            }
        }

        /// <summary>
        /// Null until the host sets H5Adapter.
        /// </summary>
        public IH5Adapter GetH5Data()
        {
            return H5Adapter;
        }

        private MC2Adapter GetMC2Adapter()
        {
            lock (sync)
            {
                if (mc2 == null)
                    mc2 = new MC2Adapter(LoadConfig());
                return mc2;
            }
        }

        /// <summary>
        /// Each call creates a new publisher on the one shared adapter.
        /// </summary>
        public IMC2Publisher GetMC2Publisher(string publisherName)
        {
            return GetMC2Adapter().NewPublisher(publisherName);
        }

        public IMC2Subscriber GetMC2Subscriber(string subscriberName)
        {
            return GetMC2Adapter().NewSubscriber(subscriberName);
        }

        public ILogUtility GetLogUtility(HSLogType logType)
        {
            lock (sync)
            {
                ILogUtility log;
                if (!logs.TryGetValue(logType, out log))
                {
                    log = HSLog.Create(logType);
                    logs[logType] = log;
                }
                return log;
            }
        }

        /// <summary>
        /// The fields are set to null afterwards, so a later GetT2Data or MC2 call builds new
        /// objects from the config file, and GetLogUtility creates fresh logs.
        /// </summary>
        public void Dispose()
        {
            lock (sync)
            {
                if (t2 != null) t2.Dispose();
                if (mc2 != null) mc2.Dispose();
                foreach (ILogUtility log in logs.Values)
                    log.Close();
                logs.Clear();
                t2 = null;
                mc2 = null;
            }
        }
    }
}
