using System.Collections.Generic;

using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 商城代理商产品查询
    /// </summary>
    [JsonObject]
    public class AgencyForProductTemplateListQuery
    {
        /// <summary>
        /// 商城代理商ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// 总部产品模板ID列表
        /// </summary>
        [JsonProperty("product_template_idlist")]
        public List<long> ProductTemplateIdList { get; set; }
    }
}
