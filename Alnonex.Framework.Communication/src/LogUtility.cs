/*
 * Writes timestamped entries to a per-day text file, in two layouts: a bracketed header line plus
 * message from WriteLog, and a tab-indented name = value block from UpgradeLog. Every write takes
 * the lock on monitor, opens the file named from the current date, builds and appends one entry,
 * flushes and closes the file again, so a new day simply starts a new file. SetLogDir,
 * SetLogFileSuffix and SetLogInfo change the target under the same lock, and the change applies
 * from the next write. Close appends a stop line and sets stopLog, Dispose only sets stopLog, and
 * while the flag is set later writes return without touching the file. Failures opening or writing
 * the file are shown in a message box instead of being thrown.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 系统日志记录模块类。
    /// </summary>
    public class LogUtility : ILogUtility
    {
        /// <summary>
        /// Floor for MaxLogLength: the setter ignores smaller values, so a limit that has been set
        /// is at least 2048 characters.
        /// </summary>
        private const int defaultMaxLogLength = 2048;
        private string logFileDir;      /* 日志文件目录 */
        /// <summary>
        /// Refreshed by OpenLogFile on every write as yyyy-MM-dd and used to form the file name.
        /// </summary>
        private string logDate;         /* 日志生成日期 */
        private string logFileSuffix;   /* 日志文件后缀 */
        private string logFileName;     /* 日志文件名 */
        /// <summary>
        /// Set by Close or Dispose and checked under the lock by every write, so no entry follows
        /// the stop line; being public, other code can also read or change it.
        /// </summary>
        public bool stopLog;            /* 标示日志模块是否停止 */
        /// <summary>
        /// Serialises opening, writing and closing of logSW and changes of the directory and
        /// suffix; every method that touches them locks on it.
        /// </summary>
        private object monitor;         /* 同步对象 */
        /// <summary>
        /// Exists only during a write: OpenLogFile creates it, and CloseLogFile or Close set it
        /// back to null.
        /// </summary>
        private StreamWriter logSW;     /* 文本写入对象 */
        /// <summary>
        /// Static, so it is shared by all LogUtility instances; its OperId fills in the user field
        /// when a write gets no operator id.
        /// </summary>
        private static IIdentity userInfo = null;
        private HSLogLevel logLevel;    /* 系统配置日志级别 */
        /// <summary>
        /// 0 means messages are never truncated; BuildLogContent and BuildUpdateLogContent cut
        /// longer messages to this many characters.
        /// </summary>
        private int maxLogLength = 0;   /* 最大日志长度 */

        public static IIdentity UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        public HSLogLevel LogLevel
        {
            get { return logLevel; }
            set { logLevel = value; }
        }

        public int MaxLogLength
        {
            get { return maxLogLength; }
            // Values below 2048 are dropped silently and the old limit stays, e.g. setting 1000
            // while the limit is 0 leaves it at 0 and messages untruncated.
            set { if (value >= defaultMaxLogLength) maxLogLength = value; }
        }

        /// <summary>
        /// 日志记录类构造函数。
        /// </summary>
        public LogUtility()
        {
            stopLog = false;    // 初始化日志模块
            logFileSuffix = ".log";
            // Default is a Log subfolder of the executable's folder; the trailing backslash
            // matters because OpenLogFile joins directory and file name by plain concatenation.
            logFileDir = Application.StartupPath + "\\Log\\";
            if (monitor == null)
                monitor = new object();
        }

        #region ILogUtility 成员

        /// <summary>
        /// 释放对象。
        /// </summary>
        public void Dispose()
        {
            // Dispose only sets the stop flag; the lock object is kept, so a later SetLog* or Close
            // call still locks safely and logging is skipped by the flag.
            lock (monitor)
                stopLog = true;
        }

        /// <summary>
        /// 设置日志文件目录
        /// </summary>
        /// <param name="logFD">日志文件路径</param>
        /// <remarks>注：仅当日志文件存储路径为非空时才进行更改</remarks>
        public void SetLogDir(string logFD)
        {
            lock (monitor)
            {
                // Null or empty input keeps the current directory; the comparison uses the raw
                // input, before any backslash is appended.
                if (!string.IsNullOrEmpty(logFD) && logFileDir != logFD)
                {
                    logFileDir = logFD;
                    // Restores the trailing separator that OpenLogFile relies on, e.g. "D:\logs"
                    // becomes "D:\logs\".
                    if (logFileDir[logFileDir.Length - 1] != '\\')
                        logFileDir += "\\";
                }
            }
        }

        /// <summary>
        /// 设置日志文件后缀
        /// </summary>
        /// <param name="suffix">日志后缀，如.log .txt .dat等</param>
        /// <remarks>注：仅当后缀为非空时才进行更改</remarks>
        public void SetLogFileSuffix(string suffix)
        {
            lock (monitor)
            {
                // The suffix is used as given, so "txt" without a dot yields file names of the
                // form yyyy-MM-ddtxt.
                if (!string.IsNullOrEmpty(suffix) && logFileSuffix != suffix)
                {
                    logFileSuffix = suffix;
                }
            }
        }

        /// <summary>
        /// 设置日志文件目录和后缀，仅当目录和后缀都为非空时才进行更改
        /// </summary>
        /// <param name="logFD">日志文件路径</param>
        /// <param name="suffix">日志后缀，如.log .txt .dat等</param>
        public void SetLogInfo(string logFD, string suffix)
        {
            // Unlike the two single setters, this changes nothing unless both arguments are
            // non-empty; the check reads only the arguments, so it runs before the lock.
            if (string.IsNullOrEmpty(logFD) || string.IsNullOrEmpty(suffix))
                return;
            lock (monitor)
            {
                if (logFileDir != logFD)
                {
                    logFileDir = logFD;
                    if (logFileDir[logFileDir.Length - 1] != '\\')
                        logFileDir += "\\";
                }
                if (logFileSuffix != suffix)
                {
                    logFileSuffix = suffix;
                }
            }
        }

        /// <summary>
        /// 写入系统日志。
        /// </summary>
        /// <param name="message">日志内容</param>
        public void WriteLog(string message)
        {
            // Plain messages are logged at INFO with no location and the default user.
            WriteLog(HSLogLevel.INFO, message);
        }

        /// <summary>
        /// 写入系统日志。
        /// </summary>
        /// <param name="ex">系统异常</param>
        public void WriteLog(Exception ex)
        {
            // The stack trace goes into the location field and the message into the content; ex
            // must not be null, since both properties are read here.
            WriteLog(HSLogLevel.EXCEPTION, ex.StackTrace, ex.Message);
        }

        /// <summary>
        /// 写入系统日志。
        /// </summary>
        /// <param name="logLevel">日志级别</param>
        /// <param name="message">日志内容</param>
        public void WriteLog(HSLogLevel logLevel, string message)
        {
            WriteLog(logLevel, null, message);
        }

        /// <summary>
        /// 写入系统日志。
        /// </summary>
        /// <param name="level">日志级别</param>
        /// <param name="location">发生位置（类名.方法名）</param>
        /// <param name="message">日志内容</param>
        public void WriteLog(HSLogLevel level, string location, string message)
        {
            WriteLog(level, location, message, null);
        }


        /// <summary>
        /// 写入系统日志。
        /// </summary>
        /// <param name="level">日志级别</param>
        /// <param name="location">发生位置（类名.方法名）</param>
        /// <param name="message">日志内容</param>
        /// <param name="userID">操作员号</param>
        public void WriteLog(HSLogLevel level, string location, string message, string userID)
        {
            // Entries are filtered by the enum's underlying value before the lock is taken, so
            // dropped entries cost no file access.
            if (level < logLevel)
                return;
            // An explicit userID wins; otherwise the shared UserInfo supplies one, and with
            // neither the user field is left out of the entry.
            if (string.IsNullOrEmpty(userID) && UserInfo != null)
                userID = UserInfo.OperId.ToString();

            string logContent;
            lock (monitor)
            {
                // Checked inside the lock, so a write racing with Close either completes before
                // the stop line or is dropped.
                if (stopLog)                                                // 是否已经停止写日志
                    return;
                // OpenLogFile has already shown its own message box on failure, so the entry is
                // simply lost.
                if (!OpenLogFile())                                         // 日志文件是否创建成功
                    return;

                try
                {
                    // A null message makes BuildLogContent throw at message.Length; that lands in
                    // the catch below and shows a message box instead of propagating.
                    logContent = BuildLogContent(level, location,
                        message, userID);                        // 从日志对象读取信息
                    LogToFile(logContent);                                          // 写入日志文件
                }
                catch (Exception e)
                {
                    MessageBox.Show(Communication.Properties.Resources.expWriteLogFail + "\r\n" + e.Message,
                                    Communication.Properties.Resources.mbCaptionSysExp,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs whether or not the write succeeded, so the file is closed after every
                    // write attempt and the next call reopens it.
                    CloseLogFile();
                }                                                // 关闭日志文件
            }
        }

        /// <summary>
        /// 写入升级日志。
        /// </summary>
        /// <param name="level">日志级别</param>
        /// <param name="location">发生位置（类名.方法名）</param>
        /// <param name="message">日志内容</param>
        public void UpgradeLog(HSLogLevel level, string location, string message)
        {
            UpgradeLog(level, location, null, message);
        }

        /// <summary>
        /// 写入升级日志。
        /// </summary>
        /// <param name="level">日志级别</param>
        /// <param name="location">发生位置（类名.方法名）</param>
        /// <param name="module">发生升级模块</param>
        /// <param name="message">日志内容</param>
        public void UpgradeLog(HSLogLevel level, string location, string module, string message)
        {
            UpgradeLog(level, location, module, message, null);
        }

        /// <summary>
        /// 写入升级日志。
        /// </summary>
        /// <param name="level">日志级别</param>
        /// <param name="location">发生位置（类名.方法名）</param>
        /// <param name="module">发生升级模块</param>
        /// <param name="message">日志内容</param>
        /// <param name="userID">操作员号</param>
        public void UpgradeLog(HSLogLevel level, string location, string module, string message, string userID)
        {
            // Same level filter, user fallback, locking and open-write-close cycle as WriteLog;
            // only the entry layout differs.
            if (level < logLevel)
                return;
            if (string.IsNullOrEmpty(userID) && UserInfo != null)
                userID = UserInfo.OperId.ToString();

            string logContent;
            lock (monitor)
            {
                if (stopLog)                                                // 是否已经停止写日志
                    return;
                if (!OpenLogFile())                                         // 日志文件是否创建成功
                    return;

                try
                {
                    logContent = BuildUpdateLogContent(level, location,
                        module, message, userID);                        // 从日志对象读取信息
                    LogToFile(logContent);                                          // 写入日志文件
                }
                catch (Exception uex)
                {
                    MessageBox.Show(Communication.Properties.Resources.expWriteLogFail + "\r\n" + uex.Message,
                                    Communication.Properties.Resources.mbCaptionSysExp,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    CloseLogFile();
                }                                                // 关闭日志文件
            }
        }

        /// <summary>
        /// 关闭日志模块。
        /// </summary>
        public void Close()
        {
            lock (monitor)
            {
                if (stopLog)                                // 是否已经停止写日志
                    return;
                // Set before the file is opened, so even if opening fails the module stays stopped
                // and a second Close returns at once.
                stopLog = true;

                if (!OpenLogFile())                         // 日志文件是否创建成功
                    return;
                string dateTime;
                string logContent;
                // The millisecond is zero-padded to three digits by toIntString, e.g. 7 becomes
                // "007" and 45 becomes "045".
                dateTime = DateTime.Now.ToLocalTime().ToString() + "." +
                           toIntString(DateTime.Now.Millisecond, 3); // 当前时间
                logContent = "[" + dateTime + "]   " + Communication.Properties.Resources.logAppStop;  // 构造日志内容
                try
                {
                    // Write failures here are swallowed so the finally block still closes and
                    // releases the writer.
                    logSW.WriteLine(logContent);                        // 写入日志
                    logSW.Flush();
                }
                catch
                {
                }
                finally
                {
                    logSW.Close();                                      // 关闭日志
                    logSW.Dispose();

                    // Cleared so CloseLogFile and the next OpenLogFile see no stale writer.
                    logSW = null;
                }
            }
        }

        #endregion

        /// <summary>
        /// 打开日志文件。
        /// </summary>
        /// <returns>日志文件是否打开成功，true 成功，false 失败</returns>
        private bool OpenLogFile()
        {
            try
            {
                // The name is derived on every call, so entries written after midnight go to the
                // new day's file without a restart.
                logDate = DateTime.Now.ToString("yyyy-MM-dd");
                // E.g. directory "D:\App\Log\" with suffix ".log" gives
                // "D:\App\Log\yyyy-MM-dd.log" with today's date filled in.
                logFileName = logFileDir + logDate + logFileSuffix;
                if (!Directory.Exists(logFileDir))
                    Directory.CreateDirectory(logFileDir);
                // Append creates a missing file and writes at its end; ReadWrite sharing lets
                // other readers or writers keep the file open meanwhile.
                FileStream fileStream =
                    new FileStream(logFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                // The StreamWriter takes over the FileStream, so closing logSW also closes the
                // file.
                logSW = new StreamWriter(fileStream);
            }
            catch (UnauthorizedAccessException)
            {
                // Each failure kind gets its own text; every branch returns false so the caller
                // skips the entry.
                MessageBox.Show(Communication.Properties.Resources.expLogLimited1 + "\r\n" +
                                Communication.Properties.Resources.expLogLimited2,
                                Communication.Properties.Resources.mbCaptionSysExp,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (PathTooLongException)
            {
                MessageBox.Show(Communication.Properties.Resources.expLogDirTooLong1 + "\r\n" +
                                Communication.Properties.Resources.expLogDirTooLong2,
                                Communication.Properties.Resources.mbCaptionSysExp,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(Communication.Properties.Resources.expCreateLogFileFail + "\r\n" + e.Message,
                                Communication.Properties.Resources.mbCaptionSysExp,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 关闭日志文件。
        /// </summary>
        private void CloseLogFile()
        {
            try
            {
                // Tolerates a missing writer, so it can follow a failed open or an earlier close.
                if (null != logSW)
                {
                    logSW.Close();
                    logSW = null;
                }
            }
            catch
            {
            }                                           // 释放资源失败，忽略此异常
        }

        /// <summary>
        /// 记录日志到文件。
        /// </summary>
        /// <param name="logContent">日志内容</param>
        private void LogToFile(string logContent)
        {
            // Requires a writer opened by OpenLogFile; flushing each entry puts it into the file
            // before the writer is closed.
            logSW.Write(logContent);
            logSW.Flush();
        }

        /// <summary>
        /// 构造日志内容。
        /// </summary>
        /// <param name="level">日志级别</param>
        /// <param name="location">发生位置（类名.方法名）</param>
        /// <param name="message">日志内容</param>
        /// <param name="userID">操作员号</param>
        /// <returns>记录日志内容</returns>
        private string BuildLogContent(HSLogLevel level, string location,
                                       string message, string userID)
        {
            StringBuilder logContent = new StringBuilder();

            logContent.Append("[" + level + "] ");                         // 追加级别信息
            // The PID is right-aligned in five columns, e.g. 42 becomes "[PID:    42] ", so lines
            // from several processes in one file line up.
            logContent.Append(string.Format("[PID: {0,5}] ", Process.GetCurrentProcess().Id));
            // The format string itself supplies the closing bracket and trailing space, so the
            // time ends its bracket with millisecond precision.
            logContent.Append("[" + Communication.Properties.Resources.logOccurTime +
                              DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff] "));
            if (!string.IsNullOrEmpty(userID))
            {
                logContent.Append("[" + Communication.Properties.Resources.logUserID +
                                  userID + "] "); // 追加操作员ID
            }
            // Whitespace-only locations are omitted just like null ones.
            if (location != null && location.Trim().Length != 0)
                                                                                 // 追加发生位置
                logContent.Append("[" + Communication.Properties.Resources.logLocation +
                                  location + "] ");

            int msgLen = message.Length;
            // Truncation applies only when a limit is set, e.g. with limit 2048 a 5000-character
            // message records 2048 characters and a length field of 2048, not 5000.
            if (MaxLogLength > 0 && msgLen > MaxLogLength)
            {
                msgLen = MaxLogLength;
                message = message.Substring(0, msgLen);
            }

            logContent.Append("[" + Communication.Properties.Resources.logMsgLength +
                              msgLen.ToString() + "]\r\n");
            // AppendLine after the embedded CRLF leaves a blank line between entries.
            logContent.AppendLine("[" + message.ToString() + "]\r\n");                                                            // 追加日志内容

            return logContent.ToString();
        }

        /// <summary>
        /// 构造更新日志内容。
        /// </summary>
        /// <param name="level">日志级别</param>
        /// <param name="location">发生位置（类名.方法名）</param>
        /// <param name="module">发生升级模块</param>
        /// <param name="message">日志内容</param>
        /// <param name="userID">操作员号</param>
        /// <returns>记录日志内容</returns>
        private string BuildUpdateLogContent(HSLogLevel level, string location,
                                             string module, string message, string userID)
        {
            StringBuilder logContent = new StringBuilder();
            // The timestamp line opens each block; the fields below are tab-indented name = value
            // lines.
            logContent.Append(DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff]\r\n"));
            logContent.Append(string.Format("\tLevel\t\t= {0}\r\n", level));                               // 追加级别
            logContent.Append(string.Format("\tPID\t\t= {0}\r\n", Process.GetCurrentProcess().Id));       // 追加PID
            // string.Format writes null arguments as empty text, so a missing userID, location or
            // module gives an empty value after the equals sign.
            logContent.Append(string.Format("\tUserID\t\t= {0}\r\n", userID));                             // 追加操作员ID
            logContent.Append(string.Format("\tLocation\t= {0}\r\n", location));                           // 追加发生位置
            logContent.Append(string.Format("\tModule\t\t= {0}\r\n", module));                             // 追加发生升级模块

            int msgLen = message.Length;
            if (MaxLogLength > 0 && msgLen > MaxLogLength)
            {
                msgLen = MaxLogLength;
                message = message.Substring(0, msgLen);
            }
            logContent.Append(string.Format("\tMsgLen\t\t= {0}\r\n", msgLen));         // 追加日志长度
            logContent.Append(string.Format("\tMessage\t\t= {0}\r\n", message));          // 追加日志内容

            return logContent.ToString();                   // 返回日志内容
        }

        /// <summary>
        /// 将整数按指定长度转类型为字符串。
        /// </summary>
        /// <param name="num">长度</param>
        /// <param name="len">指定长度</param>
        private string toIntString(int num, int len)
        {
            string Ans = "";
            // Count of zeros to prepend; if num already has len digits or more, the loop runs zero
            // times and num is written unpadded.
            int i = len - sizeofInt(num);
            for (int j = 0; j < i; j++)
                Ans = Ans + "0";
            Ans = Ans + num;
            return Ans;
        }

        /// <summary>
        /// 判断整数为几位数。
        /// </summary>
        /// <param name="x">整数</param>
        private int sizeofInt(int x)
        {
            // Upper bounds for 1 to 10 digits, e.g. 999 matches index 2 and returns 3 while 1000
            // returns 4; the last bound is Int32.MaxValue, so the loop stops within the array, and
            // any value of 9 or less, negatives included, counts as one digit.
            int[] a = new int[] { 9, 99, 999, 9999, 99999, 999999, 9999999, 99999999, 999999999, Int32.MaxValue };
            int i = 0;
            while (true)
            {
                if (x <= a[i])
                    return i + 1;
                else
                    i++;
            }
        }
    }
}
