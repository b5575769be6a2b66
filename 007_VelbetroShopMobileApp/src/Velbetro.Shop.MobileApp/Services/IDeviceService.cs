namespace Velbetro.Shop.MobileApp.Services
{
    /// <summary>
    /// The phone's identity.
    /// </summary>
    public interface IDeviceService
    {
        string GetDeviceId();
    }
}
