/*
 * Two progress values, 1 and 2, labeled by CoordinateExtension.Desc.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum ECoordinateComplainProgress
    {
        Undone = 1,

        Done = 2,
    }
}
