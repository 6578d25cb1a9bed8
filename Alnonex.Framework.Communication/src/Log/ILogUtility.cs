/*
 * Defines log levels, log types and the ILogUtility contract, plus HSLog, which builds LogUtility
 * instances in folders under the program directory. LogMC is one shared instance, created on first
 * use under a lock. Create returns a new instance on every call, so callers that want one instance
 * per type must cache it, as DBFactory does.
 */
using System;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 日志级别（由低到高，低于配置级别的日志不写）。
    /// </summary>
    public enum HSLogLevel
    {
        DEBUG = 0,
        INFO = 1,
        WARN = 2,
        ERROR = 3,
        EXCEPTION = 4,
    }

    /// <summary>
    /// 日志类型：每种类型写到自己的目录。
    /// </summary>
    public enum HSLogType
    {
        /// <summary>
        /// Create turns each name into its folder, e.g. Track gives Log\Track\.
        /// </summary>
        Debug,
        Track,
        Warn,
        Error,
    }

    /// <summary>
    /// 日志记录接口。
    /// </summary>
    public interface ILogUtility : IDisposable
    {
        HSLogLevel LogLevel { get; set; }
        int MaxLogLength { get; set; }
        void SetLogDir(string logFD);
        void SetLogFileSuffix(string suffix);
        void SetLogInfo(string logFD, string suffix);
        void WriteLog(string message);
        void WriteLog(Exception ex);
        void WriteLog(HSLogLevel logLevel, string message);
        void WriteLog(HSLogLevel level, string location, string message);
        void WriteLog(HSLogLevel level, string location, string message, string userID);
        void UpgradeLog(HSLogLevel level, string location, string message);
        void UpgradeLog(HSLogLevel level, string location, string module, string message);
        void UpgradeLog(HSLogLevel level, string location, string module, string message, string userID);
        void Close();
    }

    /// <summary>
    /// 框架内部共用的日志对象。
    /// </summary>
    public static class HSLog
    {
        private static readonly object sync = new object();
        private static ILogUtility logMC;

        /// <summary>
        /// 消息中心日志（Log\MC 目录）。
        /// </summary>
        public static ILogUtility LogMC
        {
            get
            {
                lock (sync)
                {
                    if (logMC == null)
                    {
                        LogUtility log = new LogUtility();
                        // The separators are written out, so the folder always ends in a
                        // backslash.
                        log.SetLogDir(System.Windows.Forms.Application.StartupPath + "\\Log\\MC\\");
                        logMC = log;
                    }
                    return logMC;
                }
            }
        }

        /// <summary>
        /// 按类型取日志对象（Log\类型名 目录）。
        /// </summary>
        public static ILogUtility Create(HSLogType logType)
        {
            LogUtility log = new LogUtility();
            log.SetLogDir(System.Windows.Forms.Application.StartupPath + "\\Log\\" + logType + "\\");
            // Error logs keep ERROR and above, Warn logs keep WARN and above, and Debug and Track
            // logs keep everything.
            log.LogLevel = logType == HSLogType.Error ? HSLogLevel.ERROR
                         : logType == HSLogType.Warn ? HSLogLevel.WARN
                         : HSLogLevel.DEBUG;
            return log;
        }
    }
}
