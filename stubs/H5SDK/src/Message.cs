// Stand-in for the H5 market-data SDK's message model (IHsCommMessage / IRecord / IGroup / items).
// A message is a packet type, a function id and two records (head and body); a record maps tags to
// items (lists of values) or to groups (lists of records).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Alnonex.H5.SDK
{
    /// <summary>One tag of a record: a list of values addressed by index.</summary>
    public interface IHsItem
    {
        uint GetInt32(int index = 0);
        ulong GetInt64(int index = 0);
        short GetInt16(int index);
        double GetDouble(int index = 0);
        string GetString(int index = 0);
        byte[] GetRawData(int index = 0);
        void SetInt32(uint value, int index = 0);
        void SetInt64(ulong value, int index = 0);
        void SetDouble(double value, int index = 0);
        void SetString(string value, int index = 0);
        /// <summary>Stores the first <paramref name="length"/> bytes; a length of 0 (or past the end) stores the whole array.</summary>
        void SetRawData(byte[] data, int length, int index = 0);
    }

    public interface IRecord
    {
        IHsItem GetItem(int tag);
        /// <summary>True when the record carries a value or a group under the tag.</summary>
        bool IsExist(int tag);
        IGroup GetGroup(int tag);
        IGroup SetGroup(int tag);
    }

    public interface IGroup
    {
        int RecordCount { get; }
        IRecord GetRecord(int index);
        IRecord AddRecord();
    }

    public interface IHsCommMessage : IDisposable
    {
        uint PacketType { get; }
        uint FunctionID { get; }
        int BizID { get; }
        IRecord GetHead();
        IRecord GetBody();
        IHsItem GetItem(int tag);
        IGroup GetGroup(int tag);
        IGroup SetGroup(int tag);
    }

    internal class HsItem : IHsItem
    {
        internal readonly List<object> Values = new List<object>();

        private object At(int index)
        {
            return index >= 0 && index < Values.Count ? Values[index] : null;
        }

        private void Put(int index, object value)
        {
            if (index < 0) throw new H5SessionException(H5SDK.ErrorCode.InvalidArgument, "negative item index");
            while (Values.Count <= index) Values.Add(null);
            Values[index] = value;
        }

        private static ulong ToUInt64(object v)
        {
            if (v == null) return 0;
            if (v is uint) return (uint)v;
            if (v is ulong) return (ulong)v;
            if (v is short) return (ulong)(short)v;
            if (v is double) return (ulong)(double)v;
            if (v is byte[]) v = Encoding.UTF8.GetString((byte[])v);
            ulong r;
            return ulong.TryParse(v.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : 0;
        }

        public uint GetInt32(int index = 0) { return unchecked((uint)ToUInt64(At(index))); }
        public ulong GetInt64(int index = 0) { return ToUInt64(At(index)); }
        public short GetInt16(int index) { return unchecked((short)ToUInt64(At(index))); }

        public double GetDouble(int index = 0)
        {
            object v = At(index);
            if (v is double) return (double)v;
            return ToUInt64(v);
        }

        public string GetString(int index = 0)
        {
            object v = At(index);
            if (v == null) return "";
            if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
            if (v is double) return ((double)v).ToString(CultureInfo.InvariantCulture);
            return v.ToString();
        }

        public byte[] GetRawData(int index = 0)
        {
            object v = At(index);
            if (v == null) return new byte[0];
            if (v is byte[]) return (byte[])((byte[])v).Clone();
            return Encoding.UTF8.GetBytes(GetString(index));
        }

        public void SetInt32(uint value, int index = 0) { Put(index, value); }
        public void SetInt64(ulong value, int index = 0) { Put(index, value); }
        public void SetDouble(double value, int index = 0) { Put(index, value); }
        public void SetString(string value, int index = 0) { Put(index, value ?? ""); }

        public void SetRawData(byte[] data, int length, int index = 0)
        {
            data = data ?? new byte[0];
            if (length <= 0 || length > data.Length) length = data.Length;
            byte[] copy = new byte[length];
            Array.Copy(data, copy, length);
            Put(index, copy);
        }
    }

    internal class HsRecord : IRecord
    {
        // Tag order is kept so that the wire form is stable.
        internal readonly List<int> Order = new List<int>();
        internal readonly Dictionary<int, HsItem> Items = new Dictionary<int, HsItem>();
        internal readonly Dictionary<int, HsGroup> Groups = new Dictionary<int, HsGroup>();

        public IHsItem GetItem(int tag)
        {
            HsItem item;
            if (!Items.TryGetValue(tag, out item))
            {
                item = new HsItem();
                Items[tag] = item;
                Order.Add(tag);
            }
            return item;
        }

        public bool IsExist(int tag)
        {
            HsItem item;
            if (Groups.ContainsKey(tag)) return true;
            return Items.TryGetValue(tag, out item) && item.Values.Exists(v => v != null);
        }

        public IGroup GetGroup(int tag)
        {
            HsGroup g;
            return Groups.TryGetValue(tag, out g) ? g : null;
        }

        public IGroup SetGroup(int tag)
        {
            HsGroup g;
            if (!Groups.TryGetValue(tag, out g))
            {
                g = new HsGroup();
                Groups[tag] = g;
                Order.Add(tag);
            }
            return g;
        }
    }

    internal class HsGroup : IGroup
    {
        internal readonly List<HsRecord> Records = new List<HsRecord>();

        public int RecordCount { get { return Records.Count; } }

        public IRecord GetRecord(int index)
        {
            if (index < 0 || index >= Records.Count)
                throw new H5SessionException(H5SDK.ErrorCode.InvalidArgument, "record index " + index + " out of range");
            return Records[index];
        }

        public IRecord AddRecord()
        {
            HsRecord r = new HsRecord();
            Records.Add(r);
            return r;
        }
    }

    /// <summary>A request, answer or push packet.</summary>
    public class HsCommMessage : IHsCommMessage
    {
        internal HsRecord Head = new HsRecord();
        internal HsRecord Body = new HsRecord();

        public HsCommMessage(int bizId, uint functionId, uint packetType)
        {
            BizID = bizId;
            FunctionID = functionId;
            PacketType = packetType;
        }

        public uint PacketType { get; internal set; }
        public uint FunctionID { get; internal set; }
        public int BizID { get; internal set; }
        /// <summary>Sequence number that pairs an answer with its request.</summary>
        public uint SendId { get; internal set; }
        public bool Disposed { get; private set; }

        public IRecord GetHead() { return Head; }
        public IRecord GetBody() { return Body; }
        public IHsItem GetItem(int tag) { return Body.GetItem(tag); }
        public IGroup GetGroup(int tag) { return Body.GetGroup(tag); }
        public IGroup SetGroup(int tag) { return Body.SetGroup(tag); }

        /// <summary>Creates the answer to this request: same function, biz id, sequence and user key.</summary>
        public HsCommMessage CreateAnswer(uint packetType)
        {
            HsCommMessage ans = new HsCommMessage(BizID, FunctionID, packetType);
            ans.SendId = SendId;
            foreach (KeyValuePair<int, HsItem> kv in Head.Items)
                ans.Head.GetItem(kv.Key);
            foreach (KeyValuePair<int, HsItem> kv in Head.Items)
                ((HsItem)ans.Head.GetItem(kv.Key)).Values.AddRange(kv.Value.Values);
            return ans;
        }

        // Disposing only marks the message: callers keep sent requests to send them again later.
        public void Dispose() { Disposed = true; }
    }
}
