/*
 * A general request payload with an id, a mobile number, coordinates, a page number, an agency and
 * a delivery shop, each left at its default when absent.
 */
namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class CommonParam
    {
        public long Id { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }

        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public int Page { get; set; }

        public long AgencyId { get; set; }

        public long DeliveryShopId { get; set; }
    }
}
