/*
 * Plain data holder with settable ids, a double Ts and customer code and name strings; it does no
 * checking, so unset ids stay 0 and strings null.
 */
namespace Velbetro.Shop.MobileApp.Modles
{
    public class ScanCodeRegisterModel
    {
        public long TypeId { get; set; }

        public long SalesmanId { get; set; }

        public long ChannelId { get; set; }

        public long DeliveryShopId { get; set; }

        public long AgencyId { get; set; }

        public long CreditPeriodId { get; set; }

        public double Ts { get; set; }

        public string CustomerCode { get; set; }

        public string CustomerName { get; set; }
    }
}
