/*
 * Drives the order screens of the signed-in app: the order list with its status counts and paging,
 * the actions on an order's detail, the review page and tracking. OpenOrders enters through
 * App.GotoOrderPageCommand with a filter name and waits until the list shows its footer and at
 * least one order. OpenFirstOrder finds the first order's line on the rendered text screen and
 * taps it by the first number on that line. Tests that confirm, cancel or review an order work on
 * the collection's shared server and take the first order of a status list. One theory sets a
 * hand-made trade on a detail view model to check which actions each combination of statuses
 * offers.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    [Collection(AppCollection.Name)]
    public class TradeTests
    {
        private readonly AppServer _server;

        public TradeTests(AppServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Opens my orders on the tab of the filter, as the Android head does; gives the list once loaded.
        /// </summary>
        private TradeListViewModel OpenOrders(TextScreen screen, string filter)
        {
            // The command's task is discarded, and the list view model is read right after Run, so
            // the page must be pushed within that call.
            UiLoop.Run(() => { _ = App.Instance.GotoOrderPageCommand(filter); });
            var list = AppSession.ShownViewModel<TradeListViewModel>();
            // The footer together with at least one order marks the first page as loaded.
            Assert.True(UiLoop.RunUntil(() => list.ShowFooter && list.TradeCollection.Count > 0, AppSession.Timeout));
            screen.Execute("show");
            return list;
        }

        /// <summary>
        /// Opens the details of the list's first order; gives them once loaded.
        /// </summary>
        private static TradeDetailViewModel OpenFirstOrder(TextScreen screen, TradeListViewModel list)
        {
            // The rendered screen is split into lines. The wanted line is tappable and holds the
            // first order's id padded to eight digits, so 5004 shows as 00005004. The first number
            // on that line is passed to "tap".
            var line = screen.Render().Split('\n').First(l => l.Contains("[tap]") && l.Contains($"{list.TradeCollection[0].Trade.Id:D8}"));
            screen.Execute($"tap {Regex.Match(line, @"\d+").Value}");
            var detail = AppSession.ShownViewModel<TradeDetailViewModel>();
            // The detail loads after it opens, so the wait is for both the trade and IsBusy
            // clearing.
            Assert.True(UiLoop.RunUntil(() => detail.Trade != null && !detail.IsBusy, AppSession.Timeout));
            screen.Execute("show");
            return detail;
        }

        [Fact]
        public void OrderList_FromTheCentre_ShowsTheCountsByStatus_AndLoadsMore()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", "[tap] My orders");
            var list = AppSession.ShownViewModel<TradeListViewModel>();
            // The first page holds ten orders.
            Assert.True(UiLoop.RunUntil(() => list.ShowFooter && list.TradeCollection.Count == 10, AppSession.Timeout));
            var firstPage = list.TradeCollection.Select(t => t.Trade.Id).ToList();

            screen.Do("tap", "[button] Load more");
            Assert.True(UiLoop.RunUntil(() => list.TradeCollection.Count > 10, AppSession.Timeout));
            // Load more appends: the first ten ids stay in place and in order.
            Assert.Equal(firstPage, list.TradeCollection.Take(10).Select(t => t.Trade.Id));
            // The tab is tapped by the start of its label, because the label ends with the count.
            screen.Do("tap", " To pay (");

            Assert.Contains($" To pay ({list.WaitPayCount})", screen.Render());
            // All unpaid orders fit on one page: the count equals the list, every order has status
            // 1 and there is no next page.
            Assert.Equal(list.WaitPayCount, list.TradeCollection.Count);
            Assert.All(list.TradeCollection, t => Assert.Equal(1, t.Trade.TradeStatus));
            Assert.False(list.HasNext);
        }

        [Fact]
        public void GotoOrderPageCommand_OpensTheTabOfTheFilter()
        {
            var screen = AppSession.Start(_server).SignIn();

            var list = OpenOrders(screen, "Delivered");

            Assert.IsType<TradeListPage>(AppSession.ShownPage);
            Assert.Equal("Delivered", list.FilterType);
            // Delivered lists only orders of status 3.
            Assert.All(list.TradeCollection, t => Assert.Equal(3, t.Trade.TradeStatus));
        }

        [Fact]
        public void ConfirmReceipt_MovesTheOrderToDelivered_AndTheCountsFollow()
        {
            var screen = AppSession.Start(_server).SignIn();
            var list = OpenOrders(screen, "WaitForDeliver");
            // The counts are taken before the receipt is confirmed, to compare with the counts
            // afterwards.
            var (waitDelivery, waitCheck) = (list.WaitDeliveryCount, list.WaitCheckCount);
            var detail = OpenFirstOrder(screen, list);

            screen.Do("tap", "[button] Confirm receipt");
            // Confirming receipt moves the order to status 3.
            Assert.True(UiLoop.RunUntil(() => detail.Trade.Trade.TradeStatus == 3, AppSession.Timeout));
            screen.Execute("back");

            // The list under the detail updates its counts on return: one fewer awaiting delivery,
            // one more awaiting check.
            Assert.True(UiLoop.RunUntil(() => list.WaitDeliveryCount == waitDelivery - 1 && list.WaitCheckCount == waitCheck + 1, AppSession.Timeout));
        }

        [Fact]
        public void CloseTrade_ClosesAnUnpaidOrder()
        {
            var screen = AppSession.Start(_server).SignIn();
            var detail = OpenFirstOrder(screen, OpenOrders(screen, "WaitPay"));

            screen.Do("tap", "[button] Cancel order");

            // Cancelling sets status -1; the detail then shows the closed status and no buttons at
            // all.
            Assert.True(UiLoop.RunUntil(() => detail.Trade.Trade.TradeStatus == -1, AppSession.Timeout));
            Assert.Contains(MobileResources.TradeStatusClosed, screen.Execute("show"));
            Assert.DoesNotContain("[button]", screen.Render());
        }

        [Fact]
        public void Evaluate_WithStarsTextAndPhoto_IsSubmitted()
        {
            var screen = AppSession.Start(_server).SignIn();
            var list = OpenOrders(screen, "TradeSuccess");
            // EvaluationStatus 1 marks an order that can still be reviewed, as the theory below
            // also shows.
            var tradeId = list.TradeCollection.First(t => t.Trade.EvaluationStatus == 1).Trade.Id;
            screen.Do("tap", "[button] Review");
            var evaluation = AppSession.ShownViewModel<TradeEvaluationViewModel>();
            Assert.True(UiLoop.RunUntil(() => evaluation.Trade != null, AppSession.Timeout));

            // The rating is given through its command with the text "4".
            UiLoop.Run(() => evaluation.RatingCommand.Execute("4"));
            screen.Do("type", "Write your review", "Barang sampai dengan baik");
            screen.Do("tap", "[tap] +");
            // Choosing the photo option adds exactly one image.
            screen.Do("tap", MobileResources.SelectPhtoto);
            Assert.Single(evaluation.Images);
            screen.Do("tap", "[button] Submit review");

            // The success dialog is current right after the submit, before it is dismissed.
            Assert.Equal(MobileResources.TradeEvaluationPage_SubmitSuccess, DialogHost.Current?.Message);
            screen.Do("tap", "OK");
            // Back in the list, the reviewed order shows EvaluationStatus 2.
            Assert.True(UiLoop.RunUntil(() => list.TradeCollection.Any(t => t.Trade.Id == tradeId && t.Trade.EvaluationStatus == 2), AppSession.Timeout));
        }

        [Fact]
        public void Evaluate_WithoutStarsOrText_ShowsItsMessage()
        {
            var screen = AppSession.Start(_server).SignIn();
            OpenOrders(screen, "TradeSuccess");
            screen.Do("tap", "[button] Review");
            Assert.True(UiLoop.RunUntil(() => AppSession.ShownViewModel<TradeEvaluationViewModel>().Trade != null, AppSession.Timeout));

            // With neither stars nor text, submitting shows the empty-content alert.
            screen.Do("tap", "[button] Submit review");

            Assert.Equal(MobileResources.TradeEvaluationPage_ContentEmptyAlertMessage, DialogHost.Current?.Message);
        }

        [Fact]
        public void Track_ShowsTheMarkersOfTheVehicleAndTheReceiver()
        {
            var screen = AppSession.Start(_server).SignIn();
            OpenFirstOrder(screen, OpenOrders(screen, "Delivered"));

            screen.Do("tap", "[button] Track");

            // The track page's map control is named "map". It holds two pins, one for the vehicle
            // and one for the receiver, each rendered as a name with its coordinates.
            var map = ((GMapView)AppSession.ShownPage.FindByName("map")).Map;
            Assert.Equal(2, map.Pins.Count);
            Assert.Contains("Agus Salim (-6.26070, 106.81370); Toko Sinar Jaya (-6.26070, 106.81370)", screen.Render());
        }

        /// <summary>
        /// Each row gives TradeStatus, TradeSellType and EvaluationStatus, then the names of the
        /// offered actions joined in a fixed order. Status 1 with sell type 0 offers Close and
        /// RePay, and sell type 1 drops RePay. Evaluation status 2 and status -1 offer nothing.
        /// </summary>
        [Theory]
        [InlineData(1, 0, 0, "Close RePay")]
        [InlineData(1, 1, 0, "Close")]
        [InlineData(2, 0, 0, "ConfirmReceive Track")]
        [InlineData(3, 0, 0, "Track Complete")]
        [InlineData(0, 0, 1, "Evaluate")]
        [InlineData(0, 0, 2, "")]
        [InlineData(-1, 0, 0, "")]
        public void TradeDetail_OffersTheActionsOfItsStatus(int status, int sellType, int evaluationStatus, string actions)
        {
            AppSession.Start(_server);
            // The view model is built directly, with no page; setting Trade alone is what the Can
            // flags are read from.
            var detail = new TradeDetailViewModel();

            // The nested initializer sets fields of the Trade object that TradeAndOrders already
            // holds.
            detail.Trade = new TradeAndOrders { Trade = { TradeStatus = status, TradeSellType = sellType, EvaluationStatus = evaluationStatus } };

            // The array's order fixes the order of the names in the expected string.
            var offered = new[] { ("Close", detail.CanClose), ("RePay", detail.CanRePay), ("ConfirmReceive", detail.CanConfirmReceive),
                ("Track", detail.CanTrack), ("Complete", detail.CanComplete), ("Evaluate", detail.CanEvaluate) };
            Assert.Equal(actions, string.Join(" ", offered.Where(a => a.Item2).Select(a => a.Item1)));
        }

        [Fact]
        public void Action_TheStatusDoesNotAllow_ShowsTheServersError()
        {
            var screen = AppSession.Start(_server).SignIn();
            // Order 5010's detail page is pushed directly. Its server status does not allow
            // confirming receipt.
            UiLoop.Run(() => { _ = NavigationHandler.PushAsync(new TradeDetailPage(5010)); });
            var detail = AppSession.ShownViewModel<TradeDetailViewModel>();
            Assert.True(UiLoop.RunUntil(() => detail.Trade != null && !detail.IsBusy, AppSession.Timeout));

            UiLoop.Run(() => detail.ConfirmReceiveCommand.Execute(null));
            screen.Execute("show");

            // The server's refusal is shown as its code and message joined by a colon, and the
            // order's status is -1 afterwards.
            Assert.Equal("400:The order status has changed.", DialogHost.Current?.Message);
            Assert.Equal(-1, detail.Trade.Trade.TradeStatus);
        }
    }
}
