namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    /// <summary>
    /// Why a sales staff login failed.
    /// </summary>
    public enum ELoginErrorType
    {
    }
}
