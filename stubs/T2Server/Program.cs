// Stand-in trade server (for the maker's T2 trade server and message center): listens on the
// address from T2Server.ini, answers function numbers through TradeEngine, and keeps published
// messages per topic, numbered from 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using alnonex.t2sdk;

namespace T2Server
{
    public class Program
    {
        public static int Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            CT2Config cfg = new CT2Config();
            cfg.Load(args.Length > 0 ? args[0] : Path.Combine(dir, "T2Server.ini"));
            string seed = cfg.GetString("seed", "seed.txt");
            if (!Path.IsPathRooted(seed))
                seed = Path.Combine(dir, seed);
            TradeServer server = new TradeServer(new TradeEngine(Table.LoadAll(seed)));
            server.Start(cfg.GetString("host", "127.0.0.1"), cfg.GetInt("port", 9100));
            Console.WriteLine("T2Server listening on {0}", server.Address);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    public class TradeServer : IDisposable
    {
        private readonly TradeEngine engine;
        private readonly Dictionary<string, List<KeyValuePair<uint, byte[]>>> topics = new Dictionary<string, List<KeyValuePair<uint, byte[]>>>();
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private TcpListener listener;
        private volatile bool stopped;

        public TradeServer(TradeEngine engine)
        {
            this.engine = engine;
        }

        public TradeEngine Engine { get { return engine; } }

        public string Address { get; private set; }

        /// <summary>
        /// Starts listening; port 0 picks a free port (see Address).
        /// </summary>
        public void Start(string host, int port)
        {
            listener = new TcpListener(IPAddress.Parse(host), port);
            listener.Start();
            Address = host + ":" + ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
        }

        private void AcceptLoop()
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                lock (clients)
                    clients.Add(client);
                Thread t = new Thread(() => Serve(client));
                t.IsBackground = true;
                t.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    CT2BizMessage request;
                    while (!stopped && (request = CT2BizMessage.Read(stream)) != null)
                        Answer(request).Write(stream);
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
                lock (clients)
                    clients.Remove(client);
            }
        }

        public CT2BizMessage Answer(CT2BizMessage request)
        {
            CT2BizMessage reply = new CT2BizMessage();
            reply.Kind = request.Kind;
            reply.SystemNo = request.SystemNo;
            reply.FunctionId = request.FunctionId;
            reply.Topic = request.Topic;
            switch (request.Kind)
            {
                case "BIZ":
                    CT2UnPacker up = new CT2UnPacker(request.Content);
                    Row req = new Row();
                    for (int i = 0; i < up.GetColCount(); i++)
                        req[up.GetColName(i)] = up.GetStrByIndex(i) ?? "";
                    Table result = engine.Handle(request.FunctionId, req);
                    if (result == null)
                    {
                        reply.ErrorNo = -100;
                        reply.ErrorInfo = "无此功能";
                        break;
                    }
                    reply.SetContent(Pack(result));
                    break;
                case "PUB":
                case "PUBTS":
                    lock (topics)
                    {
                        List<KeyValuePair<uint, byte[]>> list;
                        if (!topics.TryGetValue(request.Topic, out list))
                            topics[request.Topic] = list = new List<KeyValuePair<uint, byte[]>>();
                        uint no = (uint)list.Count + 1;
                        list.Add(new KeyValuePair<uint, byte[]>(no, request.Content));
                        reply.MsgNo = no;
                    }
                    break;
                case "PULL":
                    {
                        CT2Packer p = new CT2Packer();
                        p.AddField("msg_no");
                        p.AddField("body");
                        lock (topics)
                        {
                            List<KeyValuePair<uint, byte[]>> list;
                            if (topics.TryGetValue(request.Topic, out list))
                                foreach (KeyValuePair<uint, byte[]> m in list.Where(m => m.Key > request.MsgNo))
                                {
                                    p.AddStr(m.Key.ToString());
                                    p.AddStr(Convert.ToBase64String(m.Value));
                                }
                        }
                        reply.SetContent(p.GetPackBuf());
                    }
                    break;
                case "TOPICS":
                    {
                        CT2Packer p = new CT2Packer();
                        p.AddField("topic_name");
                        p.AddField("last_msg_no");
                        p.AddField("msg_count");
                        lock (topics)
                            foreach (KeyValuePair<string, List<KeyValuePair<uint, byte[]>>> t in topics)
                            {
                                p.AddStr(t.Key);
                                p.AddStr(t.Value.Count == 0 ? "0" : t.Value[t.Value.Count - 1].Key.ToString());
                                p.AddStr(t.Value.Count.ToString());
                            }
                        reply.SetContent(p.GetPackBuf());
                    }
                    break;
                default:
                    reply.ErrorNo = -2;
                    reply.ErrorInfo = "未知请求类型";
                    break;
            }
            return reply;
        }

        private static byte[] Pack(Table t)
        {
            CT2Packer p = new CT2Packer();
            foreach (string c in t.Columns)
                p.AddField(c);
            foreach (Row r in t.Rows)
                foreach (string c in t.Columns)
                    p.AddStr(r.Get(c));
            return p.GetPackBuf();
        }

        public void Dispose()
        {
            stopped = true;
            if (listener != null)
                listener.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients)
                    c.Close();
                clients.Clear();
            }
        }
    }
}
