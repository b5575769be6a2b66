using System.Collections.Generic;

namespace Velbetro.Shop.MobileApp.Modles
{
    using Newtonsoft.Json;

    /// <summary>
    /// 地址.
    /// </summary>
    public class AddressComponent
    {
        /// <summary>
        /// Gets or sets the long name.
        /// </summary>
        [JsonProperty("long_name")]
        public string LongName { get; set; }

        /// <summary>
        /// Gets or sets the short name.
        /// </summary>
        [JsonProperty("short_name")]
        public string ShortName { get; set; }

        /// <summary>
        /// Gets or sets the types.
        /// </summary>
        [JsonProperty("types")]
        public IList<string> Types { get; set; }
    }

    /// <summary>
    /// 结果.
    /// </summary>
    public class Result
    {
        /// <summary>
        /// Gets or sets the access point.
        /// </summary>
        [JsonProperty("access_points")]
        public IList<object> AccessPoints { get; set; }

        /// <summary>
        /// Gets or sets the address components.
        /// </summary>
        [JsonProperty("address_components")]
        public IList<AddressComponent> AddressComponents { get; set; }

        /// <summary>
        /// Gets or sets the formatted address.
        /// </summary>
        [JsonProperty("formatted_address")]
        public string FormattedAddress { get; set; }
    }

    /// <summary>
    /// Google API地址.
    /// </summary>
    public class GoogleAddress
    {
        /// <summary>
        /// Gets or sets the results.
        /// </summary>
        [JsonProperty("results")]
        public IList<Result> Results { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
