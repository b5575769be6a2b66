/*
 * Shelf display kinds, numbered from 1, so the default value 0 names no kind.
 */
namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    public enum EShopShelfType
    { //按排面制
        Shelf=1,
        /// <summary>
        /// Takes 2 implicitly, and Other takes 3.
        /// </summary>
        PileHead,
        Other
    }
}
