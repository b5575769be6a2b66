using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using ShopServer;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;

namespace Velbetro.Shop.Tests.Requests
{
    /// <summary>
    /// Runs the back-end stand-in (stubs/ShopServer) in this process on a free loopback port, with a fresh store
    /// from its seed. Use: <c>await using var server = await ShopServerFixture.StartAsync();</c>
    /// </summary>
    public sealed class ShopServerFixture : IAsyncDisposable
    {
        private readonly WebApplication _app;

        private ShopServerFixture(WebApplication app)
        {
            _app = app;
            // Read after the app has started, so the address holds the port actually bound rather
            // than 0.
            Url = app.Urls.First();
        }

        /// <summary>
        /// Gets the server address, e.g. http://127.0.0.1:41234.
        /// </summary>
        public string Url { get; }

        /// <summary>
        /// Gets the server's store, on which a test may read what no endpoint answers (the SMS it sent) or do what no endpoint does (pay a Xendit invoice).
        /// </summary>
        public Store Store => _app.Services.GetRequiredService<Store>();

        public static async Task<ShopServerFixture> StartAsync()
        {
            // Port 0 lets each fixture take its own free port, so servers from parallel tests do
            // not clash.
            var app = ShopServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await app.StartAsync();
            return new ShopServerFixture(app);
        }

        /// <summary>
        /// Makes a client with its own cookie session.
        /// </summary>
        public MobileClient CreateClient() => new MobileClient(Url, ShopServerApp.IdentityCookieName);

        /// <summary>
        /// Sends the request and gives the answer, success or not.
        /// </summary>
        public static async Task<TResponse> SendAsync<TResponse>(IMobileClient client, IClientRequest<TResponse> request) where TResponse : ClientResponse
        {
            TResponse answer = null;
            // The same capture serves success and failure, so a failed call is also returned. The
            // answer stays null only if neither callback runs.
            await client.ProcessRequestAsync(request, r => Task.FromResult(answer = r), r => Task.FromResult(answer = r));
            return answer;
        }

        public async ValueTask DisposeAsync()
        {
            // Stopped before disposal so the server shuts down and frees the port.
            await _app.StopAsync();
            await _app.DisposeAsync();
        }
    }
}
