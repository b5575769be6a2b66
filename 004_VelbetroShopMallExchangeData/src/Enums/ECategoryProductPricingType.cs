namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Kind of conflict between category product pricings.
    /// </summary>
    public enum ECategoryProductPricingType
    {
    }
}
