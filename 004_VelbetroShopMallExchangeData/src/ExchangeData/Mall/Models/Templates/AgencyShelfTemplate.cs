using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 货架表（新）实体类
	/// </summary>
	[JsonObject]

	public class AgencyShelfTemplate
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


		/// <summary>
		/// 模板Id
		/// </summary>
		[JsonProperty("template_id")]
		public long TemplateId { set; get; }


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
		/// 状态
		/// </summary>
		[JsonProperty("status")]
		public EPublishStatus Status { set; get; }


		/// <summary>
		/// 操作人
		/// </summary>
		[JsonProperty("operator")]
		public string Operator { set; get; }


		/// <summary>
		/// 修改时间
		/// </summary>
		[JsonProperty("updated")]
		public DateTime Updated { set; get; }


		/// <summary>
		/// 创建时间
		/// </summary>
		[JsonProperty("created")]
		public DateTime Created { set; get; }

	}
}
