/*
 * Registers an Android ITokenNotification implementation with the Xamarin.Forms dependency
 * service, so shared code can request the current Firebase instance ID token.
 */
using System.Threading.Tasks;
using System;
using Firebase.Iid;
using Android.Util;
using Environment = System.Environment;
using Velbetro.Shop.MobileApp.Services;
using Velbetro.Shop.MobileApp.Droid.FirebaseCloudMessage;

[assembly: Xamarin.Forms.Dependency(typeof(GetTokenNotification))]
namespace Velbetro.Shop.MobileApp.Droid.FirebaseCloudMessage
{
    public class GetTokenNotification : ITokenNotification
    {
        [Obsolete]
        public async Task<string> GetToken()
        {
            Log.Debug("TokenFCM", "Refreshed token requested");
            // Task.FromResult wraps a value already read synchronously, so this await completes at
            // once without waiting on Firebase.
            var tokenFCM = await Task.FromResult(FirebaseInstanceId.Instance.Token);

            return tokenFCM;
        }
    }
}
