/*
 * Fee modes numbered 1 and 2, both labeled by ContendOrderFeeTypeExtionsions.Desc.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum EContendOrderFeeType
    {
        ByProTotPriPerct = 1,
        ManualSetting = 2,
    }
}
