/*
 * Wraps IMobileClient.ProcessRequestAsync so that callers pass success, fail and complete
 * callbacks and exceptions go to a handler instead of being thrown. The view-model overload fills
 * in missing fail and complete callbacks with the view model's own handlers. It can also turn on
 * the view model's busy indicator before sending. It checks IsSuccess itself before calling
 * success and sends unsuccessful responses down the fail path. UI work is posted to the main
 * thread.
 */
using System;
using System.Threading.Tasks;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.ViewModels;
using Task = System.Threading.Tasks.Task;

namespace Velbetro.Shop.MobileApp.Extensions
{
    public static class AppClientExtensions
    {
        /// <summary>
        /// Any exception from the request goes to errorHandler instead of the caller. A null client
        /// throws before the try block, so that exception does reach the caller.
        /// </summary>
        public static async Task TryRequestAsync<TResponse>(this IMobileClient mobileClient, IClientRequest<TResponse> request, Func<Exception, Task> errorHandler, Func<TResponse, Task> success, Func<TResponse, Task> fail = null, Func<TResponse, Task> complete = null) where TResponse : ClientResponse
        {
            if(mobileClient == null)
            {
                throw new NullReferenceException("mobileClient is null.");
            }

            try
            {
                await mobileClient.ProcessRequestAsync<TResponse>(request, success, fail, complete);
            }
            catch (Exception exception)
            {
                await errorHandler(exception);
            }
        }

        // isNeedPWDValid: set by the requests of registering by user name, sent before any login; each handles its failure itself.
        public static async Task TryRequestAsync<TResponse>(this IMobileClient mobileClient, AppViewModelBase viewModel, IClientRequest<TResponse> request, Func<TResponse, Task> success, Func<TResponse, Task> fail = null, Func<TResponse, Task> complete = null,bool ? busyIndicator=null, bool isNeedPWDValid = false) where TResponse : ClientResponse
        {
            if (mobileClient == null)
            {
                throw new NullReferenceException("mobileClient is null.");
            }

            try
            {
                // The default callbacks post the view model's handler to the main thread and
                // return at once, so the request does not wait for that handling to finish.
                var failCallback = fail != null ? fail : (response => {

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await viewModel.HandleClientFailedAsync(response, null, busyIndicator);
                    });

                    return Task.CompletedTask;
                });

                var completeCallback = complete != null ? complete : (response => {

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await viewModel.HandleClientCompletedAsync(response, null, busyIndicator);
                    });

                    return Task.CompletedTask;
                });

                // Only an explicit true shows the indicator. Null and false send without it, but
                // the value is still passed on to the handlers.
                if (busyIndicator.HasValue && busyIndicator.Value)
                {
                    try
                    {
                        Device.BeginInvokeOnMainThread(() => {
                            viewModel.IsBusy = true;
                            viewModel.ShowLoadingIndicator();
                        });
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                    }
                }

                // The success callback given to the client is wrapped, so a response with
                // IsSuccess false goes to the fail callback even though it arrived on the success
                // path.
                await mobileClient.ProcessRequestAsync<TResponse>(request, async response => {

                    if (response.IsSuccess)
                    {
                        try
                        {
                            await success?.Invoke(response);
                        }
                        catch (Exception ex)
                        {
                            System.Console.WriteLine(ex.Message);
                            // The exception is logged and then rethrown, so a failing success
                            // callback ends in HandleClientExceptionAsync if it surfaces from
                            // ProcessRequestAsync.
                            throw ex;
                        }
                    }
                    else
                    {
                        await failCallback(response);
                    }

                }, failCallback, completeCallback);
            }
            catch (Exception exception)
            {
                // Exceptions are handed to the view model together with the busy-indicator value.
                await viewModel.HandleClientExceptionAsync(exception, busyIndicator);
            }
        }
    }
}
