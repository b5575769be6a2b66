using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    public class MiaoshaTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 代理商Id
		/// </summary>
		[JsonProperty("agency_id")]
		public long AgencyId { set; get; }


		/// <summary>
		/// 渠道Id
		/// </summary>
		[JsonProperty("channel_id")]
		public long ChannelId { set; get; }


		/// <summary>
		/// 活动名称
		/// </summary>
		[JsonProperty("name")]
		public string Name { set; get; }


		/// <summary>
		/// 描述
		/// </summary>
		[JsonProperty("desc")]
		public string Desc { set; get; }


		/// <summary>
		/// 活动图片
		/// </summary>
		[JsonProperty("image_id")]
		public long ImageId { set; get; }


		/// <summary>
		/// 开始时间
		/// </summary>
		[JsonProperty("start_datetime")]
		public DateTime StartDatetime { set; get; }


		/// <summary>
		/// 结束时间
		/// </summary>
		[JsonProperty("end_datetime")]
		public DateTime EndDatetime { set; get; }


		/// <summary>
		/// 状态
		/// </summary>
		[JsonProperty("status")]
		public int Status { set; get; }


		[JsonProperty("created")]
		public DateTime Created { set; get; }

	}
}
