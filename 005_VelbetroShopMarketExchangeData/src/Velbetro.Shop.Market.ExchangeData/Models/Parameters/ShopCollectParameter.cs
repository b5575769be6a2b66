using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 门店采集信息
    /// </summary>
    public class ShopCollectParameter: ShopCollectTemplate
    {
        /// <summary>
        /// 是否取消收藏
        /// </summary>
        public bool CancleCollect { set; get; }
    }
}
