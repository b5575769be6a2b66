namespace Velbetro.Shop.Mobile.ExchangeData.Enums
{
    /// <summary>
    /// Tab of the shop list.
    /// </summary>
    public enum EShopTab
    {
    }
}
