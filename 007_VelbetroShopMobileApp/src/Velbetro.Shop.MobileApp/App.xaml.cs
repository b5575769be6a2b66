using System.Threading.Tasks;
using ValleLia.Xamarin.Controls;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;

namespace Velbetro.Shop.MobileApp
{
    /// <summary>
    /// What the app's pages and its Android head ask of the app.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Gets the running app.
        /// </summary>
        public static App Instance => (App)Current;

        /// <summary>
        /// Gets or sets the tab host, the main page once the welcome page hands over.
        /// </summary>
        public static MultiNavigationPages Root { get; set; }

        public LoginStatus LoginStatus { get; set; }

        /// <summary>
        /// Starts the app again from its welcome page.
        /// </summary>
        public void Restart()
        {
            MainPage = new WelcomePage();
        }

        /// <summary>
        /// Reads the saved login and sets <see cref="LoginStatus"/> from it; true when a user is signed in.
        /// </summary>
        public Task<bool> CheckLoginStatusCustomize()
        {
            LoginStatus = PropertyHelper.GetAppUserInfo() != null ? LoginStatus.SignedIn : LoginStatus.NotSignedIn;
            return Task.FromResult(LoginStatus == LoginStatus.SignedIn);
        }

        /// <summary>
        /// Opens my orders on the tab of the filter: "WaitForDeliver", "Delivered", "TradeSuccess" or "All".
        /// </summary>
        public async Task GotoOrderPageCommand(string filter)
        {
            await NavigationHandler.PushAsync(new TradeListPage(filter));
        }

        /// <summary>
        /// Opens the history of the push messages the customer was sent.
        /// </summary>
        public async Task GotoNotificationPageCommand()
        {
            await NavigationHandler.PushAsync(new NotificationListPage());
        }

        /// <summary>
        /// Opens the login page.
        /// </summary>
        public async Task HandleLoginPage()
        {
            await NavigationHandler.PushAsync(new LoginPage());
        }
    }
}
