/*
 * Exposes MenuTemplate unchanged, so it serializes with exactly the base class's JSON keys.
 */
using Velbetro.Shop.WX.ExchangeData.Models.Templates;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    public class MenuResult : MenuTemplate
    {
    }
}
