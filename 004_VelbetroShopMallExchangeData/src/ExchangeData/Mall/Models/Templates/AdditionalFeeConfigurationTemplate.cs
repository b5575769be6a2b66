using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 额外费用计算规则配置表实体类
	/// </summary>
	[JsonObject]

	public class AdditionalFeeConfigurationTemplate
	{
		/// <summary>
		/// Id
		/// </summary>
		[JsonProperty("id")]
		public int Id { set; get; }

        /// <summary>
        /// 配置费率
        /// </summary>
        [JsonProperty("percent")]
        public decimal Percent { set; get; }

        /// <summary>
        /// 固定费用毫
        /// </summary>
        [JsonProperty("amount")]
        public decimal Amount { set; get; }


        /// <summary>
        /// 增值税180、PPT99
        /// </summary>
        [JsonProperty("vat_tax")]
        public decimal VATTax { set; get; }


        /// <summary>
        /// 0:电商   1：500
        /// </summary>
        [JsonProperty("type")]
        public bool Type { set; get; }


        /// <summary>
        /// 简介 
        /// </summary>
        [JsonProperty("description")]
        public String Description { get; set; }
    }
}
