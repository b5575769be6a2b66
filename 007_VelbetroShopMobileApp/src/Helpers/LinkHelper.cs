/*
 * Builds a relative "/controller/action?query" path from a dictionary of query parameters. Pairs
 * are joined in the dictionary's enumeration order.
 */
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.MobileApp.Helpers
{
    /// <summary>
    /// 链接地址 帮助类
    /// </summary>
    public class LinkHelper
    {
        /// <summary>
        /// 构建 Action 请求地址
        /// </summary>
        /// <param name="actionName"></param>
        /// <param name="controllerName"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static string ActionLink(string actionName, string controllerName, Dictionary<string, object> dic)
        {
            var searchUrl = "";
            var i = 0;

            // Only the first pair goes in without a leading '&', so { a=1, b=2 } gives "a=1&b=2".
            foreach (var item in dic)
            {
                if (i == 0)
                {
                    // A null value renders as an empty string, giving "key=".
                    searchUrl += $"{item.Key}={item.Value?.ToString()}";
                }
                else
                {
                    searchUrl += $"&{item.Key}={item.Value?.ToString()}";
                }
                i++;
            }

            // An empty dictionary still produces a trailing '?', for example "/Home/Index?".
            return $"/{controllerName}/{actionName}?{searchUrl}";
        }
    }
}
