/*
 * Checks logging out from the Me tab. After it the status is SignedOut, no user is saved, the
 * first tab is current again and the screen offers Log in.
 */
using Velbetro.Shop.MobileApp;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Seedwork;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    [Collection(AppCollection.Name)]
    public class CenterViewModelTests
    {
        private readonly AppServer _server;

        public CenterViewModelTests(AppServer server)
        {
            _server = server;
        }

        [Fact]
        public void Logout_ForgetsTheUserAndShowsHome()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", "[button] Log out");

            Assert.Equal(LoginStatus.SignedOut, App.Instance.LoginStatus);
            Assert.Null(PropertyHelper.GetAppUserInfo());
            // The first tab must be current again, not just the Me tab showing signed-out content.
            Assert.Same(App.Root.Children[0], App.Root.CurrentPage);
            Assert.Contains("[button] Log in", screen.Render());
        }
    }
}
