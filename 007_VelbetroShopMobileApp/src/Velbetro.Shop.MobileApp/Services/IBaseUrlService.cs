namespace Velbetro.Shop.MobileApp.Services
{
    /// <summary>
    /// The platform's base address of the app's local web content (the home page's HTML).
    /// </summary>
    public interface IBaseUrlService
    {
        string Get();
    }
}
