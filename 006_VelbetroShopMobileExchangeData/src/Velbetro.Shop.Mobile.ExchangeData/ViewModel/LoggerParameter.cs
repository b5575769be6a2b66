/*
 * A log payload with a message, an exception and extra debug objects under lowercase keys. Datas
 * holds untyped objects, so each item's JSON shape follows its runtime type.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    [JsonObject]
    public class LoggerParameter
    {
        /// <summary>
        /// 日志记录的信息
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// 日志记录的异常
        /// </summary>
        [JsonProperty("exception")]
        public Exception Exception { get; set; }

        /// <summary>
        /// 额外的调试数据
        /// </summary>
        [JsonProperty("datas")]
        public List<object> Datas { get; set; }
    }
}
