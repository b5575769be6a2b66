using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 客户搜索记录表实体类
	/// </summary>
	[JsonObject]

	public class CustomerSearchLogTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 客户Id
		/// </summary>
		[JsonProperty("customer_id")]
		public long CustomerId { set; get; }


		/// <summary>
		/// 搜索内容
		/// </summary>
		[JsonProperty("content")]
		public string Content { set; get; }


		/// <summary>
		/// 最近搜索时间
		/// </summary>
		[JsonProperty("latest_search_time")]
		public DateTime LatestSearchTime { set; get; }

	}
}
