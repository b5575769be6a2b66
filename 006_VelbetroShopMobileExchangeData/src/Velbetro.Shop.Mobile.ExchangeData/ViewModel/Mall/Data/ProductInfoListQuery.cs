using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// A page of a shelf's products for the visitor (a guest's agency and channel) or the signed-in customer.
    /// </summary>
    public class ProductInfoListQuery : ProductInfoQuery
    {
        public VisitorUserInfo VisitorInfo { get; set; }

        public bool IsSwitchAgency { get; set; }
    }
}
