/*
 * Pairs an agency shelf result with a shelf info result; the properties have no JsonProperty
 * attribute, so they serialise under their C# names.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class ShelfApiResult
    {
        public AgencyShelfForChannelResult AgencyShelf { get; set; }
        public ShelfInfoResult Shelf { get; set; }
    }
}
