/*
 * Carries one request's system and function numbers out and its reply back in. ErrorInfo starts
 * empty, not null, and MsgBody can be set only by code in this assembly.
 */
namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// T2 消息：请求时带系统号与功能号，应答后带错误号、错误信息与包体。
    /// </summary>
    public class T2ESBMessage : IT2ESBMessage
    {
        public T2ESBMessage(int packetType, int functionID)
        {
            PacketType = packetType;
            FunctionID = functionID;
            ErrorInfo = string.Empty;
        }

        public int PacketType { get; private set; }
        public int SystemNo { get; set; }
        public int FunctionID { get; set; }
        /// <summary>
        /// Set by T2DataHandler.Send from the reply and cleared by ReleaseT2Esbmsg.
        /// </summary>
        public byte[] MsgBody { get; internal set; }
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
    }
}
