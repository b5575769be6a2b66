/*
 * Formats strings and lists for display: null, empty or whitespace-only input becomes "--", and
 * text is HTML-encoded only when it contains '<'.
 */
using System.Collections.Generic;
using System.Web;

namespace Velbetro.Shop.Base.Extensions
{
    public static class VelbetroStringExtensions
    {
        /// <summary>
        /// 字符串如果有HTML特殊字符串,则转成转义后的字符串
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        public static string DisplayViewString(this string str)
        {
            string target = "--";
            if (!string.IsNullOrWhiteSpace(str))
            {
                // Text is trimmed either way; without a '<', characters such as '&' pass through
                // unencoded.
                target = str.IndexOf('<') > -1 ? HttpUtility.HtmlEncode(str.Trim()) : str.Trim();
            }

            return target;
        }

        /// <summary>
        /// 列表转成字符串,并使用某个字符串拼接,如果列表有元素含有HTML特殊字符串,则转成转义后的字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">要被处理的列表</param>
        /// <param name="separator">拼接的字符串</param>
        /// <returns></returns>
        public static string JoinViewString<T>(this List<T> list, string separator) where T : System.IEquatable<T>
        {
            string target = list.Count == 0 ? "--" : string.Join(separator, list);
            // The check runs on the joined string, so a '<' in the separator alone also encodes
            // the whole result, separators included.
            if (target.IndexOf('<') > -1)
            {
                target = HttpUtility.HtmlEncode(target);
            }

            return target;
        }

        /// <summary>
        /// 列表转成字符串,并使用某个字符串拼接,如果列表有元素含有HTML特殊字符串,则转成转义后的字符串,而且每隔指定个元素进行换行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">要被处理的列表</param>
        /// <param name="separator">拼接的字符串</param>
        /// <param name="count">每隔的个数</param>
        /// <returns></returns>
        public static string JoinViewString<T>(this List<T> list, int count, string separator) where T : System.IEquatable<T>
        {
            // count must be positive; zero throws DivideByZeroException here.
            List<string> strList = new List<string>(list.Count / count + 1);
            string tempStr = "";
            for (int i = 0; i < list.Count; i++)
            {
                // Every element gets a leading space; e.g. [1,2,3] with count 2 and ", " yields
                // chunks " 1 2" and " 3", joined as " 1 2,  3".
                tempStr = tempStr + " " + list[i].ToString();
                if (((i + 1) % count) == 0)
                {
                    // Each chunk is encoded on its own, so the separator is never encoded in this
                    // overload.
                    strList.Add(tempStr.IndexOf('<') > -1 ? HttpUtility.HtmlEncode(tempStr) : tempStr);
                    tempStr = "";
                }
            }
            if (!string.IsNullOrWhiteSpace(tempStr))
            {
                strList.Add(tempStr.IndexOf('<') > -1 ? HttpUtility.HtmlEncode(tempStr) : tempStr);
            }

            // An empty list leaves strList empty and yields "--".
            return strList.Count == 0 ? "--" : string.Join(separator, strList);
        }
    }
}
