/*
 * Drives the app through its Android head: each test starts a fresh session against the shared
 * AppServer, then checks the activities, pages, view models or popup stack that result. The tests
 * belong to the App collection, so they run one at a time and share Application.Current, the UI
 * loop and the app's single client. Push tests go through PushAndOpen, which sends a RemoteMessage
 * and then taps its notification on the text screen. The SMS test feeds two messages to the
 * reset-password page, and the back-key test walks from the Me tab into the orders search popup.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Internals;
using Firebase.Messaging;
using Firebase.Messaging.Internals;
using Rg.Plugins.Popup.Services;
using Velbetro.Shop.MobileApp;
using Velbetro.Shop.MobileApp.Droid;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    /// <summary>
    /// Membership in the App collection gives every test the one AppServer fixture and keeps it
    /// from running alongside the other app tests.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class AndroidHeadTests
    {
        private readonly AppServer _server;

        public AndroidHeadTests(AppServer server)
        {
            _server = server;
        }

        /// <summary>
        /// A push message from the shop's back end, with its notification; opening that notification brings the app to it.
        /// </summary>
        private static void PushAndOpen(TextScreen screen, Dictionary<string, string> data)
        {
            // Send must report true first; otherwise the notification line is never rendered, and
            // Do's First call in the next step throws.
            Assert.True(CloudMessaging.Send(new RemoteMessage(data, "ORDER DELIVERY", "Pesanan 00005004 dalam perjalanan.")));
            // Only this tap makes the head act on the data sent, so the tests check the shown page
            // after it.
            screen.Do("tap", "[notification] ORDER DELIVERY");
        }

        [Fact]
        public void Launch_SplashStartsMainActivity_WhichShowsTheTabHost_WithTheHomeShelf()
        {
            AppSession.Start(_server);

            // The splash activity started by AppSession.Start must leave exactly one activity,
            // MainActivity.
            Assert.IsType<MainActivity>(Assert.Single(Phone.Activities));
            Assert.Same(App.Root, Application.Current.MainPage);
            // This tab order is what ViewModelOfTab indexes rely on in every app test: 0 home, 1
            // categories, 2 cart, 3 Me.
            Assert.Equal(new[] { typeof(HomePage), typeof(CategoryPage), typeof(CartPage), typeof(CenterPage) },
                App.Root.Children.Select(tab => tab.RootPage.GetType()));
            // The link to shelf group 10 in the home view model's Html shows the home shelf was
            // fetched from the server.
            Assert.Contains("/Shelf/ShowGroupProduct?groupId=10", AppSession.ViewModelOfTab<HomeViewModel>(0).Html);
        }

        /// <summary>
        /// Each row pairs a StatusTrade value with the filter the order list opens on; Closed has
        /// no filter of its own and lands on All.
        /// </summary>
        [Theory]
        [InlineData("Unshipped", "WaitForDeliver")]
        [InlineData("Shipped", "Delivered")]
        [InlineData("Completed", "TradeSuccess")]
        [InlineData("Closed", "All")]
        public void PushMessage_Opened_ShowsTheOrdersOfItsStatus(string status, string filter)
        {
            var screen = AppSession.Start(_server).SignIn();

            PushAndOpen(screen, new Dictionary<string, string> { ["StatusTrade"] = status });

            var list = AppSession.ShownViewModel<TradeListViewModel>();
            Assert.IsType<TradeListPage>(AppSession.ShownPage);
            Assert.Equal(filter, list.FilterType);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PushMessageWithoutData_Opened_RestartsOnTheNotificationsWhenSignedIn_ElseOnTheLogin(bool signedIn)
        {
            var screen = AppSession.Start(_server);
            if (signedIn)
                screen.SignIn();
            // The root is kept so the test can show that opening the notification built a new one.
            var root = App.Root;

            // With no StatusTrade key there is no order list to open, so the app restarts, and
            // only the sign-in state decides the page.
            PushAndOpen(screen, new Dictionary<string, string>());

            Assert.NotSame(root, App.Root);
            Assert.IsType(signedIn ? typeof(NotificationListPage) : typeof(LoginPage), AppSession.ShownPage);
        }

        [Fact]
        public void ResetPassword_AnSmsWithTheCode_FillsTheCodeField_OnlyOnce()
        {
            var screen = AppSession.Start(_server);
            var sms = screen.RequestResetCode(_server, "toko01", "081298765432");

            // This SMS holds the code the server sent; the "show" that follows lets the app take
            // it in.
            Phone.ReceiveSms("VELBETRO", sms.Text);
            screen.Execute("show");
            // A second SMS with another code arrives after the field is filled; the test expects
            // the field to keep the first code.
            Phone.ReceiveSms("VELBETRO", "Velbetro Shop: your verification code is 000000.");
            screen.Execute("show");

            Assert.Equal(sms.Code, AppSession.ShownViewModel<ResetPasswordViewModel>().VerCode.Value);
        }

        [Fact]
        public void BackKey_WithAPopupOpen_ClosesIt_AndGoesBackToTheTabsRoot_ThenAtTheRootLeavesTheApp()
        {
            var screen = AppSession.Start(_server).SignIn();
            // Me tab, then My orders, then the search toolbar item, which must leave exactly one
            // popup open.
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", "[tap] My orders");
            screen.Do("tap", "[toolbar] Search");
            Assert.Single(PopupNavigation.Instance.PopupStack);

            // A single back press, made while the popup is still open.
            var shown = screen.Execute("back");

            Assert.DoesNotContain("error", shown);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            // One press both closes the popup and returns to CenterPage, the Me tab's root, not
            // just to the orders list.
            Assert.IsType<CenterPage>(AppSession.ShownPage);
            Assert.True(Phone.IsForeground);
            // A second back press at the root sends the app to the background.
            screen.Execute("back");
            Assert.False(Phone.IsForeground);
        }
    }
}
