using System.Collections.Generic;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Handlers
{
    /// <summary>
    /// Opens what a push notification leads to when the user opens it (its extra map, as JSON), as the Android head does
    /// for a Firebase notification: the order list of the order's status (StatusTrade); without one, the app starts again
    /// on the notification list when signed in, else on the login page.
    /// </summary>
    public class NotificationHandler
    {
        public static NotificationHandler Instance { get; } = new NotificationHandler();

        private NotificationHandler()
        {
        }

        public void Handle(string extraMap)
        {
            var extras = string.IsNullOrEmpty(extraMap)
                ? new Dictionary<string, string>()
                : JsonConvert.DeserializeObject<Dictionary<string, string>>(extraMap);

            Device.BeginInvokeOnMainThread(async () =>
            {
                var app = App.Instance;
                if (extras.TryGetValue("StatusTrade", out var status))
                {
                    await app.GotoOrderPageCommand(status switch
                    {
                        "Unshipped" => "WaitForDeliver",
                        "Shipped" => "Delivered",
                        "Completed" => "TradeSuccess",
                        _ => "All"
                    });
                }
                else
                {
                    app.Restart();
                    if (await app.CheckLoginStatusCustomize())
                    {
                        await app.GotoNotificationPageCommand();
                    }
                    else
                    {
                        await app.HandleLoginPage();
                    }
                }
            });
        }
    }
}
