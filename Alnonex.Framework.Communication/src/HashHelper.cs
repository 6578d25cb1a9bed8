using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// Static helpers that hash a byte array or a whole file and return the digest as lowercase
    /// hexadecimal text, two characters per byte.
    /// </summary>
    public sealed class HashHelper
    {

        /// <summary>
        /// Hashes the in-memory buffer; an MD5 digest is 16 bytes, so the result is 32 hex
        /// characters.
        /// </summary>
        public static String ComputeMD5(byte[] buffer)
        {
            MD5 md5 = MD5.Create();
            byte[] output = md5.ComputeHash(buffer);
            md5.Clear();
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < output.Length; i++)
            {
                // The "x2" format pads each byte to two lowercase digits, so 0x0A becomes "0a"
                // rather than "a", keeping every byte the same width.
                stringBuilder.Append(output[i].ToString("x2"));
            }

            return stringBuilder.ToString();
        }   

        public static String ComputeMD5(String fileName)
        {
            String strResult = String.Empty;
            // A missing file or denied access throws here, before any hashing, and the using block
            // closes the stream even if hashing throws.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                MD5 md5 = MD5.Create();
                // ComputeHash reads the stream to its end in chunks, so large files are hashed
                // without loading them fully into memory.
                byte[] output = md5.ComputeHash(fileStream);
                md5.Clear();

                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < output.Length; i++)
                {
                    stringBuilder.Append(output[i].ToString("x2"));
                }
                strResult = stringBuilder.ToString();
            }

            return strResult;
        }

        /// <summary>
        /// 计算文件的CRC32校验码
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        public static String ComputeCRC32(string fileName)
        {
            String strResult = String.Empty;
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                Crc32 crc32 = new Crc32();
                // Crc32 is called through the same ComputeHash and Clear pattern as MD5 and SHA1,
                // so its digest bytes go through the same hex loop.
                byte[] output = crc32.ComputeHash(fileStream);
                crc32.Clear();

                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < output.Length; i++)
                {
                    stringBuilder.Append(output[i].ToString("x2"));
                }
                strResult = stringBuilder.ToString();
            }

            return strResult;
        }

        public static String ComputeSHA1(String fileName)
        {
            String strResult = String.Empty;
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                SHA1 sha1 = SHA1.Create();
                // A SHA-1 digest is 20 bytes, giving a 40-character string.
                byte[] output = sha1.ComputeHash(fileStream);
                sha1.Clear();

                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < output.Length; i++)
                {
                    stringBuilder.Append(output[i].ToString("x2"));
                }
                strResult = stringBuilder.ToString();
                fileStream.Close();
            }

            return strResult;
        }


    }
}
