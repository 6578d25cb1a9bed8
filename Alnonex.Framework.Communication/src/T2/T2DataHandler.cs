/*
 * Carries T2 requests over a single CT2Connection. Field names and values are packed into one row
 * and sent with a synchronous call. The reply body and error are written back onto the caller's
 * message, and the reply is decoded into a string DataTable. The constructor reads two timeouts
 * and connects at once. Each request reconnects first if the link is down. The wasConnected flag,
 * updated by Connect, Send and Dispose, turns each connected/disconnected transition into exactly
 * one OnRegister or OnClose. The async path runs the same Send on a thread-pool thread using the
 * configured async timeout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using alnonex.t2sdk;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// T2 交易通讯：把字段名/值打包发给中间层，应答解包为 DataTable。
    /// 断线后下一次请求会先重连。
    /// </summary>
    public class T2DataHandler : IT2DataHandler, IDisposable
    {
        /// <summary>默认系统号（GetDataTable 按功能号调用时使用）。</summary>
        public const int DefaultSystemNo = 2;

        private readonly CT2Config config;
        private readonly CT2Connection connection;
        private readonly int connectTimeout;
        /// <summary>
        /// Used only by AsyGetDataTable, whose signature takes no timeout. Defaults to 30000 ms.
        /// </summary>
        private readonly int asyncTimeout;
        /// <summary>
        /// Starts false, so the first successful connect fires OnRegister and a failed first
        /// connect fires nothing.
        /// </summary>
        private bool wasConnected;

        public event OnRegisterEventHandler OnRegister;
        public event OnCloseEventHandler OnClose;

        /// <summary>
        /// 由配置文件（servers=host:port）创建并尝试连接。
        /// </summary>
        public T2DataHandler(string configFile)
            : this(LoadConfig(configFile))
        {
        }

        /// <summary>
        /// Connect runs before the constructor returns, so no handler can be attached yet and that
        /// first OnRegister is never seen. A failed connect does not throw and leaves Connected
        /// false.
        /// </summary>
        public T2DataHandler(CT2Config config)
        {
            this.config = config;
            connectTimeout = config.GetInt("connect_timeout", 3000);
            asyncTimeout = config.GetInt("async_timeout", 30000);
            connection = new CT2Connection(config);
            Connect();
        }

        private static CT2Config LoadConfig(string configFile)
        {
            CT2Config cfg = new CT2Config();
            // A non-zero result from Load is treated as a missing file and raised as T2Exception
            // with error -1.
            if (cfg.Load(configFile) != 0)
                throw new T2Exception(-1, "T2 配置文件不存在: " + configFile);
            return cfg;
        }

        public bool Connected
        {
            get { return connection.IsConnected; }
        }

        public string ServerAddress
        {
            get { return connection.GetServerAddress(); }
        }

        /// <summary>
        /// 连接中间层；成功时触发 OnRegister。
        /// </summary>
        public bool Connect()
        {
            // The SDK reports success as 0.
            bool ok = connection.Connect(connectTimeout) == 0;
            UpdateState(ok);
            return ok;
        }

        /// <summary>
        /// Example: wasConnected false and Connect succeeds, so OnRegister fires. A later success
        /// changes nothing. A call that leaves the link down fires OnClose. Each handler is copied
        /// to a local first, so an unsubscribe between the null check and the call cannot null it.
        /// Handlers run on whichever thread made the request, including pool threads.
        /// </summary>
        private void UpdateState(bool connected)
        {
            bool changed = connected != wasConnected;
            wasConnected = connected;
            if (!changed)
                return;
            if (connected)
            {
                OnRegisterEventHandler h = OnRegister;
                if (h != null) h(this, EventArgs.Empty);
            }
            else
            {
                OnCloseEventHandler h = OnClose;
                if (h != null) h(this, EventArgs.Empty);
            }
        }

        public IT2ESBMessage GetT2Esbmsg(int packetType, int functionID)
        {
            return new T2ESBMessage(packetType, functionID);
        }

        /// <summary>
        /// Only the body is cleared. SystemNo, FunctionID and the last error stay. Other
        /// IT2ESBMessage implementations are left as they are.
        /// </summary>
        public void ReleaseT2Esbmsg(IT2ESBMessage esbmsg)
        {
            T2ESBMessage m = esbmsg as T2ESBMessage;
            if (m != null)
                m.MsgBody = null;
        }

        public DataTable GetDataTable(IT2ESBMessage esbmsg, List<string> fieldNames, List<object> fieldValues, int timeout, ILogUtility log = null)
        {
            if (esbmsg == null)
                throw new ArgumentNullException("esbmsg");
            DataTable dt;
            int error = Send(esbmsg, fieldNames, fieldValues, timeout, log, out dt);
            // A timeout returns null instead of throwing, so callers must check for null. All
            // other errors, from the connection or the business side, throw T2Exception with the
            // number and text already written on esbmsg.
            if (error == CT2Connection.ERR_TIMEOUT)
                return null;
            if (error != 0)
                throw new T2Exception(esbmsg.ErrorNo, esbmsg.ErrorInfo);
            return dt;
        }

        /// <summary>
        /// Uses a temporary message with packet type 0 and DefaultSystemNo. The finally clears its
        /// body even when GetDataTable throws. The error then reaches the caller only through the
        /// exception.
        /// </summary>
        public DataTable GetDataTable(List<string> fieldNames, List<object> fieldValues, int functionID, int timeout, ILogUtility log)
        {
            IT2ESBMessage msg = GetT2Esbmsg(0, functionID);
            msg.SystemNo = DefaultSystemNo;
            try
            {
                return GetDataTable(msg, fieldNames, fieldValues, timeout, log);
            }
            finally
            {
                ReleaseT2Esbmsg(msg);
            }
        }

        public void AsyGetDataTable(IT2ESBMessage esbmsg, OnReceivedDataTableDelegate callback, List<string> fieldNames, List<object> fieldValues)
        {
            if (esbmsg == null)
                throw new ArgumentNullException("esbmsg");
            // The lists are captured by reference, so changing them before the worker runs changes
            // the request. The callback runs on the pool thread and receives null for the table on
            // any error, including a timeout.
            ThreadPool.QueueUserWorkItem(delegate
            {
                DataTable dt;
                int error = Send(esbmsg, fieldNames, fieldValues, asyncTimeout, null, out dt);
                if (callback != null)
                    callback(esbmsg, error == 0 ? dt : null);
            });
        }

        /// <summary>
        /// The caller owns the result and should hand it to ReleaseT2UnPacker, which disposes it.
        /// </summary>
        public IT2UnPacker GetT2UnPacker(byte[] msgBody)
        {
            return new T2UnPacker(msgBody);
        }

        public void ReleaseT2UnPacker(IT2UnPacker unpacker)
        {
            if (unpacker != null)
                unpacker.Dispose();
        }

        /// <summary>
        /// 发送请求并填写 esbmsg 的应答部分。返回 0 成功；负数为通讯错误；正数为业务错误（包体首行 error_no）。
        /// </summary>
        private int Send(IT2ESBMessage esbmsg, List<string> fieldNames, List<object> fieldValues, int timeout, ILogUtility log, out DataTable dt)
        {
            // Set first so every failure path leaves the out table null until decoding starts.
            dt = null;
            T2ESBMessage msg = esbmsg as T2ESBMessage;
            if (fieldNames == null) fieldNames = new List<string>();
            // Null names mean no fields, but null values still throw. Extra values are dropped:
            // for 2 names and 3 values the third is never sent. 3 names with 2 values throws.
            if (fieldValues == null || fieldValues.Count < fieldNames.Count)
                throw new ArgumentException("字段值个数少于字段名个数", "fieldValues");

            CT2Packer packer = new CT2Packer();
            // All field names go in before any value, which makes one row with every value packed
            // as a string.
            foreach (string name in fieldNames)
                packer.AddField(name);
            for (int i = 0; i < fieldNames.Count; i++)
                packer.AddStr(ToFieldString(fieldValues[i]));

            CT2BizMessage request = new CT2BizMessage();
            request.SetSystemNo(esbmsg.SystemNo);
            request.SetFunction(esbmsg.FunctionID);
            request.SetContent(packer.GetPackBuf());

            if (log != null)
                log.WriteLog(HSLogLevel.INFO, "T2DataHandler.GetDataTable", "request " + esbmsg.FunctionID);

            // Tries one reconnect. If it fails, the request is not sent and ERR_NOT_CONNECTED is
            // recorded.
            if (!connection.IsConnected && !Connect())
                return Fail(esbmsg, CT2Connection.ERR_NOT_CONNECTED, "交易通讯未连接[" + ServerAddress + "]", log);

            CT2BizMessage reply = connection.Call(request, timeout);
            // Checked after the call, so a link lost during the call fires OnClose now instead of
            // on the next request.
            UpdateState(connection.IsConnected);
            if (msg != null)
                msg.MsgBody = reply.GetContent().Length > 0 ? reply.GetContent() : null;
            if (reply.GetErrorNo() != 0)
                return Fail(esbmsg, reply.GetErrorNo(), reply.GetErrorInfo(), log);

            // ToDataTable leaves the cursor on the first row, which is where the error_no check
            // below reads from.
            using (T2UnPacker unpacker = new T2UnPacker(reply.GetContent()))
            {
                dt = unpacker.ToDataTable();
                // 业务错误：包体首行带非 0 的 error_no
                if (!unpacker.IsEmpty())
                {
                    int bizError;
                    string bizErrorNo = unpacker.GetStr("error_no");
                    // A missing, empty, non-numeric or "0" error_no counts as success. For
                    // example, error_no "1001" makes Send return 1001 with error_info as the text.
                    if (!string.IsNullOrEmpty(bizErrorNo) && int.TryParse(bizErrorNo, out bizError) && bizError != 0)
                        return Fail(esbmsg, bizError, unpacker.GetStr("error_info") ?? string.Empty, log);
                }
            }
            // Cleared so a reused message does not keep an earlier failure.
            esbmsg.ErrorNo = 0;
            esbmsg.ErrorInfo = string.Empty;
            return 0;
        }

        /// <summary>
        /// Returns errorNo so callers can record and exit in one statement. A null errorInfo is
        /// stored as an empty string.
        /// </summary>
        private static int Fail(IT2ESBMessage esbmsg, int errorNo, string errorInfo, ILogUtility log)
        {
            esbmsg.ErrorNo = errorNo;
            esbmsg.ErrorInfo = errorInfo ?? string.Empty;
            if (log != null)
                log.WriteLog(HSLogLevel.ERROR, "T2DataHandler", string.Format("function {0}: [{1}] {2}", esbmsg.FunctionID, errorNo, errorInfo));
            return errorNo;
        }

        private static string ToFieldString(object value)
        {
            if (value == null)
                return string.Empty;
            IFormattable f = value as IFormattable;
            // Formattable values use the invariant culture, so 1.5 is sent as "1.5" even where the
            // local decimal separator is a comma. Null values are sent as an empty string.
            return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        public void Dispose()
        {
            connection.Dispose();
            // Fires OnClose if the handler was connected, since the state moves to false here.
            UpdateState(false);
        }
    }
}
