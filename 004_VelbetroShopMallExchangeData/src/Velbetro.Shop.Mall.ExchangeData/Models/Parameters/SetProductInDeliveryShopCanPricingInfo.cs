/*
 * Sets whether a delivery shop may price a given product.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class SetProductInDeliveryShopCanPricingInfo
    {
        public long DeliveryShopId { get; set; }

        public long ProductId { get; set; }

        public bool IsCanDsPricing { get; set; }
    }
}
