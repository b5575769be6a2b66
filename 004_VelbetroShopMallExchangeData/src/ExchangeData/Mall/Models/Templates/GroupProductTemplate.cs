using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 劵分组与产品的关联表实体类
	/// </summary>
	[JsonObject]

	public class GroupProductTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 代理商Id
		/// </summary>
		[JsonProperty("agency_id")]
		public long AgencyId { set; get; }


		[JsonProperty("product_id")]
		public long ProductId { set; get; }


		/// <summary>
		/// 分组Id
		/// </summary>
		[JsonProperty("group_id")]
		public long GroupId { set; get; }


		/// <summary>
		/// 排序值
		/// </summary>
		[JsonProperty("weight")]
		public int Weight { set; get; }

	}
}
