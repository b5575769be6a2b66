using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Shelfs
{
    /// <summary>
    /// One product of a mall, for the visitor or the signed-in customer.
    /// </summary>
    public class ProducInfoQuery : VisitorUserInfo
    {
        public long ProductId { get; set; }

        public EMallType MallType { get; set; }
    }
}
