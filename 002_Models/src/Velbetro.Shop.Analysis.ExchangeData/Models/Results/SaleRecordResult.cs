using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;
using Newtonsoft.Json;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 销售数据结果集
    /// </summary>
    [JsonObject]
    public class SaleRecordResult : SaleRecordTemplate
    {
        /// <summary>
        /// 分组名称
        /// </summary>
        public string ChannelName { get; set; }
        /// <summary>
        /// 正式订单数总额
        /// </summary>
        public string CreateGross { get; set; }
        /// <summary>
        /// 完成订单数总额
        /// </summary>
        public string SucGross { get; set; }
        /// <summary>
        /// 正式订单客单价
        /// </summary>
        public string CustomerPrice { get; set; }
        /// <summary>
        /// 完成订单客单价
        /// </summary>
        public string CustomerPriceDetail { get; set; }
        /// <summary>
        /// 转化率
        /// </summary>
        public string ConvertRate { get; set; }
        public string SaleCreateTime { get; set; }
    }
}
