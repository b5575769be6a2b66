namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    /// <summary>
    /// Type of a custom menu button.
    /// </summary>
    public enum EWxMenuBtnType
    {
    }
}
