/*
 * Drives the signed-in app through its text screen to file a dealer complaint, then follows the
 * complaint into the list and onto its detail page. The class is in the shared app collection, so
 * xUnit injects the one AppServer fixture, and every test there works against the same server
 * data. Loads and submits finish later than the tap that starts them. Waits therefore poll with
 * UiLoop.RunUntil, bounded by the session timeout, instead of asserting right after the step.
 */
using System.Linq;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.User.ExchangeData.Enums;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    [Collection(AppCollection.Name)]
    public class ComplaintTests
    {
        private readonly AppServer _server;

        public ComplaintTests(AppServer server)
        {
            _server = server;
        }

        [Fact]
        public void Complaint_Created_IsListedAsOpen_WithItsDetails()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", $"[tap] {MobileResources.DealerComplain}");
            var list = AppSession.ShownViewModel<DealerComplainListViewModel>();
            screen.Do("tap", $"[toolbar] {MobileResources.New}");
            var create = AppSession.ShownViewModel<DealerComplainCreateViewModel>();

            // Submitting while the editor is still empty must be refused with the empty-input tip.
            screen.Do("tap", $"[button] {MobileResources.Submit}");
            Assert.Contains(MobileResources.EmptyInvalidTip, screen.Execute("show"));
            screen.Do("type", "[editor]", "Barang pesanan 00005004 belum sampai.");
            screen.Do("tap", $"[button] {MobileResources.Submit}");
            // The success dialog only shows once the submit has come back, so the current dialog's
            // message is polled.
            Assert.True(UiLoop.RunUntil(() => DialogHost.Current?.Message == MobileResources.CommitSuccess, AppSession.Timeout));
            screen.Do("tap", "OK");
            Assert.IsType<DealerComplainListPage>(AppSession.ShownPage);

            // The list view model was taken before the complaint was created, so it must refresh
            // itself on return. Matching on the create view model's content ties a row to this
            // complaint.
            Assert.True(UiLoop.RunUntil(() => list.ComplainCollect.Any(c => c.Content == create.Content.Value), AppSession.Timeout));
            // Every listed complaint is expected to be Undone, not only the new one.
            Assert.All(list.ComplainCollect, c => Assert.Equal(EComplainProgressStatus.Undone, c.CoordinateProgress));
            screen.Execute("show");
            screen.Do("tap", "[row] Barang pesanan 00005004");
            Assert.IsType<DealerComplainDetailPage>(AppSession.ShownPage);
            Assert.Contains(MobileResources.ComplainStatusWaitProcess, screen.Execute("show"));
        }
    }
}
