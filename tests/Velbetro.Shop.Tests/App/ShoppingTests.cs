/*
 * Covers the shopping pages of the app against the shared AppServer: the product page and cart,
 * the flash-sale list, the vouchers, and the favourites, purchase-history and shelf-link lists.
 * Some tests sign in with other credentials, so their cart, favourites and vouchers belong to a
 * different customer than the default sign-in's. OpenProduct is shared with the flash-sale test.
 * Tests that lower a SKU's stock in the server's Store keep the old value and put it back once the
 * page has read it. The view models keep what they loaded, so the restore does not change what is
 * asserted afterwards, and the rest of the collection sees the old stock again.
 */
using System;
using System.Linq;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    [Collection(AppCollection.Name)]
    public class ProductPageTests
    {
        private readonly AppServer _server;

        public ProductPageTests(AppServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Taps the item that opens a product page and waits until the page's view model (which loads from its
        /// constructor) has the product, its order promotions and whether it is a favourite.
        /// </summary>
        internal static ProductViewModel OpenProduct(TextScreen screen, string item)
        {
            screen.Do("tap", item);
            var product = AppSession.ShownViewModel<ProductViewModel>();
            // HasOrderPromotion turning true marks the product as loaded. Running the loop until
            // it has been idle for a second (within the session timeout) lets the other loads,
            // such as the favourite flag, finish too.
            Assert.True(UiLoop.RunUntil(() => product.HasOrderPromotion, AppSession.Timeout));
            UiLoop.RunUntilIdle(TimeSpan.FromSeconds(1), AppSession.Timeout);
            return product;
        }

        [Fact]
        public void AddToCart_AddsTheChosenSkuAndQuantity_TheCartFollows()
        {
            var screen = AppSession.Start(_server).SignIn("rahasia2", "warung02");
            var product = OpenProduct(screen, "[link] Kopi Kapal Api");
            // Tapping the SKU label chooses the carton SKU.
            screen.Do("tap", "Karton 12 renceng");
            // Only the renceng is in the 10% discount.
            Assert.Equal(0m, product.AfterDiscountTotalPrice);
            // One "+" raises the quantity to 2 before it is added.
            screen.Do("tap", "[button] +");
            screen.Do("tap", "[button] Add to cart");

            Assert.Equal((1012L, 2), (product.SkuId, product.Quantity));
            // The cart badge counts lines, not units: it is 1 after this add and still 1 after the
            // second add of the same SKU.
            Assert.True(UiLoop.RunUntil(() => TabViewModel.CartCountWrapper.Instance.Count == 1, AppSession.Timeout));
            screen.Do("tap", "[button] Add to cart");
            screen.Do("tap", "[tab] Cart");
            // The cart is the view model of tab index 2.
            var cart = AppSession.ViewModelOfTab<CartViewModel>(2);
            Assert.True(UiLoop.RunUntil(() => cart.CartGroups.Count > 0, AppSession.Timeout));
            // The same SKU again joins its line; 4 x 168.000 less the order rebate of 20.000 from 250.000.
            var line = Assert.Single(cart.CartGroups.SelectMany(group => group));
            // Two adds of 2 each make one line of 4.
            Assert.Equal((1012L, 4), (line.SkuId, line.Quantity));
            // The line is checked and its command run on the UI loop, so the total covers it.
            UiLoop.Run(() => { line.IsChecked = true; line.CheckedCommand.Execute(null); });
            screen.Execute("show");
            // 672.000 less the 20.000 rebate gives 652.000.
            Assert.Equal("Rp652.000", cart.TotalPrice);
            Assert.Equal(1, TabViewModel.CartCountWrapper.Instance.Count);
        }

        [Fact]
        public void Favorite_TurnsOnAndOff()
        {
            var screen = AppSession.Start(_server).SignIn("rahasia2", "warung02");
            var product = OpenProduct(screen, "[link] Roma Kelapa");

            // Each tap of the button flips IsFavorite, and the flag is read right after the tap
            // without a wait.
            screen.Do("tap", "[button] Favorites");
            Assert.True(product.IsFavorite);
            screen.Do("tap", "[button] Favorites");
            Assert.False(product.IsFavorite);
        }
    }

    [Collection(AppCollection.Name)]
    public class MiaoshaListPageTests
    {
        private readonly AppServer _server;

        public MiaoshaListPageTests(AppServer server)
        {
            _server = server;
        }

        [Fact]
        public void Tabs_ShowTheirFlashSale_AndTheQuantityKeepsToTheLimitPerCustomer()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[link] Flash Sale");
            var sale = AppSession.ShownViewModel<MiaoshaListViewModel>();
            // The flash-sale list has loaded once it has products and is no longer busy.
            Assert.True(UiLoop.RunUntil(() => sale.ProductCollection.Count > 0 && !sale.IsBusy, AppSession.Timeout));
            var teh = Assert.Single(sale.ProductCollection);
            // The default tab is the underway sale, holding one product.
            Assert.Equal(("Underway", "Teh Sariwangi Celup", "16%"), (sale.FilterType, teh.ProductName, teh.SoldPercent));

            // The row is tapped by its check-box glyph and name, which selects it.
            screen.Do("tap", "[tap] ☐ | Teh");
            // Typing 9 is cut back to 5, the limit per customer that the Buy now test also reads.
            screen.Do("type", "[entry]", "9");
            Assert.True(teh.Selected);
            Assert.Equal(5, teh.BuyCount);

            // Coming switches to the pending sale, and its one product can't be bought yet.
            screen.Do("tap", "[button] Coming");
            Assert.Equal(("Pending", "Roma Kelapa 300 g"), (sale.FilterType, Assert.Single(sale.ProductCollection).ProductName));
            Assert.False(sale.Buyable);
            // The next tab has no sale at all, so HasMiaosha is false and the list is empty.
            screen.Do("tap", "[button] Next");
            Assert.False(sale.HasMiaosha);
            Assert.Empty(sale.ProductCollection);
        }

        [Fact]
        public void BuyNow_OpensTheProductInItsFlashSale()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[link] Flash Sale");
            var sale = AppSession.ShownViewModel<MiaoshaListViewModel>();
            Assert.True(UiLoop.RunUntil(() => sale.ProductCollection.Count > 0 && !sale.IsBusy, AppSession.Timeout));
            // Buy now opens the product page through the same wait as the product tests. The page
            // is in its flash-sale mode, with the sale price and limit.
            var product = ProductPageTests.OpenProduct(screen, "[button] Buy now");

            Assert.Equal("Teh Sariwangi Celup", product.Name);
            Assert.True(product.FlashSale);
            Assert.Equal((5900m, 5), (product.MiaoshaPrice, product.LimitPerCustomer));
        }
    }

    [Collection(AppCollection.Name)]
    public class VoucherPagesTests
    {
        private readonly AppServer _server;

        public VoucherPagesTests(AppServer server)
        {
            _server = server;
        }

        [Fact]
        public void TakenVoucher_ShowsUnderMyVouchers_WithItsDetails()
        {
            var screen = AppSession.Start(_server).SignIn("rahasia2", "warung02");
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", "Voucher center");
            var center = AppSession.ShownViewModel<VoucherCenterViewModel>();
            // The voucher centre offers three vouchers to this customer.
            Assert.True(UiLoop.RunUntil(() => center.VoucherAwardList.Count == 3 && !center.IsBusy, AppSession.Timeout));
            // After Take now, voucher 702's IsHasAward turns false.
            screen.Do("tap", "[tap] Take now");
            Assert.False(center.VoucherAwardList.Single(voucher => voucher.Id == 702).IsHasAward);
            // Taken again (as a second tap would): the server refuses, the app shows why.
            UiLoop.Run(() => center.ImmediateTakeCommand.Execute(702L));
            screen.Execute("show");
            // The refusal is looked up in the dialog history, matched on title or message text,
            // not only in the current dialog.
            Assert.Contains(DialogHost.History, dialog => (dialog.Title + dialog.Message).Contains("already claimed"));

            screen.Execute("back");
            screen.Do("tap", "My vouchers");
            var mine = AppSession.ShownViewModel<VoucherCouponViewModel>();
            // The list and the unused count load separately, so the wait needs both.
            Assert.True(UiLoop.RunUntil(() => mine.VoucherAwardList.Count > 0 && mine.UnUsedCount > 0 && !mine.IsBusy, AppSession.Timeout));
            // The voucher just taken is the only unused one this customer has.
            Assert.Equal((1, 702L), (mine.UnUsedCount, Assert.Single(mine.VoucherAwardList).VoucherId));
            // The voucher row is tapped by its amount.
            screen.Do("tap", "[tap] Rp 5.000");
            var details = AppSession.ShownViewModel<VoucherDetailViewModel>();

            Assert.True(details.IsUnusedStatus);
            // These are the SKUs the voucher applies to, in this order.
            Assert.Equal(new[] { "Renceng 10 x 24 g", "Karton 12 renceng" }, details.VoucherDetailInfo.Products.Select(p => p.SkuName));
            // Use now opens the category page. Going back must return to the same details view
            // model instance, not a new one.
            screen.Do("tap", "[button] Use now");
            Assert.IsType<CategoryPage>(AppSession.ShownPage);
            screen.Execute("back");
            Assert.Same(details, AppSession.ShownPage.BindingContext);
            // "2." taps the second listed SKU, which opens the product page on SKU 1012, the
            // carton.
            screen.Do("tap", "[tap] 2.");
            Assert.Equal(1012, ((ProductPage)AppSession.ShownPage).SkuId);
        }

        [Fact]
        public void MyVouchersTabs_ListTheVouchersInTheirStatus()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", "My vouchers");
            var mine = AppSession.ShownViewModel<VoucherCouponViewModel>();
            // The default sign-in has one used voucher, and the wait is on that count.
            Assert.True(UiLoop.RunUntil(() => mine.UsedCount == 1 && !mine.IsBusy, AppSession.Timeout));
            // The Used tab lists voucher 700, and the Expired tab lists none.
            screen.Do("tap", "Used");

            Assert.True(mine.IsUsedStatus);
            Assert.Equal(700, Assert.Single(mine.VoucherAwardList).VoucherId);
            screen.Do("tap", "Expired");
            Assert.Empty(mine.VoucherAwardList);
        }
    }

    [Collection(AppCollection.Name)]
    public class ProductListPagesTests
    {
        private readonly AppServer _server;

        public ProductListPagesTests(AppServer server)
        {
            _server = server;
        }

        [Fact]
        public void Favorites_ListTheFavorites_AndDeleteOne()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", "[tap] Favorites");
            var favorites = AppSession.ShownViewModel<FavoriteViewModel>();
            // Waits for the favourites to load; the default customer has a single one.
            Assert.True(UiLoop.RunUntil(() => favorites.ProductCollection.Count > 0 && !favorites.IsBusy, AppSession.Timeout));
            Assert.Equal("Roma Kelapa 300 g", Assert.Single(favorites.ProductCollection).Name);

            // Delete needs the dialog's confirmation. The list empties at once and stays empty
            // after a pull to refresh, so the delete has reached the server.
            screen.Do("tap", "[action] Delete");
            screen.Do("tap", "[1] OK");
            Assert.Empty(favorites.ProductCollection);
            screen.Do("tap", "[pull to refresh]");
            Assert.Empty(favorites.ProductCollection);
        }

        [Fact]
        public void PurchaseHistory_ListsTheProductsBought_LatestFirst()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[tab] Me");
            // SKU 1031's stock is read and changed on the server's Store, and the old value is
            // kept so it can be put back.
            var aqua = _server.Server.Store.Products.SelectMany(p => p.Skus).Single(s => s.Id == 1031);
            var stock = aqua.Stock;
            // Stock 1 is set before the page opens, so the loaded SKU sees it.
            aqua.Stock = 1;
            screen.Do("tap", "Purchase history");
            var history = AppSession.ShownViewModel<PurchaseHistoryViewModel>();

            // The products of the customer's orders (the other tests may close one), the latest order first (Kopi
            // 9 December, Rinso 8 December), but those of a closed order (Chitato).
            Assert.True(UiLoop.RunUntil(() => history.ProductViewModels.Count == 6, AppSession.Timeout));
            // Restored once the six products are in; the loaded view models keep the stock they
            // read.
            aqua.Stock = stock;
            // Within what is left of the limit per customer (10), no more than the stock.
            Assert.Equal(1, history.ProductViewModels.Single(p => p.Id == 103).SkuItemViewModels.Single().MaxBuyQuantity);
            var names = history.ProductViewModels.Select(p => p.Name).ToList();
            // Sorting checks the set of names without depending on the full order. Only the order
            // of Kopi before Rinso is asserted next.
            Assert.Equal(new[] { "Aqua Air Mineral 600 ml", "Kopi Kapal Api Special Mix", "Payung Lipat", "Rinso Deterjen Bubuk 770 g", "Roma Kelapa 300 g", "Teh Sariwangi Celup" },
                names.OrderBy(name => name));
            Assert.True(names.IndexOf("Kopi Kapal Api Special Mix") < names.IndexOf("Rinso Deterjen Bubuk 770 g"));
            screen.Do("tap", "[row] Aqua");
            // Tapping the Aqua row opens the product page of product 103.
            Assert.Equal(103, ((ProductPage)AppSession.ShownPage).ProductId);
        }

        [Fact]
        public void PurchaseHistory_WithoutServerSession_AsksToLogIn()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[tab] Me");
            // The logout goes straight to the server, so the server session ends while the app
            // still holds its sign-in. The next page load then has to send the app to LoginPage.
            AppSession.Send(new LogoutRequest());
            screen.Do("tap", "Purchase history");

            Assert.True(UiLoop.RunUntil(() => AppSession.ShownPage is LoginPage, AppSession.Timeout));
        }

        [Fact]
        public void ShelfLinks_ListTheGroupsProducts_AndTheKeywordsMatches()
        {
            // Unlike the other tests, this one does not sign in.
            var screen = AppSession.Start(_server);
            var aqua = _server.Server.Store.Products.SelectMany(p => p.Skus).Single(s => s.Id == 1031);
            var stock = aqua.Stock;
            // Stock is restored right after the tap, so the group page must read it during the
            // tap. Its products are then checked without a wait.
            aqua.Stock = 3;
            screen.Do("tap", "[link] Minuman");
            aqua.Stock = stock;
            var group = AppSession.ShownViewModel<GroupProductViewModel>();
            // The group keeps this order of its products.
            Assert.Equal(new[] { "Kopi Kapal Api Special Mix", "Teh Sariwangi Celup", "Aqua Air Mineral 600 ml" }, group.ProductViewModels.Select(p => p.Name));
            // Within the limit per customer (10), no more than the stock.
            Assert.Equal(3, group.ProductViewModels.Single(p => p.Id == 103).SkuItemViewModels.Single().MaxBuyQuantity);
            screen.Execute("back");
            // The search link with the keyword "kopi" finds one product.
            screen.Do("tap", "[link] Cari kopi");

            Assert.Equal("Kopi Kapal Api Special Mix", Assert.Single(AppSession.ShownViewModel<SearchResultViewModel>().ProductViewModels).Name);
            // Links without their last parameters: the keyword ends the search link, the product link has no mall type.
            screen.Execute("back");
            // FilterUrl is given the group view model and a search link whose last parameter is
            // the keyword. It loads the results after opening, hence the poll.
            UiLoop.Run(() => ShelfFilterHelper.FilterUrl(group, "/Shelf/SearchInMall?name=teh"));
            Assert.True(UiLoop.RunUntil(() => AppSession.ShownPage is SearchResultPage && AppSession.ShownViewModel<SearchResultViewModel>().ProductViewModels.Count == 1, AppSession.Timeout));
            Assert.Equal("Teh Sariwangi Celup", AppSession.ShownViewModel<SearchResultViewModel>().ProductViewModels[0].Name);
            // A product link without a mall type still opens product 103.
            UiLoop.Run(() => ShelfFilterHelper.FilterUrl(group, "/Shelf/ShowProduct?productId=103"));
            Assert.Equal(103, ((ProductPage)AppSession.ShownPage).ProductId);
        }
    }
}
