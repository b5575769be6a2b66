using System.Threading.Tasks;

namespace Velbetro.Shop.MobileApp.Services
{
    /// <summary>
    /// The phone's push-notification token.
    /// </summary>
    public interface ITokenNotification
    {
        Task<string> GetToken();
    }
}
