using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 积分规则
    /// </summary>
    [JsonObject]
    public class IntegralRuleTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 代理ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 应用来源
        /// </summary>
        [JsonProperty("channel_type")]
        public int ChannelType { get; set; }
        /// <summary>
        /// 积分规则名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// 积分规则描述
        /// </summary>
        [JsonProperty("desc")]
        public string Desc { get; set; }
        /// <summary>
        /// 注册积分
        /// </summary>
        [JsonProperty("registration")]
        public decimal Registration { get; set; }
        /// <summary>
        /// 登录积分
        /// </summary>
        [JsonProperty("login")]
        public decimal Login { get; set; }
        /// <summary>
        /// 首次下单积分
        /// </summary>
        [JsonProperty("first_order")]
        public decimal FirstOrder { get; set; }
        /// <summary>
        /// 普通商品下单积分
        /// </summary>
        [JsonProperty("ordinary_product")]
        public decimal OrdinaryProduct { get; set; }
        /// <summary>
        /// 特价商品下单积分
        /// </summary>
        [JsonProperty("special_product")]
        public decimal SpecialProduct { get; set; }
        /// <summary>
        /// 推荐注册积分
        /// </summary>
        [JsonProperty("refer_registration")]
        public decimal ReferRegistration { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonProperty("updated")]
        public DateTime Updated { get; set; }
    }
}
