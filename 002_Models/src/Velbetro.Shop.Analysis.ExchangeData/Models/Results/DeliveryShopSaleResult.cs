using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 配送商销售统计模型
    /// </summary>
    public  class DeliveryShopSaleResult: DeliveryShopSaleTemplate
    {
        /// <summary>
        /// 配送商名称
        /// </summary>
        public string DeliveryShopName { get; set; } 

        /// <summary>
        /// 配送商手机号
        /// </summary>
        public string DeliveryShopPhone { get; set; } 

        /// <summary>
        /// 配送渠道名称
        /// </summary>
        public string ChannelName { get; set; } 

    }
}
