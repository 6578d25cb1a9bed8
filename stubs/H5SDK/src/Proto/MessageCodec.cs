// Stand-in for the H5 SDK's wire protocol (Alnonex.H5.SDK.Proto). Shared by the client session and
// stubs/H5Server.
//
// Frame:   int32 length of what follows, then
//          uint32 packetType, uint32 functionId, int32 bizId, uint32 sendId, record head, record body
// Record:  int32 entry count; each entry: int32 tag, byte kind (0 = item, 1 = group), then
//          item:  int32 value count; each value: byte type + data
//                 (0 null, 1 uint32, 2 uint64, 3 UTF-8 string, 4 raw bytes, 5 double, 6 int16)
//          group: int32 record count, then the records.
// All numbers little-endian.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Alnonex.H5.SDK.Proto
{
    /// <summary>
    /// Turns session messages into length-prefixed frames and back, recursing through the head and
    /// body records so that nested groups are written depth-first in each record's Order. Encode
    /// first writes a zero placeholder for the length and then serialises everything, and it
    /// finally patches the first four bytes with the payload size; Write sends that buffer and
    /// flushes. Read takes the four-byte length and refuses anything under the 16-byte fixed header
    /// or over MaxFrame, then reads exactly that many bytes and decodes them; it returns null only
    /// when the stream ends before a frame starts. A value type outside the seven codes raises a
    /// BadPacket error, whether encoding or decoding.
    /// </summary>
    public static class MessageCodec
    {
        /// <summary>Frames larger than this are refused (a broken or foreign peer).</summary>
        public const int MaxFrame = 64 * 1024 * 1024;

        public static byte[] Encode(IHsCommMessage message)
        {
            HsCommMessage m = (HsCommMessage)message;
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write(0);
                w.Write(m.PacketType);
                w.Write(m.FunctionID);
                w.Write(m.BizID);
                w.Write(m.SendId);
                WriteRecord(w, m.Head);
                WriteRecord(w, m.Body);
                w.Flush();
                byte[] buf = ms.ToArray();
                if (buf.Length - 4 > MaxFrame)
                    throw new H5SessionException(H5SDK.ErrorCode.MessageTooLong, "message too long");
                BitConverter.GetBytes(buf.Length - 4).CopyTo(buf, 0);
                return buf;
            }
        }

        /// <summary>Reads one frame; returns null when the stream ends cleanly before a frame.</summary>
        public static HsCommMessage Read(Stream stream)
        {
            byte[] len = ReadExactly(stream, 4, true);
            if (len == null) return null;
            int n = BitConverter.ToInt32(len, 0);
            if (n < 16 || n > MaxFrame)
                throw new H5SessionException(H5SDK.ErrorCode.BadPacket, "bad frame length " + n);
            byte[] payload = ReadExactly(stream, n, false);
            using (BinaryReader r = new BinaryReader(new MemoryStream(payload)))
            {
                uint packetType = r.ReadUInt32();
                uint functionId = r.ReadUInt32();
                int bizId = r.ReadInt32();
                HsCommMessage m = new HsCommMessage(bizId, functionId, packetType);
                m.SendId = r.ReadUInt32();
                ReadRecord(r, m.Head);
                ReadRecord(r, m.Body);
                return m;
            }
        }

        public static void Write(Stream stream, IHsCommMessage message)
        {
            byte[] buf = Encode(message);
            stream.Write(buf, 0, buf.Length);
            stream.Flush();
        }

        private static byte[] ReadExactly(Stream s, int n, bool eofOk)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int k = s.Read(buf, got, n - got);
                if (k <= 0)
                {
                    if (got == 0 && eofOk) return null;
                    throw new EndOfStreamException("connection closed inside a frame");
                }
                got += k;
            }
            return buf;
        }

        private static void WriteRecord(BinaryWriter w, HsRecord rec)
        {
            w.Write(rec.Order.Count);
            foreach (int tag in rec.Order)
            {
                w.Write(tag);
                HsGroup g;
                if (rec.Groups.TryGetValue(tag, out g))
                {
                    w.Write((byte)1);
                    w.Write(g.Records.Count);
                    foreach (HsRecord sub in g.Records)
                        WriteRecord(w, sub);
                }
                else
                {
                    w.Write((byte)0);
                    List<object> values = rec.Items[tag].Values;
                    w.Write(values.Count);
                    foreach (object v in values)
                        WriteValue(w, v);
                }
            }
        }

        private static void WriteValue(BinaryWriter w, object v)
        {
            if (v == null) { w.Write((byte)0); }
            else if (v is uint) { w.Write((byte)1); w.Write((uint)v); }
            else if (v is ulong) { w.Write((byte)2); w.Write((ulong)v); }
            else if (v is string) { byte[] b = Encoding.UTF8.GetBytes((string)v); w.Write((byte)3); w.Write(b.Length); w.Write(b); }
            else if (v is byte[]) { byte[] b = (byte[])v; w.Write((byte)4); w.Write(b.Length); w.Write(b); }
            else if (v is double) { w.Write((byte)5); w.Write((double)v); }
            else if (v is short) { w.Write((byte)6); w.Write((short)v); }
            else throw new H5SessionException(H5SDK.ErrorCode.BadPacket, "unsupported value " + v.GetType());
        }

        private static void ReadRecord(BinaryReader r, HsRecord rec)
        {
            int count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                int tag = r.ReadInt32();
                byte kind = r.ReadByte();
                if (kind == 1)
                {
                    HsGroup g = (HsGroup)rec.SetGroup(tag);
                    int records = r.ReadInt32();
                    for (int j = 0; j < records; j++)
                        ReadRecord(r, (HsRecord)g.AddRecord());
                }
                else
                {
                    HsItem item = (HsItem)rec.GetItem(tag);
                    int values = r.ReadInt32();
                    for (int j = 0; j < values; j++)
                        item.Values.Add(ReadValue(r));
                }
            }
        }

        private static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0: return null;
                case 1: return r.ReadUInt32();
                case 2: return r.ReadUInt64();
                case 3: return Encoding.UTF8.GetString(r.ReadBytes(r.ReadInt32()));
                case 4: return r.ReadBytes(r.ReadInt32());
                case 5: return r.ReadDouble();
                case 6: return r.ReadInt16();
                default: throw new H5SessionException(H5SDK.ErrorCode.BadPacket, "unknown value type " + type);
            }
        }
    }
}
