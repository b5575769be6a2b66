/*
 * Carries one brand row for JSON exchange, and each of its properties maps to a snake_case key.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 品牌表实体类
	/// </summary>
	[JsonObject]

	public class BrandTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// Parent company Id, under the head_c_id key.
		/// </summary>
		[JsonProperty("head_c_id")]
		public long HeadCId { set; get; }


		[JsonProperty("name")]
		public string Name { set; get; }


		[JsonProperty("created")]
		public DateTime Created { set; get; }

	}
}
