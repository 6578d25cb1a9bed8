// Stand-in for the unified-login client's HexCrypt helper: tokens travel as the hex digits of
// their UTF-8 bytes.
using System;
using System.Text;

namespace Com.JME.UnifiedLogin.ServerCommunication
{
    public static class HexCrypt
    {
        /// <summary>Turns hex digits (two per byte) back into the UTF-8 text they encode.</summary>
        public static string HexDecrypt(string hex)
        {
            if (string.IsNullOrEmpty(hex))
            {
                return "";
            }
            if (hex.Length % 2 != 0)
            {
                throw new FormatException("hex text has an odd number of digits");
            }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
