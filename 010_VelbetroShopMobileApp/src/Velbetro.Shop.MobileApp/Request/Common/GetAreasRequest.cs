/*
 * Fetches the state and region tree. GetAreasRequest sends no Data and is typed to return a State.
 * State extends Region with a Divisions list of level and name pairs. Region nests itself through
 * Regions, so one result can hold sub-regions at any depth.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Newtonsoft.Json;


namespace Velbetro.Shop.MobileApp.Request.Common {
	/// <summary>
	/// 获取行政区列表
	/// </summary>
	public class GetAreasRequest : ClientRequest<State> {
		public override string Url {
			get { return "/Common/GetStateRegion"; }
		}

        public GetAreasRequest() {
		}
	}

    /// <summary>
    /// State inherits the code, name and regions keys from Region and adds only the divisions key.
    /// </summary>
    [JsonObject]
    public class State : Region {
        [JsonProperty("divisions")]
        public List<Administrative> Divisions { get; set; }
    }

    [JsonObject]
    public class Administrative {
        [JsonProperty("level")]
        public int Level { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    [JsonObject]
    public class Region {
        /// <summary>
        /// 区域代码
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }


        /// <summary>
        /// 行政区列表
        /// </summary>
        [JsonProperty("regions")]
        public List<Region> Regions { get; set; }
    }
}
