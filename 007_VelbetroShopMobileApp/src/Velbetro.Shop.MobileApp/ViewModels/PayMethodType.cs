namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The ways to pay the pay-method popup offers.
    /// </summary>
    public enum PayMethodType
    {
        Wechat
    }
}
