/*
 * Extends CusPurchaseProductTemplate with an order total count and a delivery shop id for customer
 * product purchase parameters.
 */
using Velbetro.Shop.Analysis.ExchangeData.Models.Results;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class CusPurchaseProductParameter : CusPurchaseProductTemplate
    {
        public int OrderTotalCount { get; set; }
        /// <summary>
        /// 配送ID
        /// </summary>
        public long DeliveryShopId { get; set; }
    }
}
