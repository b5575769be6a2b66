using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Request.Common;
using Velbetro.Shop.MobileApp.Request.Trade;
using Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;
using ValleLia.Mobile.Client;
using Xunit;

namespace Velbetro.Shop.Tests.Requests
{
    public class ShopServerTradeTests
    {
        private static async Task<MobileClient> SignInAsync(ShopServerFixture server)
        {
            var client = server.CreateClient();
            await ShopServerFixture.SendAsync(client, new PasswordLoginRequest("toko01", "rahasia1", false));
            return client;
        }

        [Fact]
        public async Task TradeList_FindsByProductName_AndPagesByTen()
        {
            await using var server = await ShopServerFixture.StartAsync();
            var client = await SignInAsync(server);

            var aqua = (await ShopServerFixture.SendAsync(client, new TradeListRequest(new TradeListQuery { TradeStatus = -100, ProductName = "AQUA", Sort = "Desc" }))).Data;
            var secondPage = (await ShopServerFixture.SendAsync(client, new TradeListRequest(new TradeListQuery { TradeStatus = -100, Page = 1, Sort = "Desc" }))).Data;

            Assert.Equal(new long[] { 5001, 5004, 5008 }, aqua.Select(t => t.Trade.Id));
            Assert.Equal(new long[] { 5011, 5012 }, secondPage.Select(t => t.Trade.Id));
        }

        [Fact]
        public async Task StatusChanges_OnlyFromTheStatusThatAllowsThem()
        {
            await using var server = await ShopServerFixture.StartAsync();
            var client = await SignInAsync(server);

            var confirmUnpaid = await ShopServerFixture.SendAsync(client, new ConfirmReceiveRequest(5001));
            var closeDelivered = await ShopServerFixture.SendAsync(client, new CloseTradeRequest(new CloseTradeModel { TradeId = 5005 }));
            var completeUndelivered = await ShopServerFixture.SendAsync(client, new CompleteBuyerTradeRequest(5003));
            var repayClosed = await ShopServerFixture.SendAsync(client, new RePayTradeRequest(5010));
            var complete = await ShopServerFixture.SendAsync(client, new CompleteBuyerTradeRequest(5005));
            var completeAgain = await ShopServerFixture.SendAsync(client, new CompleteBuyerTradeRequest(5005));
            var counts = (await ShopServerFixture.SendAsync(client, new TradeStatusCountRequest())).Data.UserTradeTotalCount;

            Assert.False(confirmUnpaid.IsSuccess || closeDelivered.IsSuccess || completeUndelivered.IsSuccess || completeAgain.IsSuccess);
            Assert.False(repayClosed.Data.IsSuccess);
            Assert.True(complete.IsSuccess);
            Assert.Equal((2, 2, 1, 3), (counts.WaitPayCount, counts.WaitDeCount, counts.WaitCheckCount, counts.WaitEva));
        }

        [Fact]
        public async Task Evaluate_KeepsOnlyPhotosTheCustomerUploaded_Once()
        {
            await using var server = await ShopServerFixture.StartAsync();
            var client = await SignInAsync(server);
            var uploaded = await ShopServerFixture.SendAsync(client, new BatchUploadImageRequest(new List<UploadFileInfo>
            {
                new UploadFileInfo { FileName = "box.jpg", FileBase64 = Convert.ToBase64String(new byte[] { 1, 2, 3 }) }
            }));
            var photoId = uploaded.Data.Single().FileResourceId;

            var unknownPhoto = await ShopServerFixture.SendAsync(client, new SubmitTradeEvaluateRequest(new EvaluationInfo { TradeId = 5006, ServiceScore = 4, Imgs = (photoId + 1).ToString() }));
            var evaluated = await ShopServerFixture.SendAsync(client, new SubmitTradeEvaluateRequest(new EvaluationInfo { TradeId = 5006, ServiceScore = 4, Imgs = photoId.ToString() }));
            var again = await ShopServerFixture.SendAsync(client, new SubmitTradeEvaluateRequest(new EvaluationInfo { TradeId = 5006, ServiceScore = 5 }));
            var trade = await ShopServerFixture.SendAsync(client, new GetTradeResultRequest(new TradeModel { TradeId = 5006 }));

            Assert.False(unknownPhoto.IsSuccess);
            Assert.True(evaluated.IsSuccess);
            Assert.False(again.IsSuccess);
            Assert.Equal(2, trade.Data.Trade.EvaluationStatus);
        }
    }
}
