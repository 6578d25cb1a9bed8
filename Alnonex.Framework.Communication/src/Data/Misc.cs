/*
 * Holds the exception type for HSXml errors and a CRC-32 built on .NET's HashAlgorithm, so
 * ComputeHash and the TransformBlock calls work on it unchanged.
 */
using System;
using System.Security.Cryptography;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// HSXml 操作相关的异常基类。
    /// </summary>
    public class HSXmlException : Exception
    {
        /// <summary>
        /// The message is stored both as the exception message and as ErrInfo.
        /// </summary>
        public HSXmlException(int errNo, string errInfo)
            : base(errInfo)
        {
            ErrNo = errNo;
            ErrInfo = errInfo;
        }

        public int ErrNo { get; private set; }
        public string ErrInfo { get; private set; }
    }

    /// <summary>
    /// CRC32（IEEE 802.3，多项式 0xEDB88320）。结果按大端 4 字节输出。
    /// </summary>
    public class Crc32 : HashAlgorithm
    {
        /// <summary>
        /// Built once per process. Entry i is the CRC of the single byte i, so entry 0 is 0.
        /// </summary>
        private static readonly uint[] table = BuildTable();
        private uint crc;

        public Crc32()
        {
            HashSizeValue = 32;
            Initialize();
        }

        private static uint[] BuildTable()
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                t[i] = c;
            }
            return t;
        }

        public override void Initialize()
        {
            // Starts from all ones; the constructor calls this, so the first hash needs no
            // explicit reset.
            crc = 0xFFFFFFFFu;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            // Each byte picks a table entry by the low byte of crc XOR the input, and the shifted
            // remainder of crc is XORed in.
            for (int i = ibStart; i < ibStart + cbSize; i++)
                crc = table[(crc ^ array[i]) & 0xFF] ^ (crc >> 8);
        }

        protected override byte[] HashFinal()
        {
            uint v = crc ^ 0xFFFFFFFFu;
            // Output is big-endian: the CRC 0xCBF43926 of the ASCII text 123456789 comes out as
            // the bytes CB F4 39 26.
            return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        }
    }
}
