// The host's part for the phone app, as the platform does it on a phone: points the app at the server, sets the
// phone's culture, starts the app on the UI loop and shows it on the Xamarin.Forms stand-in's text screen.
// Usage: dotnet run --project examples/ConsoleHost -- [server address] [--properties file]
using System;
using System.Globalization;
using System.IO;
using Velbetro.Shop.MobileApp;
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
            // Application.Properties (the saved login) are kept in this file across runs.
            if (propertiesFile != null || string.IsNullOrEmpty(Environment.GetEnvironmentVariable("XF_PROPERTIES_FILE")))
            {
                var appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
                Environment.SetEnvironmentVariable("XF_PROPERTIES_FILE", propertiesFile ?? Path.Combine(appData, "VelbetroShop", "properties.json"));
            }

            UiLoop.Run(() => new App().SendStart());
            TextScreen.Run(Console.In, Console.Out);
        }
    }
}
