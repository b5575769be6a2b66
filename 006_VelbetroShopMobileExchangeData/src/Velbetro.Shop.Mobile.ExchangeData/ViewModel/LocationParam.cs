/*
 * A longitude and latitude pair as doubles, defaulting to zero.
 */
namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class LocationParam
    {
        public double Lng { get; set; }

        public double Lat { get; set; }
    }
}
