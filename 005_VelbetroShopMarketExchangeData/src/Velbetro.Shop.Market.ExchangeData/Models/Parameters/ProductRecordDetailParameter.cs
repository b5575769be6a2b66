using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// S_PRODUCT_RECORD_DETAIL 产品变动明细表
    /// </summary>
    public class ProductRecordDetailParameter:ProductRecordDetailTemplate
    {
    }
}
