using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 预存账户设置实体类
	/// </summary>
	[JsonObject]

	public class ImprestSettingTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		[JsonProperty("head_c_id")]
		public long HeadCId { set; get; }


		/// <summary>
		/// 分公司Id 如果没有则为0
		/// </summary>
		[JsonProperty("branch_c_id")]
		public long BranchCId { set; get; }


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
		/// 方案名称
		/// </summary>
		[JsonProperty("name")]
		public string Name { set; get; }


		/// <summary>
		/// 描述
		/// </summary>
		[JsonProperty("description")]
		public string Description { set; get; }


		/// <summary>
		/// 支付完成时间距离资金可结算的等待时间单位天
		/// </summary>
		[JsonProperty("settle_wait_days")]
		public int SettleWaitDays { set; get; }


		/// <summary>
		/// 订单完成到自动结束订单的时间，单位天
		/// </summary>
		[JsonProperty("auto_finish_trade_days")]
		public int AutoFinishTradeDays { set; get; }


		/// <summary>
		/// 创建时间
		/// </summary>
		[JsonProperty("create_time")]
		public DateTime CreateTime { set; get; }


		/// <summary>
		/// 修改时间
		/// </summary>
		[JsonProperty("modify_time")]
		public DateTime ModifyTime { set; get; }

	}
}
