/*
 * Exposes ShopCollectTemplate as a result type with no added members.
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    public class ShopCollectResult : ShopCollectTemplate
    {
    }
}
