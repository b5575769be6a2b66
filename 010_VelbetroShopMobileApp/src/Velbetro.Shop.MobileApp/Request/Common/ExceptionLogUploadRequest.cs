/*
 * Sends an error log: the constructor packs a message, an exception and any extra objects into a
 * LoggerInfo, which becomes the request Data for the logger path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Common {
    public class ExceptionLogUploadRequest : ClientRequest {
        public override string Url {
            get { return "/Logger/AddLog"; }
        }

        public ExceptionLogUploadRequest(string message,Exception exception,params object[] parameters) {
            // Calling with no extra arguments gives an empty params array, so ObjectParams is an
            // empty list. An explicitly passed null array stays null rather than becoming an empty
            // list.
            Data = new LoggerInfo {
                Message = message,
                Exception = exception,
                ObjectParams = parameters != null ? parameters.ToList() : null
            };
        }
    }

    /// <summary>
    /// 系统信息（只传错误日志）
    /// </summary>
    [JsonObject]
    public class LoggerInfo {
        /// <summary>
        /// The JsonProperty names set the snake_case keys that Newtonsoft.Json writes, for example
        /// object_params for ObjectParams.
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("exception")]
        public Exception Exception { get; set; }

        [JsonProperty("object_params")]
        public List<object> ObjectParams { get; set; }
    }
}
