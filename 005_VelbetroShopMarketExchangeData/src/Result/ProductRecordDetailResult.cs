/*
 * Product record detail from the template plus classify, variety, product and sku names. With no
 * JsonProperty attributes, these serialize under their C# names.
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    public class ProductRecordDetailResult : ProductRecordDetailTemplate
    {
        public string ClassifyName { get; set; }

        public string VarietyName { get; set; }

        public string ProductName { get; set; }

        public string SkuName { get; set; }
    }
}
