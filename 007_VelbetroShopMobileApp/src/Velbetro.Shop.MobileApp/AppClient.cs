using System;
using System.Net;
using ValleLia.Mobile.Client;
using Velbetro.Shop.MobileApp.Seedwork;

namespace Velbetro.Shop.MobileApp
{
    /// <summary>
    /// The app's client of the shop's API: the server address and session cookie of the culture's
    /// <see cref="ClientApiProfile"/>; its failures are the app's exceptions.
    /// </summary>
    public class AppClient : MobileClient
    {
        public AppClient() : base(GlobalizationSettings.GetClientApiProfile().ServerUrl, GlobalizationSettings.GetClientApiProfile().IdentityCookieName)
        {
        }

        protected override Exception CreateStatusException(HttpStatusCode statusCode)
        {
            return new AppClientException(statusCode);
        }

        protected override Exception CreateNotResponseException(Exception innerException)
        {
            return new AppClientNotResponseException(innerException);
        }
    }
}
