/*
 * Tests the notice list and the push-message list of the signed-in app against the shared
 * AppServer. The notice test checks read flags in the view model. It then reloads from the server,
 * which shows the read marks were stored there and not only in memory. The message test opens the
 * notification page through the App-level command and follows one message to its order's detail.
 */
using System.Linq;
using Velbetro.Shop.MobileApp;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    [Collection(AppCollection.Name)]
    public class MessageTests
    {
        private readonly AppServer _server;

        public MessageTests(AppServer server)
        {
            _server = server;
        }

        [Fact]
        public void Notices_OneOpenedIsRead_ThenAllMarkedRead_AsTheServerKeeps()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", $"[tap] {MobileResources.Notice}");
            var notices = AppSession.ShownViewModel<NoticeListViewModel>();
            // The test expects three notices, two of them unread, when it begins.
            Assert.True(UiLoop.RunUntil(() => notices.Notices.Count == 3, AppSession.Timeout));
            Assert.Equal(2, notices.Notices.Count(n => n.IsNew));

            var opened = notices.Notices.First(n => n.IsNew);
            screen.Execute("show");
            screen.Do("tap", $"[row] {opened.NoticeTitle}");
            Assert.Contains(opened.Content, screen.Execute("show"));
            // Opening a notice marks it read after the page shows, so the flag of the same item
            // object is polled.
            Assert.True(UiLoop.RunUntil(() => !opened.IsNew, AppSession.Timeout));
            screen.Execute("back");
            screen.Do("tap", $"[toolbar] {MobileResources.SetAllNoticeRead}");
            Assert.True(UiLoop.RunUntil(() => notices.Notices.All(n => !n.IsNew), AppSession.Timeout));

            // InitAsync is started on the UI loop and its task discarded. The count poll waits for
            // the reload, and the flags checked next come from the server.
            UiLoop.Run(() => { _ = notices.InitAsync(); });
            Assert.True(UiLoop.RunUntil(() => notices.Notices.Count == 3, AppSession.Timeout));
            Assert.All(notices.Notices, n => Assert.False(n.IsNew));
        }

        [Fact]
        public void GotoNotificationPageCommand_ShowsThePushMessages_TheLatestFirst_AndOneOpensItsOrder()
        {
            var screen = AppSession.Start(_server).SignIn();

            // The command's task is discarded, and the page is checked right after Run returns, so
            // the push has to happen within that call.
            UiLoop.Run(() => { _ = App.Instance.GotoNotificationPageCommand(); });
            Assert.IsType<NotificationListPage>(AppSession.ShownPage);
            var messages = AppSession.ShownViewModel<NotificationListViewModel>();
            // Waiting for IsBusy to clear as well as for the count keeps the field checks from
            // running on a half-finished load.
            Assert.True(UiLoop.RunUntil(() => messages.Notices.Count == 3 && !messages.IsBusy, AppSession.Timeout));
            Assert.Equal(new long[] { 5003, 5004, 5006 }, messages.Notices.Select(n => n.TradeId));
            Assert.Equal(new[] { true, true, false }, messages.Notices.Select(n => n.IsDelivery));
            Assert.All(messages.Notices, n => Assert.Equal("Toko Sinar Jaya", n.Nick));

            screen.Execute("show");
            // The message row is labelled by its order id, and tapping it opens that order's
            // detail.
            screen.Do("tap", "[Order ID: 5004]");
            var order = AppSession.ShownViewModel<TradeDetailViewModel>();
            Assert.True(UiLoop.RunUntil(() => order.Trade != null, AppSession.Timeout));
            Assert.Equal(5004, order.Trade.Trade.Id);
        }
    }
}
