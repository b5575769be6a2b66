using Newtonsoft.Json;
using ValleLia.Data;

namespace ValleLia.Api.Client
{
    /// <summary>
    /// The server's answer: the envelope <see cref="JsonData"/> (is_success, err_code, err_msg).
    /// </summary>
    public class ClientResponse : JsonData
    {
    }

    /// <summary>
    /// The server's answer with its data.
    /// </summary>
    public class ClientResponse<T> : ClientResponse
    {
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        [JsonProperty("data")]
        public T Data { get; set; }
    }
}
