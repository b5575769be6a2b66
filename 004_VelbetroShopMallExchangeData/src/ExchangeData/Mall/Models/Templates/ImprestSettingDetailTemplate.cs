using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 预存账户设置详情（修改方案只存1条）实体类
	/// </summary>
	[JsonObject]

	public class ImprestSettingDetailTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 设置Id
		/// </summary>
		[JsonProperty("setting_id")]
		public long SettingId { set; get; }


		/// <summary>
		/// 标准金额
		/// </summary>
		[JsonProperty("standard_amount")]
		public decimal StandardAmount { set; get; }


		/// <summary>
		/// 预付比例:分子(1/5)分母为预付比例 如果是乘数比 如1.5倍  分子为15需要整数 分母取10
		/// </summary>
		[JsonProperty("prepay_proportion")]
		public double PrepayProportion { set; get; }

	}
}
