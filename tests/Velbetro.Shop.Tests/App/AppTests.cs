/*
 * Tests the login and category view models through the text screen, each class in the App
 * collection so they share the AppServer fixture and run one at a time. The login tests sign in or
 * type on the login page, then check App.Instance.LoginStatus, the user saved by PropertyHelper,
 * the shown page and any dialog text. The category test opens the Categories tab and pumps the UI
 * loop until its lists have loaded.
 */
using System.Linq;
using Velbetro.Shop.MobileApp;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    [Collection(AppCollection.Name)]
    public class LoginViewModelTests
    {
        private readonly AppServer _server;

        public LoginViewModelTests(AppServer server)
        {
            _server = server;
        }

        [Fact]
        public void PasswordLogin_SavesTheUserAndClosesTheLoginPage()
        {
            var screen = AppSession.Start(_server).SignIn();

            Assert.Equal(LoginStatus.SignedIn, App.Instance.LoginStatus);
            // The user is read back from the app's properties, which AppSession.Start deletes
            // before each test, so it comes from this sign-in.
            Assert.Equal("toko01", PropertyHelper.GetAppUserInfo().Username);
            Assert.IsType<HomePage>(AppSession.ShownPage);
            // The agency assignment button appears on the home page once the user is signed in.
            Assert.Contains("[button] Agency assignment", screen.Render());
        }

        [Fact]
        public void Typing_ValidatesTheTextTyped()
        {
            var screen = AppSession.Start(_server);
            screen.Do("tap", "[button] Log in");

            // Typing a name leaves no validation message; Do without text sends an empty entry,
            // which brings the UserName_NotNull message up.
            Assert.DoesNotContain(MobileResources.UserName_NotNull, screen.Do("type", "User name", "toko01"));
            Assert.Contains(MobileResources.UserName_NotNull, screen.Do("type", "User name"));
        }

        [Fact]
        public void PasswordLogin_WrongPassword_ShowsTheServersMessage()
        {
            AppSession.Start(_server).SignIn("salah");

            // The null-conditional call means a missing dialog fails the equality check instead of
            // throwing.
            Assert.Equal("Wrong user name or password.", DialogHost.Current?.Message);
            Assert.IsType<LoginPage>(AppSession.ShownPage);
            Assert.NotEqual(LoginStatus.SignedIn, App.Instance.LoginStatus);
        }
    }

    [Collection(AppCollection.Name)]
    public class CategoryViewModelTests
    {
        private readonly AppServer _server;

        public CategoryViewModelTests(AppServer server)
        {
            _server = server;
        }

        [Fact]
        public void ShowingTheTab_ListsThePrimaryAndTheFirstsSecondaryCategories()
        {
            AppSession.Start(_server).Do("tap", "[tab] Categories");
            var categories = AppSession.ViewModelOfTab<CategoryViewModel>(1);

            // Categories load asynchronously; RunUntil pumps the UI loop until
            // HasSecondaryCategory turns true or ten seconds pass.
            Assert.True(UiLoop.RunUntil(() => categories.HasSecondaryCategory, AppSession.Timeout));
            Assert.Equal(new[] { "Minuman", "Makanan Ringan" }, categories.PrimaryCollection.Select(c => c.Name));
            // The secondary list belongs to the first primary category, Minuman.
            Assert.Equal(new[] { "Kopi & Teh", "Air Mineral" }, categories.SecondaryCollection.Select(c => c.Name));
        }
    }
}
