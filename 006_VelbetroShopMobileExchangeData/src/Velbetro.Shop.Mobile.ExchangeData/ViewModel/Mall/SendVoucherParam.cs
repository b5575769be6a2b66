/*
 * Request to send one voucher to a customer with a decimal price.
 */
namespace Velbetro.Shop.Mobile.ExchangeData.Mall
{
    public class SendVoucherParam
    {
        public long VoucherId { get; set; }

        public long CustomerId { get; set; }

        public decimal Price { get; set; } 
    }
}
