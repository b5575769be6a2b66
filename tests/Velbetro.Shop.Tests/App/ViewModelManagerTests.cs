/*
 * Checks that auto-wiring sets a page's BindingContext to a new view model found from the page
 * type's name. The test starts AppSession with the shared AppServer from the collection fixture
 * before it creates any page.
 */
using ValleLia.Mobile.Forms.ViewModels;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    [Collection(AppCollection.Name)]
    public class ViewModelManagerTests
    {
        private readonly AppServer _server;

        public ViewModelManagerTests(AppServer server)
        {
            _server = server;
        }

        [Fact]
        public void AutoWire_GivesViewsXxxPageANewViewModelsXxxViewModel()
        {
            AppSession.Start(_server);
            var plain = new ContentPage();
            ViewModelManager.SetAutoWireViewModel(plain, true);

            Assert.IsType<LoginViewModel>(new LoginPage().BindingContext);
            Assert.IsType<AgencyAssignmentViewModel>(new AgencyAssignmentPage().BindingContext);
            // ContentPage has no matching view model, so wiring it leaves its BindingContext null.
            Assert.Null(plain.BindingContext);
        }
    }
}
