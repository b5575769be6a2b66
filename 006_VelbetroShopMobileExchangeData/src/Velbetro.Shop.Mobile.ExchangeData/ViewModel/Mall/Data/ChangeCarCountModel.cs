/*
 * Request carrying a CarId and the new Count for it.
 */
namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    public class ChangeCarCountModel
    {
        public long CarId { get; set; }

        public int Count { get; set; }
    }
}
