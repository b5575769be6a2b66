using System.Linq;
using System.Threading.Tasks;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Request.Cart;
using Xunit;

namespace Velbetro.Shop.Tests.Requests
{
    public class ShopServerCartTests
    {
        private static AddProductToCar Skus(params (long SkuId, int Count)[] skus)
        {
            var products = new AddProductToCar();
            products.AddProductToCarDetails.AddRange(skus.Select(s => new AddProductToCarDetail { SkuId = s.SkuId, Count = s.Count }));
            return products;
        }

        [Fact]
        public async Task CartCount_CountsLines_AddingTheSameSkuJoinsItsLine()
        {
            await using var server = await ShopServerFixture.StartAsync();
            var client = server.CreateClient();
            await ShopServerFixture.SendAsync(client, new PasswordLoginRequest("toko01", "rahasia1", false));

            var added = await ShopServerFixture.SendAsync(client, new AddProductsToCarRequest(Skus((1061, 1))));
            var again = await ShopServerFixture.SendAsync(client, new AddProductsToCarRequest(Skus((1061, 2))));
            var cart = await ShopServerFixture.SendAsync(client, new GetCartDataRequest(false));

            Assert.Equal(5, added.Data);
            Assert.Equal(5, again.Data);
            Assert.Equal(3, cart.Data.NormalProducts.Single(p => p.SkuId == 1061).Count);
        }

        [Fact]
        public async Task ChangeCartCount_SetsTheQuantity_WithinTheStock()
        {
            await using var server = await ShopServerFixture.StartAsync();
            var client = server.CreateClient();
            await ShopServerFixture.SendAsync(client, new PasswordLoginRequest("toko01", "rahasia1", false));

            var changed = await ShopServerFixture.SendAsync(client, new ChangeCartCountRequest(3, 4));
            var tooMany = await ShopServerFixture.SendAsync(client, new ChangeCartCountRequest(3, 26));
            var cart = await ShopServerFixture.SendAsync(client, new GetCartDataRequest(false));

            Assert.True(changed.IsSuccess);
            Assert.False(tooMany.IsSuccess);
            Assert.Equal(4, cart.Data.NormalProducts.Single(p => p.Id == 3).Count);
        }

        [Fact]
        public async Task MatchPromotion_AppliesFlashSaleDiscountAndRebate()
        {
            await using var server = await ShopServerFixture.StartAsync();
            var client = server.CreateClient();
            await ShopServerFixture.SendAsync(client, new PasswordLoginRequest("toko01", "rahasia1", false));

            var proms = (await ShopServerFixture.SendAsync(client, new MatchPromotionRequest(Skus((1011, 10), (1021, 8), (1031, 2))))).Data;

            // 10 x 14.500 at 90%, 5 x 5.900 flash sale + 3 x 7.500, 2 x 52.000; from 250.000 a rebate of 20.000
            Assert.Equal(130500m, proms.ProductMatchedPromotion[0].FinalTotalPrice);
            Assert.Equal(52000m, proms.ProductMatchedPromotion[1].FinalTotalPrice);
            Assert.Equal(309000m, proms.OriginalTotalPrice);
            Assert.Equal(266500m, proms.FinalTotalPrice);
        }

        [Fact]
        public async Task Cart_WithoutSession_Answers401()
        {
            await using var server = await ShopServerFixture.StartAsync();

            var count = await ShopServerFixture.SendAsync(server.CreateClient(), new GetCartCountRequest(false));

            Assert.False(count.IsSuccess);
            Assert.Equal("401", count.ErrCode);
        }
    }
}
