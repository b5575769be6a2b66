/*
 * Converts between byte arrays and lowercase hexadecimal text, two characters per byte with the
 * high nibble first. Both directions use the same DIGITS table: decoding looks characters up by
 * position, and encoding indexes into it by nibble value.
 */
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.MobileApp.Helpers
{
    /// <summary>
    /// 编码帮助类
    /// </summary>
    public static class EncryptionHelper
    {
        /// <summary>
        /// Index equals nibble value, so 'a' through 'f' stand for 10 through 15.
        /// </summary>
        private static List<char> DIGITS = new List<char>
        {
            '0', '1', '2', '3',
            '4', '5', '6', '7',
            '8', '9', 'a', 'b',
            'c', 'd', 'e', 'f'
        };

        /// <summary>
        /// 把字符串转换为字节数组
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static byte[] StringToBytes(string str)
        {
            // A null or odd-length input returns null instead of an array.
            if (str == null || str.Length % 2 != 0)
                return null;

            var result = new byte[str.Length >> 1];

            // Each pair of characters yields one byte, for example "1f" gives (1 << 4) + 15 = 31.
            for (int i = 0, j = 0; i < str.Length; i += 2)
                result[j++] = (byte)((DIGITS.IndexOf(str[i]) << 4) + DIGITS.IndexOf(str[i + 1]));

            return result;
        }

        /// <summary>
        /// 把字节数组转换为字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string BytesToString(byte[] bytes)
        {
            int l = bytes.Length;
            char[] chars = new char[l << 1];

            for (int i = 0, j = 0; i < l; i++) {
                // The high nibble is emitted first, so 0xAB becomes "ab".
                chars[j++] = DIGITS[(0xF0 & bytes[i]) >> 4];
                chars[j++] = DIGITS[0x0F & bytes[i]];
            }

            return new string(chars);
        }
    }
}
