// Stand-in for the H5 market-data SDK's session API: ISession, its events, the login answer,
// H5SessionException, H5SDK.ErrorCode and Endpoint. The implementation is in SDKAdapter/H5Session.cs.
using System;

namespace Alnonex.H5.SDK
{
    public static class H5SDK
    {
        /// <summary>Error numbers of the session (the negative ones follow the numbers the product maps to messages).</summary>
        public enum ErrorCode
        {
            Ok = 0,
            Disconnected = -1,
            ConnectFailed = -2,
            Timeout = -3,
            MessageTooLong = -14,
            SocketError = -99,
            BadPacket = 1002,
            InvalidArgument = 1003,
            LoginFailed = 1010,
            Closed = 1011,
        }
    }

    public class H5SessionException : Exception
    {
        public H5SessionException(H5SDK.ErrorCode code, string message) : base(message)
        {
            Code = code;
        }

        public H5SDK.ErrorCode Code { get; private set; }

        public string ToShortString()
        {
            return "H5SessionException(" + (int)Code + " " + Code + "): " + Message;
        }
    }

    public interface ILoginAnsInfo
    {
        bool HasError { get; }
        string Error { get; }
    }

    /// <summary>A quote server address.</summary>
    public class Endpoint
    {
        public Endpoint(string ip, ushort port)
        {
            Ip = ip;
            Port = port;
        }

        public string Ip { get; private set; }
        public ushort Port { get; private set; }

        public override string ToString() { return Ip + ":" + Port; }
    }

    public delegate void SessionEventHandler(ISession session);
    public delegate void SessionConnectEventHandler(ISession session, string peerIp, int peerPort, string localIp, int localPort);
    public delegate void SessionErrorEventHandler(ISession session, H5SDK.ErrorCode errorNo);
    public delegate void SessionReceivedEventHandler(ISession session, IHsCommMessage responseHsCommMessage);

    public interface ISession
    {
        bool Connected { get; }
        /// <summary>True once LoginByUser has succeeded on the current connection.</summary>
        bool Logon { get; }
        string PeerIP { get; }
        ushort PeerPort { get; }

        IHsCommMessage CreateMessage(int bizId, int functionId, int packetType);
        /// <summary>Sends and waits for the answer; null when none came within <paramref name="timeoutMs"/>.</summary>
        IHsCommMessage SyncCall(IHsCommMessage request, uint timeoutMs);
        /// <summary>Sends; the answer arrives through OnReceivedEvent.</summary>
        void AsyncSend(IHsCommMessage request);
        /// <summary>Starts connecting in the background; the events tell how it went.</summary>
        void AsyncConnect(string ip, ushort port);
        ILoginAnsInfo LoginByUser(string userName, string token, string fsId);
        void Close();

        /// <summary>TCP connection made.</summary>
        event SessionConnectEventHandler OnConnectEvent;
        /// <summary>Session ready for requests (after every connect).</summary>
        event SessionEventHandler OnStartEvent;
        /// <summary>LoginByUser succeeded.</summary>
        event SessionEventHandler OnSdkLoginEvent;
        /// <summary>LoginByUser failed.</summary>
        event SessionErrorEventHandler OnErrorEvent;
        /// <summary>Every connect attempt to the address failed.</summary>
        event SessionEventHandler OnCoreEvent;
        /// <summary>Connection lost.</summary>
        event SessionErrorEventHandler OnCloseEvent;
        /// <summary>Answers to AsyncSend and pushes.</summary>
        event SessionReceivedEventHandler OnReceivedEvent;
    }
}
