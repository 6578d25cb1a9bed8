// Stand-in for the maker's T2 SDK connection objects (alnonex.t2sdk.CT2Config / CT2Connection /
// CT2BizMessage): a request is a function number with a packed body, sent over TCP to the stand-in
// trade server; the reply carries an error number, error text and a packed body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace alnonex.t2sdk
{
    /// <summary>
    /// Client settings read from an ini-style file (key=value lines; [section] headers and ';' comments are skipped).
    /// </summary>
    public class CT2Config
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public int Load(string fileName)
        {
            if (!File.Exists(fileName))
                return -1;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#") || line.StartsWith("["))
                    continue;
                int eq = line.IndexOf('=');
                if (eq > 0)
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return 0;
        }

        public string GetString(string key, string defaultValue)
        {
            string v;
            return values.TryGetValue(key, out v) ? v : defaultValue;
        }

        public int GetInt(string key, int defaultValue)
        {
            int v;
            return int.TryParse(GetString(key, null), out v) ? v : defaultValue;
        }

        public void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    /// <summary>
    /// One request or reply.
    /// </summary>
    public class CT2BizMessage
    {
        public string Kind = "BIZ";
        public int SystemNo;
        public int FunctionId;
        public string Topic = "";
        public uint MsgNo;
        public int ErrorNo;
        public string ErrorInfo = "";
        public byte[] Content = new byte[0];

        public void SetFunction(int functionId) { FunctionId = functionId; }
        public void SetSystemNo(int systemNo) { SystemNo = systemNo; }
        public void SetContent(byte[] content) { Content = content ?? new byte[0]; }
        public byte[] GetContent() { return Content; }
        public int GetErrorNo() { return ErrorNo; }
        public string GetErrorInfo() { return ErrorInfo; }

        public void Write(Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8);
                w.Write(Kind ?? "");
                w.Write(SystemNo);
                w.Write(FunctionId);
                w.Write(Topic ?? "");
                w.Write(MsgNo);
                w.Write(ErrorNo);
                w.Write(ErrorInfo ?? "");
                w.Write(Content.Length);
                w.Write(Content);
                w.Flush();
                byte[] payload = ms.ToArray();
                byte[] len = BitConverter.GetBytes(payload.Length);
                stream.Write(len, 0, 4);
                stream.Write(payload, 0, payload.Length);
                stream.Flush();
            }
        }

        /// <summary>
        /// Reads one framed message; returns null at end of stream.
        /// </summary>
        public static CT2BizMessage Read(Stream stream)
        {
            byte[] len = ReadExact(stream, 4);
            if (len == null)
                return null;
            byte[] payload = ReadExact(stream, BitConverter.ToInt32(len, 0));
            if (payload == null)
                return null;
            BinaryReader r = new BinaryReader(new MemoryStream(payload), Encoding.UTF8);
            CT2BizMessage m = new CT2BizMessage();
            m.Kind = r.ReadString();
            m.SystemNo = r.ReadInt32();
            m.FunctionId = r.ReadInt32();
            m.Topic = r.ReadString();
            m.MsgNo = r.ReadUInt32();
            m.ErrorNo = r.ReadInt32();
            m.ErrorInfo = r.ReadString();
            m.Content = r.ReadBytes(r.ReadInt32());
            return m;
        }

        private static byte[] ReadExact(Stream stream, int count)
        {
            byte[] buf = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buf, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buf;
        }
    }

    /// <summary>
    /// A connection to the trade server. Calls are serialised: one request, then its reply.
    /// </summary>
    public class CT2Connection : IDisposable
    {
        public const int ERR_NOT_CONNECTED = -1;
        public const int ERR_TIMEOUT = -2;
        public const int ERR_IO = -3;

        private readonly CT2Config config;
        private readonly object sync = new object();
        private TcpClient client;
        private NetworkStream stream;

        public CT2Connection(CT2Config config)
        {
            this.config = config;
        }

        /// <summary>
        /// host:port from the "servers" setting (first entry of a comma list).
        /// </summary>
        public string GetServerAddress()
        {
            string servers = config.GetString("servers", "127.0.0.1:9100");
            return servers.Split(',')[0].Trim();
        }

        public bool IsConnected
        {
            get { return client != null && client.Connected; }
        }

        public int Connect(int timeout)
        {
            lock (sync)
            {
                Close();
                string[] hp = GetServerAddress().Split(':');
                int port;
                if (hp.Length != 2 || !int.TryParse(hp[1], out port))
                    return ERR_NOT_CONNECTED;
                try
                {
                    TcpClient c = new TcpClient();
                    IAsyncResult ar = c.BeginConnect(hp[0], port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(timeout <= 0 ? 3000 : timeout) || !c.Connected)
                    {
                        c.Close();
                        return ERR_TIMEOUT;
                    }
                    c.EndConnect(ar);
                    c.NoDelay = true;
                    client = c;
                    stream = c.GetStream();
                    return 0;
                }
                catch (SocketException)
                {
                    return ERR_NOT_CONNECTED;
                }
            }
        }

        /// <summary>
        /// Sends a request and waits up to timeout ms (0 or less: no limit) for its reply.
        /// A transport failure comes back as a reply with a negative error number and closes the connection.
        /// </summary>
        public CT2BizMessage Call(CT2BizMessage request, int timeout)
        {
            lock (sync)
            {
                CT2BizMessage reply;
                if (!IsConnected)
                    return Fail(request, ERR_NOT_CONNECTED, "未连接到服务器");
                try
                {
                    stream.ReadTimeout = timeout <= 0 ? System.Threading.Timeout.Infinite : timeout;
                    request.Write(stream);
                    reply = CT2BizMessage.Read(stream);
                }
                catch (IOException ex)
                {
                    // the stream is out of step after a failed read or write, so the connection is dropped either way
                    Close();
                    SocketException se = ex.InnerException as SocketException;
                    if (se != null && (se.SocketErrorCode == SocketError.TimedOut || se.SocketErrorCode == SocketError.WouldBlock))
                        return Fail(request, ERR_TIMEOUT, "应答超时");
                    return Fail(request, ERR_IO, "连接中断");
                }
                catch (ObjectDisposedException)
                {
                    Close();
                    return Fail(request, ERR_IO, "连接已关闭");
                }
                if (reply == null)
                {
                    Close();
                    return Fail(request, ERR_IO, "连接已关闭");
                }
                return reply;
            }
        }

        private static CT2BizMessage Fail(CT2BizMessage request, int errorNo, string errorInfo)
        {
            CT2BizMessage m = new CT2BizMessage();
            m.Kind = request.Kind;
            m.FunctionId = request.FunctionId;
            m.SystemNo = request.SystemNo;
            m.ErrorNo = errorNo;
            m.ErrorInfo = errorInfo;
            return m;
        }

        public void Close()
        {
            if (client != null)
            {
                try { client.Close(); } catch { }
                client = null;
                stream = null;
            }
        }

        public void Dispose()
        {
            lock (sync)
                Close();
        }
    }
}
