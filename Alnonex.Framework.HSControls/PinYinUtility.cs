/*
 * Turns Chinese text into pinyin initials for code search by passing each character through
 * GetFirstLetter. A character is resolved in this order: ASCII letters and digits pass through,
 * fullwidth letters and digits become halfwidth, and the fixed table overrides the rest. Otherwise
 * the character's two-byte code page 936 value is located among the ascending start codes in
 * areaStarts. An unresolved character yields '\0', which GetFirstPY drops.
 */
using System.Collections.Generic;
using System.Text;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 汉字拼音首字母（代码搜索用的拼音缩写，例如"浦发银行"得到"PFYH"）。
    /// 一级汉字在 GB2312 中按拼音排序，所以按区位码所在的区间即可得到首字母。
    /// </summary>
    public static class PinYinUtility
    {
        // 各字母在 GB2312 一级汉字中的起始区位码（高字节*256+低字节），最后一项为一级汉字的结束位置
        private static readonly int[] areaStarts =
        {
            45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896,
            50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290
        };
        /// <summary>
        /// I, U and V are skipped, so letters[i] pairs with areaStarts[i]. The 24th start has no
        /// letter and only marks the upper bound.
        /// </summary>
        private const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        // 多音字在 GB2312 中按另一读音排序（银行的"行"排在 xing），以及名称中常见的二级汉字（不按拼音排序）
        private static readonly Dictionary<char, char> special = new Dictionary<char, char>
        {
            { '行', 'H' }, { '重', 'C' }, { '厦', 'X' }, { '藏', 'Z' }, { '乐', 'L' },
            { '鑫', 'X' }, { '晟', 'S' }, { '昊', 'H' }, { '泓', 'H' }, { '琦', 'Q' }, { '瑾', 'J' },
            { '珑', 'L' }, { '岚', 'L' }, { '嵘', 'R' }, { '彤', 'T' }, { '烨', 'Y' }, { '煜', 'Y' },
            { '钜', 'J' }, { '沪', 'H' }, { '浔', 'X' }, { '赣', 'G' }, { '闽', 'M' }, { '粤', 'Y' },
            { '皖', 'W' }, { '豫', 'Y' }, { '冀', 'J' }, { '黔', 'Q' }, { '滇', 'D' }, { '渝', 'Y' }
        };

        private static Encoding gb2312;

        /// <summary>
        /// Created on first use and reused afterwards.
        /// </summary>
        private static Encoding GB2312
        {
            get
            {
                if (gb2312 == null)
                {
                    gb2312 = Encoding.GetEncoding(936);
                }
                return gb2312;
            }
        }

        /// <summary>
        /// 取每个汉字的拼音首字母；英文字母和数字原样保留，其余符号和空白去掉。
        /// isLower 为 true 时返回小写，否则大写。
        /// </summary>
        public static string GetFirstPY(string text, bool isLower)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                char letter = GetFirstLetter(c);
                if (letter != '\0')
                {
                    // Digits are unaffected by the case choice.
                    sb.Append(isLower ? char.ToLowerInvariant(letter) : char.ToUpperInvariant(letter));
                }
            }
            return sb.ToString();
        }

        /// <summary>一个字符的首字母；无法得到时返回 '\0'</summary>
        public static char GetFirstLetter(char c)
        {
            if (c < 128)
            {
                return char.IsLetterOrDigit(c) ? c : '\0';
            }
            // For example, 'Ａ' is U+FF21; subtracting 0xFEE0 gives 0x41, which is 'A'.
            if (c >= 'Ａ' && c <= 'Ｚ' || c >= 'ａ' && c <= 'ｚ' || c >= '０' && c <= '９')
            {
                // 全角字母数字转半角
                return (char)(c - 0xFEE0);
            }
            char fixedLetter;
            // The table is checked before the encoding lookup, so these entries override whatever
            // the range lookup would give.
            if (special.TryGetValue(c, out fixedLetter))
            {
                return fixedLetter;
            }
            byte[] bytes = GB2312.GetBytes(new[] { c });
            // A character that does not encode to exactly two bytes cannot be placed in the
            // ranges.
            if (bytes.Length != 2)
            {
                return '\0';
            }
            int code = bytes[0] * 256 + bytes[1];
            // Codes below the first start or at or above the end marker are outside the ranges and
            // get '\0' unless the table lists them.
            if (code < areaStarts[0] || code >= areaStarts[areaStarts.Length - 1])
            {
                return '\0';
            }
            // Worked trace: code 45300 lies between areaStarts[1] = 45253 and areaStarts[2] =
            // 45761. Scanning down from index 22, the first start not above 45300 is at i = 1, so
            // the result is 'B'.
            for (int i = letters.Length - 1; i >= 0; i--)
            {
                if (code >= areaStarts[i])
                {
                    return letters[i];
                }
            }
            return '\0';
        }
    }
}
