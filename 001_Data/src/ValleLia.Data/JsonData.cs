using Newtonsoft.Json;

namespace ValleLia.Data
{
    /// <summary>
    /// The json data.
    /// </summary>
    [JsonObject]
    public class JsonData
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance is success.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is success; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Gets or sets the error code.
        /// </summary>
        /// <value>
        /// The error code.
        /// </value>
        [JsonProperty("err_code")]
        public string ErrCode { get; set; }

        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        [JsonProperty("err_msg")]
        public string ErrMsg { get; set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonData"/> class.
        /// </summary>
        public JsonData()
        {
            IsSuccess = false;
            ErrCode = "";
            ErrMsg = "";
        }

        #endregion Constructor
    }

    /// <summary>
    /// The json data class.
    /// </summary>
    public class JsonData<TData> : JsonData
    {
        #region Properties

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        [JsonProperty("data")]
        public TData Data { get; set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonData{TData}" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public JsonData(TData data)
        {
            IsSuccess = true;
            ErrCode = "0";
            ErrMsg = "";

            Data = data;
        }

        #endregion Constructor
    }
}
