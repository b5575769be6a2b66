/*
 * Paged listing of a customer's collected products, scoped by mall type, channel and delivery
 * shop.
 */
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class ProductCollectionQuery : PageSort
    {
        public long CustomerId { get; set; }

        public EMallType MallType { get; set; }

        public long ChannelId { get; set; }

        public long DeliveryShopId { get; set; }
    }
}
