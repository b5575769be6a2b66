namespace Velbetro.Shop.MobileApp.Services
{
    /// <summary>
    /// Phone calls.
    /// </summary>
    public interface IPhoneService
    {
        void Call(string phoneNumber);
    }
}
