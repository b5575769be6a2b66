/*
 * Runs requests through MobileClient against a ShopServerFixture server started for each test,
 * checking which callback each outcome reaches. A success goes to the first callback and a failed
 * answer to the second. A refused connection reaches clientNotResponseDo, and an unknown URL
 * throws MobileClientException with the HTTP status.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using Velbetro.Shop.MobileApp.Request.Account;
using Xunit;

namespace Velbetro.Shop.Tests.Requests
{
    public class MobileClientTests
    {
        private class UnknownRequest : ClientRequest
        {
            public override string Url => "/Account/Unknown";
        }

        [Fact]
        public async Task PasswordLogin_KeepsTheSession()
        {
            await using var server = await ShopServerFixture.StartAsync();
            var client = server.CreateClient();

            // Both requests go through one client, so the second is sent with the session cookie
            // that the login set.
            var login = await ShopServerFixture.SendAsync(client, new PasswordLoginRequest("toko01", "rahasia1", false));
            var user = await ShopServerFixture.SendAsync(client, new GetCustomerInfoRequest());

            Assert.Equal(1001, login.Data.CustomerId);
            Assert.True(user.IsSuccess);
            Assert.Equal("toko01", user.Data.Username);
        }

        [Fact]
        public async Task PasswordLogin_WrongPassword_ReachesFailedDo()
        {
            await using var server = await ShopServerFixture.StartAsync();
            ClientResponse<Velbetro.Shop.WX.ExchangeData.Models.Results.AppUserInfo> failed = null;

            // The success callback fails the test if it is reached; the failure callback keeps the
            // response for the asserts.
            await server.CreateClient().ProcessRequestAsync(new PasswordLoginRequest("toko01", "salah", false),
                r => throw new Xunit.Sdk.XunitException("not a success"), r => Task.FromResult(failed = r));

            Assert.False(failed.IsSuccess);
            Assert.Equal("Wrong user name or password.", failed.ErrMsg);
        }

        [Fact]
        public async Task NoServer_ReachesClientNotResponseDo()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once, so nothing
            // listens on that port when the client connects.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var notResponded = false;

            await new MobileClient($"http://127.0.0.1:{port}", ".YH.Mobile.Identity").ProcessRequestAsync(new GuestLoginRequest(),
                r => Task.CompletedTask, clientNotResponseDo: r => Task.FromResult(notResponded = true));

            Assert.True(notResponded);
        }

        [Fact]
        public async Task UnknownUrl_ThrowsWithTheStatus()
        {
            await using var server = await ShopServerFixture.StartAsync();

            // The server answers /Account/Unknown with 404, and ProcessRequestAsync throws instead
            // of calling a callback.
            var exception = await Assert.ThrowsAsync<MobileClientException>(() => server.CreateClient().ProcessRequestAsync(new UnknownRequest(), r => Task.CompletedTask));

            Assert.Equal(HttpStatusCode.NotFound, exception.StatusCode);
        }
    }
}
