/*
 * Runs as an Android service that receives Firebase instance ID token refresh events and saves the
 * new token as plain text in a file under the SpecialFolder.Personal folder, where it can be read
 * later.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Util;
using Firebase.Iid;

namespace Velbetro.Shop.MobileApp.Droid.FirebaseCloudMessage
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "FirebaseIIDService";
        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Log.Debug(TAG, "Refreshed token received");

            string docFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string tokenNotificationFile = Path.Combine(docFolder, "TokenNotify.txt");
            // WriteAllText creates or overwrites the whole file, so only the most recent token is
            // kept.
            File.WriteAllText(tokenNotificationFile, refreshedToken);
        }
        public string SendRegistrationToServer(string token)
        {          
            return token;
        }
    }
}
