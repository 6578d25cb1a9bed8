/*
 * Declares the contract for the T2 request/reply channel. A caller takes a message with
 * GetT2Esbmsg and sends it with field names and values, either synchronously or asynchronously.
 * The caller then reads the result as a DataTable or through an unpacker over the reply body, and
 * releases both. Connection changes are reported through the register and close events. Errors
 * travel back on the message itself.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 连接注册成功事件。
    /// </summary>
    public delegate void OnRegisterEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 连接断开事件。
    /// </summary>
    public delegate void OnCloseEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 异步请求应答回调：esbmsg 带错误号/错误信息与应答包体，dt 为应答数据（失败时为 null）。
    /// </summary>
    public delegate void OnReceivedDataTableDelegate(IT2ESBMessage esbmsg, DataTable dt);

    /// <summary>
    /// T2 交易通讯处理。
    /// </summary>
    public interface IT2DataHandler
    {
        /// <summary>是否已连接。</summary>
        bool Connected { get; }

        /// <summary>中间层地址（host:port）。</summary>
        string ServerAddress { get; }

        /// <summary>
        /// T2DataHandler raises these only when the connected state flips, so repeated successful
        /// requests do not fire OnRegister again.
        /// </summary>
        event OnRegisterEventHandler OnRegister;
        event OnCloseEventHandler OnClose;

        /// <summary>取一个请求消息。</summary>
        IT2ESBMessage GetT2Esbmsg(int packetType, int functionID);

        /// <summary>释放请求消息。</summary>
        void ReleaseT2Esbmsg(IT2ESBMessage esbmsg);

        /// <summary>
        /// 同步请求：字段名与字段值按位置对应；应答错误写回 esbmsg.ErrorNo / ErrorInfo。
        /// </summary>
        DataTable GetDataTable(IT2ESBMessage esbmsg, List<string> fieldNames, List<object> fieldValues, int timeout, ILogUtility log = null);

        /// <summary>
        /// 同步请求（按功能号，系统号取默认值）。
        /// </summary>
        DataTable GetDataTable(List<string> fieldNames, List<object> fieldValues, int functionID, int timeout, ILogUtility log);

        /// <summary>
        /// 异步请求：在后台线程发送，应答到达（或失败）时调用 callback。
        /// </summary>
        void AsyGetDataTable(IT2ESBMessage esbmsg, OnReceivedDataTableDelegate callback, List<string> fieldNames, List<object> fieldValues);

        /// <summary>由包体取解包器。</summary>
        IT2UnPacker GetT2UnPacker(byte[] msgBody);

        /// <summary>释放解包器。</summary>
        void ReleaseT2UnPacker(IT2UnPacker unpacker);
    }

    /// <summary>
    /// T2 请求/应答消息。
    /// </summary>
    public interface IT2ESBMessage
    {
        /// <summary>
        /// T2DataHandler.Send copies both numbers into the outgoing request.
        /// </summary>
        int SystemNo { get; set; }
        int FunctionID { get; set; }
        /// <summary>应答包体（打包格式，可由 IT2UnPacker 读取），未应答时为 null。</summary>
        byte[] MsgBody { get; }
        /// <summary>
        /// Send sets 0 on success. Errors from the connection and from the reply's error_no column
        /// are written here, and GetDataTable then throws or returns null based on them.
        /// </summary>
        int ErrorNo { get; set; }
        string ErrorInfo { get; set; }
    }

    /// <summary>
    /// 结果集读取。
    /// </summary>
    public interface IT2ResultSet
    {
        /// <summary>
        /// IsEmpty reports a result set with no rows. IsEOF reports that the cursor has moved past
        /// the last row.
        /// </summary>
        bool IsEmpty();
        bool IsEOF();
        void Next();
        int GetColCount();
        string GetColName(int index);
        string GetStrByIndex(int index);
        string GetStr(string columnName);
    }

    /// <summary>
    /// 解包器：按结果集逐行读取应答包体。
    /// </summary>
    public interface IT2UnPacker : IT2ResultSet, IDisposable
    {
        /// <summary>
        /// SetCurrentDataset chooses which result set the row readers and ToDataTable work on.
        /// </summary>
        int DatasetCount { get; }
        bool SetCurrentDataset(int index);
        DataTable ToDataTable();
    }
}
