/*
 * Runs checkout end to end through the text screen. PlaceOrder adds a Kopi carton with the app's
 * own client, checks only that line in the cart and confirms it, then returns the cart total and
 * the ConfirmTradeViewModel once it has a TradeId. The tests then pay cash on delivery, pick
 * vouchers through OpenVouchers, choose or add an address in the book OpenedAddressBook waits on,
 * or pay a Xendit invoice that the server's store marks paid. Every wait is UiLoop.RunUntil with
 * AppSession.Timeout, and the screen is shown again before its text is read.
 */
using System.Linq;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Cart;
using Velbetro.Shop.MobileApp.Request.Voucher;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    /// <summary>
    /// Checkout and payment. Each order is of a SKU the test puts in the cart itself (Kopi's carton, which the other
    /// tests' customers do not keep in their carts), so that the seeded carts stay as they are.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class CheckoutTests
    {
        private const long KopiProductId = 101;
        private const long KopiCartonSkuId = 1012;
        /// <summary>
        /// This voucher takes Rp5.000 off and its least amount is met by the order; 701 needs
        /// Rp200.000, which the order does not reach.
        /// </summary>
        private const long KopiVoucherId = 702;
        private const long ShopVoucherId = 701;

        private readonly AppServer _server;

        public CheckoutTests(AppServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Puts a Kopi carton in the cart, checks its line alone and confirms it as an order; gives the cart's total
        /// of the line and the order once loaded.
        /// </summary>
        private static (string CartTotal, ConfirmTradeViewModel Order) PlaceOrder(TextScreen screen)
        {
            var products = new AddProductToCar();
            products.AddProductToCarDetails.Add(new AddProductToCarDetail { ProductId = KopiProductId, SkuId = KopiCartonSkuId, Count = 1 });
            // The carton is added on the server in the app's session, so the cart tab only has it
            // after loading it again.
            AppSession.Send(new AddProductsToCarRequest(products));
            screen.Do("tap", "[tab] Cart");
            var cart = AppSession.ViewModelOfTab<CartViewModel>(2);
            // Showing the tab reloads the cart asynchronously; the wait ends once the carton line
            // is listed.
            Assert.True(UiLoop.RunUntil(() => cart.CartGroups.SelectMany(group => group).Any(l => l.SkuId == KopiCartonSkuId), AppSession.Timeout));
            var line = cart.CartGroups.SelectMany(group => group).Single(l => l.SkuId == KopiCartonSkuId);
            // This sets the check box and runs its command the way a tap would, so the total
            // covers the carton line alone.
            UiLoop.Run(() => { line.IsChecked = true; line.CheckedCommand.Execute(null); });
            screen.Execute("show");
            // Read before confirming, to compare with the order's discounted total.
            var cartTotal = cart.TotalPrice;

            screen.Do("tap", "[button] Confirm order");
            var order = AppSession.ShownViewModel<ConfirmTradeViewModel>();
            // TradeId above zero means the server has created the order; IsBusy false means the
            // order page has finished loading it.
            Assert.True(UiLoop.RunUntil(() => order.TradeId > 0 && !order.IsBusy, AppSession.Timeout));
            screen.Execute("show");
            return (cartTotal, order);
        }

        /// <summary>
        /// Opens the vouchers for the order; gives them once loaded.
        /// </summary>
        private static VoucherChooseViewModel OpenVouchers(TextScreen screen)
        {
            screen.Do("tap", "[tap] Choose a voucher");
            var vouchers = AppSession.ShownViewModel<VoucherChooseViewModel>();
            Assert.True(UiLoop.RunUntil(() => vouchers.VoucherAwardList.Count > 0 && !vouchers.IsBusy, AppSession.Timeout));
            return vouchers;
        }

        /// <summary>
        /// Waits until the address book shown has loaded the address.
        /// </summary>
        private static void OpenedAddressBook(TextScreen screen, string title)
        {
            var book = AppSession.ShownViewModel<AddressCenterViewModel>();
            Assert.True(UiLoop.RunUntil(() => book.ItemsCustomerAddress.ToList().Any(a => a.title == title), AppSession.Timeout));
            screen.Execute("show");
        }

        [Fact]
        public void Checkout_FromTheCart_PlacesACashOnDeliveryOrder()
        {
            var screen = AppSession.Start(_server).SignIn();
            var (cartTotal, order) = PlaceOrder(screen);

            // The order's total after discount, formatted like the cart's, must match what the
            // cart showed.
            Assert.Equal(cartTotal, order.DiscountAfterTotal.ToCurrencyString());
            screen.Do("tap", "[button] Pay");
            var payment = AppSession.ShownViewModel<ProcessPaymentViewModel>();
            // For this customer the payment page settles on cash on delivery once loaded.
            Assert.True(UiLoop.RunUntil(() => payment.IsCOD && !payment.IsBusy, AppSession.Timeout));
            // The second Pay, on the payment page, places the order and leads to the order list.
            screen.Do("tap", "[button] Pay");

            var orders = AppSession.ShownViewModel<TradeListViewModel>();
            Assert.True(UiLoop.RunUntil(() => orders.TradeCollection.Count > 0 && !orders.IsBusy, AppSession.Timeout));
            var placed = orders.TradeCollection.Single(t => t.Trade.Id == order.TradeId);
            // Status 2 is also what the Xendit test reaches once the invoice is paid, and the
            // listed total must match the order page.
            Assert.Equal((2, order.TotalPrice), (placed.Trade.TradeStatus, placed.Trade.TradeExpand.TotalPrice));
            // The ordered carton has left the cart.
            Assert.DoesNotContain(AppSession.ViewModelOfTab<CartViewModel>(2).CartGroups.SelectMany(group => group), l => l.SkuId == KopiCartonSkuId);
        }

        [Fact]
        public void VoucherChosen_LowersTheOrdersTotal()
        {
            var screen = AppSession.Start(_server).SignIn();
            // The voucher is awarded before the order exists, so the voucher list has it.
            AppSession.Send(new CreateVoucherAwardRequest(new VoucherAwardParameter { VoucherId = KopiVoucherId }));
            var (_, order) = PlaceOrder(screen);
            var total = order.TotalPrice;

            var vouchers = OpenVouchers(screen);
            var voucher = vouchers.VoucherAwardList.Single(v => v.VoucherId == KopiVoucherId);
            // IsHasMeetAmount false is the state in which this voucher can be chosen.
            Assert.False(voucher.IsHasMeetAmount);
            UiLoop.Run(() => vouchers.CheckedCommand.Execute(voucher.Id));
            screen.Do("tap", "[button] Use");

            // The order reloads with exactly Rp5.000 less than before, and the screen shows the
            // new total.
            Assert.True(UiLoop.RunUntil(() => order.TotalPrice == total - 5000 && !order.IsBusy, AppSession.Timeout));
            Assert.Equal(5000, order.VoucherAmount);
            Assert.Contains((total - 5000).ToCurrencyString(), screen.Render());
        }

        [Fact]
        public void VoucherBelowItsLeastAmount_CannotBeChosen_AndTheServerRefusesIt()
        {
            var screen = AppSession.Start(_server).SignIn();
            AppSession.Send(new CreateVoucherAwardRequest(new VoucherAwardParameter { VoucherId = ShopVoucherId }));
            var (_, order) = PlaceOrder(screen);
            var total = order.TotalPrice;

            // Rp15.000 off from Rp200.000: the order lacks the difference, so the voucher has no check button.
            var vouchers = OpenVouchers(screen);
            var voucher = vouchers.VoucherAwardList.Single(v => v.VoucherId == ShopVoucherId);
            // DifferAmount is what the order lacks, 200.000 minus its total, and IsHasMeetAmount
            // is true.
            Assert.Equal((true, 200000 - total), (voucher.IsHasMeetAmount, voucher.DifferAmount));
            // The check command is run anyway, as the UI would not allow; Use then leaves
            // VoucherId at 0 and the total unchanged.
            UiLoop.Run(() => vouchers.CheckedCommand.Execute(voucher.Id));
            screen.Do("tap", "[button] Use");

            Assert.True(UiLoop.RunUntil(() => order.VoucherId == 0 && !order.IsBusy, AppSession.Timeout));
            Assert.Equal(total, order.TotalPrice);
        }

        [Fact]
        public void AddressAdded_InTheAddressBook_IsChosenForTheOrder()
        {
            var screen = AppSession.Start(_server).SignIn();
            var (_, order) = PlaceOrder(screen);
            // Tapping the order's current address opens the address book, where a new address is
            // added.
            screen.Do("tap", "[tap] Siti Rahmawati");
            screen.Do("tap", "[toolbar] Add");

            // Saving the empty form shows the address validation message, which OK dismisses.
            screen.Do("tap", "[button] Save");
            Assert.Contains(MobileResources.Message_Validate_Address, screen.Render());
            screen.Do("tap", "[1] OK");
            // The image button opens a map search; the coordinates typed are picked and confirmed
            // as the location.
            screen.Do("tap", "[image button]");
            screen.Do("type", "[search]", "-6.3001,106.8502");
            screen.Do("tap", "[row] -6.3001,106.8502");
            screen.Do("tap", "[button] Confirm");
            screen.Do("type", "[entry] Name", "Kios Pasar Minggu");
            screen.Do("tap", "[button] Save");
            // Yes confirms the save and OK closes the notice; the book then reloads, so the wait
            // follows.
            screen.Do("tap", "[1] Yes");
            screen.Do("tap", "[1] OK");
            OpenedAddressBook(screen, "Kios Pasar Minggu");
            screen.Do("tap", "[row] Kios Pasar Minggu");
            screen.Do("tap", "[1] OK");

            Assert.IsType<ConfirmTradePage>(AppSession.ShownPage);
            Assert.True(UiLoop.RunUntil(() => order.Address?.title == "Kios Pasar Minggu" && !order.IsBusy, AppSession.Timeout));
            // The order's one item now carries the picked coordinates as its receiver address.
            Assert.Equal("-6.3001,106.8502", Assert.Single(order.ItemTrade).ReceiverAddress);
        }

        [Fact]
        public void DeliveryPrice_FollowsTheProvinceOfTheAddress()
        {
            var screen = AppSession.Start(_server).SignIn();
            var (_, order) = PlaceOrder(screen);
            // Jakarta, the default address's province, then Jawa Barat, which the agency delivers to for more.
            Assert.Equal(15000, order.DeliveryPrice);
            screen.Do("tap", "[tap] Siti Rahmawati");
            OpenedAddressBook(screen, "Gudang Bandung");
            screen.Do("tap", "[row] Gudang Bandung");
            screen.Do("tap", "[1] OK");

            Assert.True(UiLoop.RunUntil(() => order.DeliveryPrice == 25000 && !order.IsBusy, AppSession.Timeout));
            // The goods stay at Rp168.000; only the delivery share changes, from 15.000 to 25.000.
            Assert.Equal(168000 + 25000, order.TotalPrice);
        }

        [Fact]
        public void XenditInvoice_Opens_StaysUnpaid_UntilXenditHasItPaid()
        {
            // This customer pays online, not cash on delivery.
            var screen = AppSession.Start(_server).SignIn("rahasia2", "warung02");
            PlaceOrder(screen);
            screen.Do("tap", "[button] Pay");
            var payment = AppSession.ShownViewModel<ProcessPaymentViewModel>();
            Assert.True(UiLoop.RunUntil(() => payment.IsOnline && !payment.IsBusy, AppSession.Timeout));
            screen.Do("tap", "[tap] Virtual account");
            // Choosing virtual account adds a fee above zero before Pay.
            Assert.True(UiLoop.RunUntil(() => payment.AdditionalFee > 0 && !payment.IsBusy, AppSession.Timeout));
            screen.Do("tap", "[button] Pay");

            var invoicePage = Assert.IsType<XenditInvoicesPage>(AppSession.ShownPage);
            var invoice = AppSession.ShownViewModel<XenditInvoiceViewModel>();
            Assert.True(UiLoop.RunUntil(() => invoice.Trade != null && !invoice.IsBusy, AppSession.Timeout));
            Assert.Contains("Status: UNPAID", screen.Render());
            // Before Xendit is paid, the trade is status 1 with invoice status PENDING.
            Assert.Equal((1, "PENDING"), (invoice.Trade.Trade.TradeStatus, invoice.Trade.Trade.XenditInvoiceStatusName));

            // Xendit has the customer pay: the invoice's page, loaded again, is checked and the payment is done.
            var url = ((UrlWebViewSource)((WebView)invoicePage.Content).Source).Url;
            // The invoice id is the last path segment of the page's URL; the test expects
            // PayInvoice to return null.
            Assert.Null(_server.Server.Store.PayInvoice(url.Substring(url.LastIndexOf('/') + 1)));
            screen.Do("tap", "[link] Refresh");

            // Once refreshed, the invoice reads PAID and the payment-done popup sits on top of the
            // overlay stack.
            Assert.True(UiLoop.RunUntil(() => invoice.Trade.Trade.XenditInvoiceStatusName == "PAID" && OverlayStack.Top is PopupClosePayment, AppSession.Timeout));
            Assert.Equal(2, invoice.Trade.Trade.TradeStatus);
        }
    }
}
