using System.Linq;
using System.Threading.Tasks;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Request.Product;
using Velbetro.Shop.MobileApp.Request.Voucher;
using Xunit;

namespace Velbetro.Shop.Tests.Requests
{
    public class ShopServerMallTests
    {
        [Fact]
        public async Task ProductList_FiltersByPrimaryGroupAndKeyword_AndPages()
        {
            await using var server = await ShopServerFixture.StartAsync();
            var client = server.CreateClient();

            var first = (await ShopServerFixture.SendAsync(client, new GetProductListRequest(new ProductInfoListQuery { GroupIds = { 10 }, Size = 2 }))).Data;
            var second = (await ShopServerFixture.SendAsync(client, new GetProductListRequest(new ProductInfoListQuery { GroupIds = { 10 }, Size = 2, Page = 1 }))).Data;
            var found = (await ShopServerFixture.SendAsync(client, new GetProductListRequest(new ProductInfoListQuery { Name = "kapal" }))).Data;

            Assert.Equal(new long[] { 101, 102, 103 }, first.Entities.Concat(second.Entities).Select(p => p.ProductInfo.BaseInfo.Id));
            Assert.True(first.HasNextPage);
            Assert.False(second.HasNextPage);
            Assert.Equal(101, found.Entities.Single().ProductInfo.BaseInfo.Id);
        }

        [Fact]
        public async Task CreateVoucherAward_ClaimsOncePerCustomer()
        {
            await using var server = await ShopServerFixture.StartAsync();
            var client = server.CreateClient();
            await ShopServerFixture.SendAsync(client, new PasswordLoginRequest("toko01", "rahasia1", false));

            var claimed = await ShopServerFixture.SendAsync(client, new CreateVoucherAwardRequest(new VoucherAwardParameter { VoucherId = 701 }));
            var again = await ShopServerFixture.SendAsync(client, new CreateVoucherAwardRequest(new VoucherAwardParameter { VoucherId = 701 }));
            var count = await ShopServerFixture.SendAsync(client, new GetShopVoucherCountRequest(new VoucherTabCountParameter()));

            Assert.True(claimed.IsSuccess);
            Assert.False(again.IsSuccess);
            Assert.Equal(1, count.Data.Unused);
        }
    }
}
