using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Internals;
using ShopServer;
using ValleLia.Api.Client;
using ValleLia.Mobile.Forms;
using Velbetro.Shop.MobileApp;
using Velbetro.Shop.MobileApp.Droid;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.Tests.Requests;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    /// <summary>
    /// The app tests share the app's global state (Application.Current, the UI loop, dialogs, and the app's one
    /// AppClient, which takes the server address on first use): they run one at a time against one server stand-in.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public sealed class AppCollection : ICollectionFixture<AppServer>
    {
        /// <summary>
        /// Must match the name in each test class's Collection attribute, or that class gets no
        /// AppServer and may run in parallel.
        /// </summary>
        public const string Name = "App";
    }

    public sealed class AppServer : IAsyncLifetime
    {
        /// <summary>
        /// Null until xUnit calls InitializeAsync.
        /// </summary>
        public ShopServerFixture Server { get; private set; }

        /// <summary>
        /// The Guid keeps separate runs from sharing or deleting each other's files.
        /// </summary>
        public string PropertiesFile { get; } = Path.Combine(Path.GetTempPath(), $"velbetro-app-{Guid.NewGuid():N}.json");

        // The image the phone's camera or gallery gives when a photo is picked.
        public string PhotoFile { get; } = Path.Combine(Path.GetTempPath(), $"velbetro-photo-{Guid.NewGuid():N}.jpg");

        public async Task InitializeAsync()
        {
            Server = await ShopServerFixture.StartAsync();
            // Must be set before the app's client is first used, since it takes the server address
            // then.
            GlobalizationSettings.ClientApiSettings[GlobalizationSettings.CultureCode] = new ClientApiProfile(Server.Url, ShopServerApp.IdentityCookieName);
            Environment.SetEnvironmentVariable("XF_PROPERTIES_FILE", PropertiesFile);
            // The file must exist before any test picks a photo; its content is never read back
            // here.
            File.WriteAllBytes(PhotoFile, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 });
            Environment.SetEnvironmentVariable("VELBETRO_PHOTO", PhotoFile);
        }

        public async Task DisposeAsync()
        {
            File.Delete(PropertiesFile);
            File.Delete(PhotoFile);
            // A push in the last test may have left this file.
            File.Delete(AppSession.NotifyDataFile);
            // The server goes last, once nothing of the app's state on disk remains.
            await Server.DisposeAsync();
        }
    }

    /// <summary>
    /// Starts the app as the console host does, through its Android head (nobody signed in, no push data kept), and
    /// drives it through the text screen.
    /// </summary>
    internal static class AppSession
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        // Where the Android head keeps the data of the last push message (until the next one; opening it leaves it).
        public static string NotifyDataFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "NotifyData.txt");

        public static TextScreen Start(AppServer server)
        {
            // Clears the UI loop, dialogs and overlays an earlier test may have left open.
            UiLoop.Reset();
            DialogHost.Reset();
            OverlayStack.Clear();
            // With no properties file the app starts with nobody signed in; File.Delete does
            // nothing when the file is missing.
            File.Delete(server.PropertiesFile);
            // As on a fresh install: the app's one client keeps no session of an earlier test.
            Send(new LogoutRequest());
            // Set before launch so that the app formats text and amounts, such as "Rp65.250", in
            // the configured culture.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = GlobalizationSettings.GetCulture();
            Phone.Reset();
            Phone.Launch(typeof(SplashActivity).Assembly);
            // Removed only after the launch, so that the test always starts with no push data
            // kept.
            File.Delete(NotifyDataFile);
            var screen = new TextScreen();
            // A first render, so that Do has lines to search.
            screen.Execute("show");
            return screen;
        }

        /// <summary>
        /// Sends the request with the app's one client (and so in its session).
        /// </summary>
        public static void Send<TResponse>(IClientRequest<TResponse> request) where TResponse : ClientResponse =>
            ShopServerFixture.SendAsync(ApplicationManager.Current.GetClient<AppClient>(), request).GetAwaiter().GetResult();

        /// <summary>
        /// Runs the command on the first item whose line on the screen holds <paramref name="item"/>.
        /// </summary>
        public static string Do(this TextScreen screen, string verb, string item, string text = null)
        {
            // First throws when no line holds the item, which fails the test at this step. The
            // item is addressed by the first number on its line.
            var line = screen.Render().Split('\n').First(l => l.Contains(item));
            return screen.Execute($"{verb} {Regex.Match(line, @"\d+").Value} {text}");
        }

        public static TextScreen SignIn(this TextScreen screen, string password = "rahasia1", string userName = "toko01")
        {
            screen.Do("tap", "[button] Log in");
            return screen.LogIn(password, userName);
        }

        /// <summary>
        /// On the login page: types the user name and the password and logs in.
        /// </summary>
        public static TextScreen LogIn(this TextScreen screen, string password, string userName)
        {
            screen.Do("type", "User name", userName);
            screen.Do("type", "Password", password);
            screen.Do("tap", "[button] Log in");
            return screen;
        }

        /// <summary>
        /// From the home page: asks for a reset-password code for the user and the mobile number; gives the SMS the
        /// server sent.
        /// </summary>
        public static SmsMessage RequestResetCode(this TextScreen screen, AppServer server, string userName, string mobile)
        {
            screen.Do("tap", "[button] Log in");
            screen.Do("tap", "[button] Forgot password?");
            screen.Do("type", "[entry] Please enter the user name", userName);
            screen.Do("type", "[entry] Mobile number", mobile);
            screen.Do("tap", "[button] Get code");
            // The UI loop must run for the app's request to reach the server; RunUntil gives false
            // on timeout.
            Assert.True(UiLoop.RunUntil(() => server.Server.Store.SentSms.Any(s => s.Mobile == mobile), Timeout));
            // Last gives the newest SMS, in case that number got others earlier.
            return server.Server.Store.SentSms.Last(s => s.Mobile == mobile);
        }

        public static T ViewModelOfTab<T>(int index) => (T)App.Root.Children[index].RootPage.BindingContext;

        /// <summary>
        /// The selected tab's page that is on top.
        /// </summary>
        public static Page ShownPage => App.Root.CurrentPage.CurrentPage;

        /// <summary>
        /// Throws InvalidCastException when the shown page is bound to something other than T.
        /// </summary>
        public static T ShownViewModel<T>() => (T)ShownPage.BindingContext;
    }
}
