/*
 * Checks that each showing of the Cart or Me tab loads that tab's view model exactly once.
 * CountLoads subscribes to PropertyChanged and counts raises for one property name. The counter
 * sits in a one-element array that the handler and the test share. The subscription is made before
 * the tab is tapped, so the first load is counted.
 */
using System.ComponentModel;
using System.Threading;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    [Collection(AppCollection.Name)]
    public class TabPageTests
    {
        private readonly AppServer _server;

        public TabPageTests(AppServer server)
        {
            _server = server;
        }

        private static int[] CountLoads(INotifyPropertyChanged viewModel, string property)
        {
            // An array, not a local int, so the caller keeps reading the same counter the handler
            // increments after the method returns.
            var loads = new int[1];
            viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == property)
                {
                    // Interlocked lets concurrent raises each be counted.
                    Interlocked.Increment(ref loads[0]);
                }
            };
            return loads;
        }

        // CartPage shows on TabPage's own OnAppearing, CenterPage from its OnAppearing override.
        [Theory]
        [InlineData("Cart", 2, nameof(CartViewModel.CartGroups))]
        [InlineData("Me", 3, nameof(CenterViewModel.Center))]
        public void EachShowingOfTheTab_LoadsOnce(string tab, int index, string loadedProperty)
        {
            var screen = AppSession.Start(_server).SignIn();
            var loads = CountLoads(AppSession.ViewModelOfTab<INotifyPropertyChanged>(index), loadedProperty);

            screen.Do("tap", "[tab] " + tab);
            // The result of the wait is not asserted. The exact count after rendering catches both
            // a missing load and an extra one.
            UiLoop.RunUntil(() => loads[0] > 0, AppSession.Timeout);
            screen.Execute("show");
            Assert.Equal(1, loads[0]);
            // Going to Mall and back must add exactly one more load.
            screen.Do("tap", "[tab] Mall");
            screen.Do("tap", "[tab] " + tab);
            UiLoop.RunUntil(() => loads[0] > 1, AppSession.Timeout);
            screen.Execute("show");
            Assert.Equal(2, loads[0]);
        }
    }
}
