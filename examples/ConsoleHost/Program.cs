// The host's part for the phone app, as Android does it on a phone: points the app at the server, sets the phone's
// culture, launches the app's launcher activity (SplashActivity, which starts MainActivity, which loads the app) and
// shows it on the Xamarin.Forms stand-in's text screen, with the device's events as commands: "push KEY=VALUE..."
// (a push message with that data, delivered to the app's messaging service), "sms TEXT" (a text arrives in the SMS
// inbox); "back" is the back key.
// Usage: dotnet run --project examples/ConsoleHost -- [server address] [--properties file]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.Internals;
using Firebase.Messaging;
using Firebase.Messaging.Internals;
using Velbetro.Shop.MobileApp.Droid;
using Velbetro.Shop.MobileApp.Seedwork;
using Xamarin.Forms.Internals;

namespace ConsoleHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string serverUrl = "http://127.0.0.1:5080";
            string propertiesFile = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--properties" && i + 1 < args.Length)
                {
                    propertiesFile = args[++i];
                }
                else
                {
                    serverUrl = args[i];
                }
            }

            var profile = GlobalizationSettings.GetClientApiProfile();
            GlobalizationSettings.ClientApiSettings[GlobalizationSettings.CultureCode] = new ClientApiProfile(serverUrl, profile.IdentityCookieName);
            var culture = GlobalizationSettings.GetCulture();
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;
            // Application.Properties (the saved login) are kept across runs in the file given (else where the stand-in
            // keeps them: XF_PROPERTIES_FILE, or a file under the local application data folder).
            if (propertiesFile != null)
                Environment.SetEnvironmentVariable("XF_PROPERTIES_FILE", propertiesFile);

            Phone.Launch(typeof(SplashActivity).Assembly);
            TextScreen.Run(Console.In, Console.Out, new Dictionary<string, Action<string>>
            {
                ["push"] = Push,
                ["sms"] = text => Phone.ReceiveSms("VELBETRO", text)
            });
        }

        // A push message from the shop's back end, as Firebase delivers it: its data, and the notification a real push
        // carries (the app's name and what it is about). The service receives it on a worker thread.
        static void Push(string pairs)
        {
            var data = pairs.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
                .ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
            var body = data.Count == 0 ? "You have a new message." : string.Join(", ", data.Select(d => $"{d.Key}: {d.Value}"));
            var message = new RemoteMessage(data, "Velbetro Shop", body);
            Task.Run(() => CloudMessaging.Send(message)).Wait();
        }
    }
}
