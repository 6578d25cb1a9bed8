// Stand-in for the H5 SDK's session implementation: one TCP connection to a quote server
// (stubs/H5Server), a reader thread that pairs answers with SyncCall waiters, and a dispatch
// thread that raises the session events, so handlers may call SyncCall themselves.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Alnonex.H5.SDK;
using Alnonex.H5.SDK.Proto;

namespace Alnonex.H5.SDKAdapter
{
    /// <summary>
    /// Keeps one TCP connection and turns it into blocking calls and queued events. SyncCall
    /// registers a waiter under a fresh nonzero send id before sending. The reader thread completes
    /// that waiter when a frame with packet type 1 carries the id. Everything else goes out through
    /// OnReceivedEvent, including late answers whose waiter has already been removed. Every event
    /// is queued to a single dispatch thread, so handlers run one at a time, off the reader thread,
    /// and may block in SyncCall without stalling the reader. AsyncConnect and Close bump a
    /// generation counter, which lets stale connect, reader and reconnect threads see they are
    /// outdated and quit without touching the current connection or raising events. After Close the
    /// event queue is completed, so later events are dropped and the dispatch thread ends once the
    /// queued ones have run.
    /// </summary>
    public class H5Session : ISession
    {
        public const int LoginFunction = 1001;
        public const int TagUserName = 20001;
        public const int TagToken = 20051;
        public const int TagErrorNo = 19;
        public const int TagErrorInfo = 20;

        private readonly object sendLock = new object();
        private readonly ConcurrentDictionary<uint, Waiter> waiters = new ConcurrentDictionary<uint, Waiter>();
        private readonly BlockingCollection<Action> events = new BlockingCollection<Action>();
        private TcpClient client;
        private NetworkStream stream;
        private int sequence;
        private int generation;
        private volatile bool closed;

        public H5Session()
        {
            ConnectRetries = 3;
            RetryDelayMs = 1000;
            AutoReconnect = true;
            Thread t = new Thread(DispatchLoop);
            t.IsBackground = true;
            t.Name = "H5Session events";
            t.Start();
        }

        /// <summary>Connect attempts per AsyncConnect before OnCoreEvent.</summary>
        public int ConnectRetries { get; set; }
        public int RetryDelayMs { get; set; }
        /// <summary>After a lost connection, connect to the same address again unless AsyncConnect or Close came first.</summary>
        public bool AutoReconnect { get; set; }

        public bool Connected { get { TcpClient c = client; return c != null && c.Connected && stream != null; } }
        public bool Logon { get; private set; }
        public string PeerIP { get; private set; }
        public ushort PeerPort { get; private set; }

        public event SessionConnectEventHandler OnConnectEvent;
        public event SessionEventHandler OnStartEvent;
        public event SessionEventHandler OnSdkLoginEvent;
        public event SessionErrorEventHandler OnErrorEvent;
        public event SessionEventHandler OnCoreEvent;
        public event SessionErrorEventHandler OnCloseEvent;
        public event SessionReceivedEventHandler OnReceivedEvent;

        public IHsCommMessage CreateMessage(int bizId, int functionId, int packetType)
        {
            return new HsCommMessage(bizId, (uint)functionId, (uint)packetType);
        }

        public void AsyncSend(IHsCommMessage request)
        {
            Send((HsCommMessage)request, NextSendId());
        }

        public IHsCommMessage SyncCall(IHsCommMessage request, uint timeoutMs)
        {
            uint id = NextSendId();
            Waiter w = new Waiter();
            waiters[id] = w;
            try
            {
                Send((HsCommMessage)request, id);
                if (!w.Done.Wait((int)Math.Min(timeoutMs, int.MaxValue)))
                    return null;
                return w.Answer;
            }
            finally
            {
                Waiter ignored;
                waiters.TryRemove(id, out ignored);
            }
        }

        public ILoginAnsInfo LoginByUser(string userName, string token, string fsId)
        {
            IHsCommMessage req = CreateMessage(3, LoginFunction, 0);
            req.GetItem(TagUserName).SetString(userName ?? "");
            req.GetItem(TagToken).SetString(token ?? "");
            LoginAnsInfo ans;
            try
            {
                IHsCommMessage rsp = SyncCall(req, 5000);
                if (rsp == null)
                    ans = new LoginAnsInfo("login timeout");
                else if (rsp.GetHead().GetItem(TagErrorNo).GetInt32() != 0)
                    ans = new LoginAnsInfo(rsp.GetHead().GetItem(TagErrorInfo).GetString());
                else
                    ans = new LoginAnsInfo(null);
            }
            catch (H5SessionException e)
            {
                ans = new LoginAnsInfo(e.Message);
            }
            Logon = !ans.HasError;
            if (Logon)
                Raise(() => { SessionEventHandler h = OnSdkLoginEvent; if (h != null) h(this); });
            else
                Raise(() => { SessionErrorEventHandler h = OnErrorEvent; if (h != null) h(this, H5SDK.ErrorCode.LoginFailed); });
            return ans;
        }

        public void AsyncConnect(string ip, ushort port)
        {
            if (closed) throw new H5SessionException(H5SDK.ErrorCode.Closed, "session closed");
            IPAddress address;
            if (!IPAddress.TryParse(ip ?? "", out address))
                throw new H5SessionException(H5SDK.ErrorCode.InvalidArgument, "bad address " + ip);
            int gen = Interlocked.Increment(ref generation);
            DropConnection();
            Thread t = new Thread(() => ConnectLoop(gen, address, port));
            t.IsBackground = true;
            t.Name = "H5Session connect";
            t.Start();
        }

        public void Close()
        {
            closed = true;
            Interlocked.Increment(ref generation);
            DropConnection();
            events.CompleteAdding();
        }

        private void ConnectLoop(int gen, IPAddress address, ushort port)
        {
            for (int attempt = 0; attempt < Math.Max(1, ConnectRetries); attempt++)
            {
                if (gen != generation) return;
                TcpClient c = new TcpClient(address.AddressFamily);
                try
                {
                    c.Connect(address, port);
                }
                catch (SocketException)
                {
                    c.Close();
                    Thread.Sleep(RetryDelayMs);
                    continue;
                }
                if (gen != generation) { c.Close(); return; }
                c.NoDelay = true;
                client = c;
                stream = c.GetStream();
                Logon = false;
                PeerIP = address.ToString();
                PeerPort = port;
                IPEndPoint local = (IPEndPoint)c.Client.LocalEndPoint;
                NetworkStream s = stream;
                Thread reader = new Thread(() => ReadLoop(gen, c, s));
                reader.IsBackground = true;
                reader.Name = "H5Session reader";
                reader.Start();
                Raise(() => { SessionConnectEventHandler h = OnConnectEvent; if (h != null) h(this, address.ToString(), port, local.Address.ToString(), local.Port); });
                Raise(() => { SessionEventHandler h = OnStartEvent; if (h != null) h(this); });
                return;
            }
            if (gen == generation)
                Raise(() => { SessionEventHandler h = OnCoreEvent; if (h != null) h(this); });
        }

        private void ReadLoop(int gen, TcpClient c, NetworkStream s)
        {
            H5SDK.ErrorCode reason = H5SDK.ErrorCode.Disconnected;
            try
            {
                while (true)
                {
                    HsCommMessage m = MessageCodec.Read(s);
                    if (m == null) break;
                    Waiter w;
                    if (m.PacketType == 1 && m.SendId != 0 && waiters.TryGetValue(m.SendId, out w))
                    {
                        w.Answer = m;
                        w.Done.Set();
                        continue;
                    }
                    Raise(() => { SessionReceivedEventHandler h = OnReceivedEvent; if (h != null) h(this, m); });
                }
            }
            catch (H5SessionException) { reason = H5SDK.ErrorCode.BadPacket; }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            c.Close();
            if (gen != generation) return;
            if (client == c) { client = null; stream = null; }
            Logon = false;
            Raise(() => { SessionErrorEventHandler h = OnCloseEvent; if (h != null) h(this, reason); });
            if (AutoReconnect && !closed)
            {
                IPEndPoint peer = new IPEndPoint(IPAddress.Parse(PeerIP), PeerPort);
                Thread t = new Thread(() =>
                {
                    Thread.Sleep(RetryDelayMs);
                    if (gen == generation && !closed) ConnectLoop(gen, peer.Address, (ushort)peer.Port);
                });
                t.IsBackground = true;
                t.Name = "H5Session reconnect";
                t.Start();
            }
        }

        private void Send(HsCommMessage m, uint id)
        {
            if (m == null) throw new H5SessionException(H5SDK.ErrorCode.InvalidArgument, "no message");
            NetworkStream s = stream;
            if (s == null) throw new H5SessionException(H5SDK.ErrorCode.Disconnected, "not connected");
            lock (sendLock)
            {
                m.SendId = id;
                byte[] buf = MessageCodec.Encode(m);
                try
                {
                    s.Write(buf, 0, buf.Length);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    throw new H5SessionException(H5SDK.ErrorCode.Disconnected, "send failed: " + e.Message);
                }
            }
        }

        private uint NextSendId()
        {
            uint id = (uint)Interlocked.Increment(ref sequence);
            return id == 0 ? (uint)Interlocked.Increment(ref sequence) : id;
        }

        private void DropConnection()
        {
            TcpClient c = client;
            client = null;
            stream = null;
            Logon = false;
            if (c != null) c.Close();
        }

        private void Raise(Action a)
        {
            if (!events.IsAddingCompleted)
            {
                try { events.Add(a); } catch (InvalidOperationException) { }
            }
        }

        private void DispatchLoop()
        {
            foreach (Action a in events.GetConsumingEnumerable())
            {
                try { a(); }
                catch (Exception e) { Console.Error.WriteLine("H5Session event handler failed: " + e); }
            }
        }

        private class Waiter
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim(false);
            public IHsCommMessage Answer;
        }

        private class LoginAnsInfo : ILoginAnsInfo
        {
            public LoginAnsInfo(string error) { Error = error ?? ""; }
            public bool HasError { get { return Error.Length > 0; } }
            public string Error { get; private set; }
        }
    }
}
