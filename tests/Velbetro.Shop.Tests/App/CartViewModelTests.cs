/*
 * Checks that the cart tab's total follows one line as it is checked, its quantity raised and the
 * line deleted. The line's view model is driven on the UI loop the way its controls would drive
 * it, and the screen is shown after each step.
 */
using System.Linq;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    [Collection(AppCollection.Name)]
    public class CartViewModelTests
    {
        private readonly AppServer _server;

        public CartViewModelTests(AppServer server)
        {
            _server = server;
        }

        [Fact]
        public void Cart_CheckChangeQuantityAndRemove_TotalsFollow()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[tab] Cart");
            var cart = AppSession.ViewModelOfTab<CartViewModel>(2);
            // Single fails unless SKU 1011 sits on exactly one line across all groups.
            var kopi = cart.CartGroups.SelectMany(group => group).Single(line => line.SkuId == 1011);
            // The seeded cart holds four lines in all.
            Assert.Equal(4, cart.CartGroups.Sum(group => group.Count));

            // As the line's check box and its quantity stepper do: 5 then 6 x 14.500, less 10% from 5.
            UiLoop.Run(() => { kopi.IsChecked = true; kopi.CheckedCommand.Execute(null); });
            screen.Execute("show");
            // 5 × 14.500 = 72.500, and 10% off leaves 65.250.
            Assert.Equal("Rp65.250", cart.TotalPrice);
            UiLoop.Run(() => { kopi.Quantity = 6; kopi.QuantityChangeCommand.Execute(null); });
            screen.Execute("show");
            // 6 × 14.500 = 87.000, and 10% off leaves 78.300.
            Assert.Equal("Rp78.300", cart.TotalPrice);
            // Delete removes the checked line, which leaves three lines, none checked, so the
            // total falls to Rp0.
            screen.Do("tap", "[button] Delete");

            Assert.Equal(3, cart.CartGroups.Sum(group => group.Count));
            Assert.DoesNotContain(cart.CartGroups.SelectMany(group => group), line => line.SkuId == 1011);
            Assert.Equal("Rp0", cart.TotalPrice);
        }
    }
}
