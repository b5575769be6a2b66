/*
 * Uploads an exception report, with a message and extra parameters, in the background, without
 * blocking the caller or waiting for the response.
 */
using System;
using System.Threading.Tasks;
using ValleLia.Mobile.Forms;
using Velbetro.Shop.MobileApp.Request.Common;

namespace Velbetro.Shop.MobileApp.Extensions
{
    public static class ExceptionExtensions
    {
        public static void Send(this Exception exception, string message, params object[] parameters)
        {
            if (exception == null)
            {
                return;
            }

            // Upload
            try
            {
                // The work is queued and not awaited, so this catch only sees failures in queuing
                // it. If no AppClient is registered, nothing is sent.
                Task.Run(() =>
                {
                    var request = new ExceptionLogUploadRequest(message, exception, parameters);

                    ApplicationManager.Current.GetClient<AppClient>()?.ProcessRequestAsync(request, async response =>
                    {
                        await Task.CompletedTask;
                    });
                });
            }
            catch (Exception ex)
            {
                Console.Write(ex);
            }
        }
    }
}
