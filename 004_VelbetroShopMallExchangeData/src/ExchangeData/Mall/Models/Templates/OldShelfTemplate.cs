using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 货架表（启用）迁移到新货架
	/// </summary>
	[JsonObject]

	public class OldShelfTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 母公司Id
		/// </summary>
		[JsonProperty("head_c_id")]
		public long HeadCId { set; get; }


		/// <summary>
		/// 代理商Id
		/// </summary>
		[JsonProperty("agency_id")]
		public long AgencyId { set; get; }


		/// <summary>
		/// 门店Id
		/// </summary>
		[JsonProperty("channel_id")]
		public long ChannelId { set; get; }


		[JsonProperty("banner_id")]
		public long BannerId { set; get; }


		/// <summary>
		/// 微城类型
		/// </summary>
		[JsonProperty("mall_type")]
		public EMallType MallType { set; get; }


		/// <summary>
		/// 名称
		/// </summary>
		[JsonProperty("name")]
		public string Name { set; get; }


		/// <summary>
		/// 类型：0成本汇总页面 1发布后台扩展数据到SKU表
		/// </summary>
		[JsonProperty("type")]
		public EShelfType Type { set; get; }


		/// <summary>
		/// 启用状态
		/// </summary>
		[JsonProperty("is_default")]
		public bool IsDefault { set; get; }


		/// <summary>
		/// 删除状态
		/// </summary>
		[JsonProperty("is_del")]
		public bool IsDel { set; get; }


		/// <summary>
		/// 编辑时间
		/// </summary>
		[JsonProperty("edit_time")]
		public DateTime EditTime { set; get; }

	}
}
