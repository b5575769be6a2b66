/*
 * Holds the API server address and the identity cookie name for one culture in
 * GlobalizationSettings; both are read-only once constructed.
 */
namespace Velbetro.Shop.MobileApp.Seedwork
{
    public class ClientApiProfile
    {
        public ClientApiProfile(string serverUrl, string identityCookieName)
        {
            ServerUrl = serverUrl;
            IdentityCookieName = identityCookieName;
        }

        public string ServerUrl { get; }
        public string IdentityCookieName { get; }
    }
}
