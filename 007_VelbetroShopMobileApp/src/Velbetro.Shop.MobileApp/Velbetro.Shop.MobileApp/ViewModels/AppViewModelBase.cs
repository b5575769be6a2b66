/*
 * Base class for the app's view models, with shared loading-dialog and toast helpers over
 * DialogService and standard handlers for client exceptions, failed responses and completed
 * responses. The indicator overloads funnel into a single ShowLoading call, with the Waiting
 * resource as the default title and Clear as the default mask. The failed-response handler sends a
 * 401 to the login page. It re-checks the navigation stack inside a static semaphore shared by all
 * subclasses, so only one caller at a time can push a LoginPage. Other error codes are shown as an
 * alert.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using ValleLia.Api.Client;
using ValleLia.Mobile.Forms.ViewModels;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.Mobile.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public abstract class AppViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Returns 0 when no user info is stored.
        /// </summary>
        protected long CurrentCustomerId
        {
            get
            {
                var userInfo = PropertyHelper.GetAppUserInfo();
                return (userInfo == null) ? 0 : userInfo.CustomerId;
            }
        }

        /// <summary>
        /// The overloads without a title go through ShowLoadingIndicator, while the title overloads
        /// call DialogService directly, so overriding ShowLoadingIndicator affects only the former.
        /// </summary>
        protected virtual void ShowBusyIndicator()
        {
            ShowLoadingIndicator(MobileResources.Waiting);
        }

        protected virtual void ShowBusyIndicator(MaskType maskType)
        {
            ShowLoadingIndicator(MobileResources.Waiting, maskType);
        }

        protected virtual void ShowBusyIndicator(string title)
        {
            ShowBusyIndicator(title, MaskType.Clear);
        }

        protected virtual void ShowBusyIndicator(string title, MaskType maskType)
        {
            this.DialogService.ShowLoading(title, maskType);
        }

        /// <summary>
        /// The background comes from the application resource "AccentColor" and is converted from a
        /// Xamarin.Forms Color to System.Drawing.Color; the default duration is one second.
        /// </summary>
        protected virtual void ShowToast(string message, double seconds = 1d)
        {
            DialogService.Toast(new ToastConfig(message)
            {
                Position = ToastPosition.Top,
                BackgroundColor = (System.Drawing.Color)(Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["AccentColor"],
                MessageTextColor = (System.Drawing.Color)Xamarin.Forms.Color.White,
                Duration = TimeSpan.FromSeconds(seconds)
            });
        }

        public virtual void ShowLoadingIndicator()
        {
            ShowLoadingIndicator(MobileResources.Waiting);
        }

        public virtual void ShowLoadingIndicator(MaskType maskType)
        {
            ShowLoadingIndicator(MobileResources.Waiting, maskType);
        }

        public virtual void ShowLoadingIndicator(string title)
        {
            ShowLoadingIndicator(title, MaskType.Clear);
        }

        public virtual void ShowLoadingIndicator(string title, MaskType maskType)
        {
            DialogService.ShowLoading(title, maskType);
        }

        public void HideLoading()
        {
            DialogService.HideLoading();
        }

        /// <summary>
        /// 处理网络异常
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="busyIndicator"></param>
        /// <returns></returns>
        public virtual async Task HandleClientExceptionAsync(Exception exception, bool? busyIndicator = null)
        {
            // A client exception's status code selects the resource key, so StatusCode 404 reads
            // "AppClientError_404".
            switch (exception)
            {
                case Seedwork.AppClientException clientException:
                    ShowToast(MobileResources.ResourceManager.GetString($"AppClientError_{clientException.StatusCode}"));
                    break;

                case Seedwork.AppClientNotResponseException _:
                    ShowToast(MobileResources.AppClientError_NotResponse);
                    break;
                default:
                    ShowToast(exception.Message);
                    break;
            }

            // IsBusy is cleared only when busyIndicator is explicitly true, but the loading dialog
            // is hidden in every case.
            if (busyIndicator != null && (bool)busyIndicator)
            {
                this.IsBusy = false;
            }

            DialogService.HideLoading();
        }

        /// <summary>
        /// 接口响应失败
        /// </summary>
        /// <param name="response"></param>
        /// <param name="action"></param>
        /// <param name="busyIndicator"></param>
        public virtual async Task HandleClientFailedAsync<TResponse>(TResponse response, Func<Task> action = null, bool? busyIndicator = null)
            where TResponse : ClientResponse
        {
            // The busy flag and the dialog are cleared only when the caller passes true.
            if (busyIndicator != null && (bool)busyIndicator)
            {
                this.IsBusy = false;
                DialogService.HideLoading();
            }

            if (response?.ErrCode == "401")
            {
                // Fast path without the lock: if a LoginPage is already on the stack, nothing more
                // is done.
                if (App.Root.Navigation.NavigationStack.Any(t => t is LoginPage))
                {
                    return;
                }

                // The stack is checked again while holding the semaphore, so a second 401 arriving
                // during a push sees the page that was just pushed.
                await SemaphoreSlim.WaitAsync();
                if (!App.Root.Navigation.NavigationStack.Any(t => t is LoginPage))
                {
                    await NavigationHandler.PushAsync(new LoginPage());
                }
                SemaphoreSlim.Release();
            }
            else
            {
                // A non-null response with an empty ErrCode shows no alert.
                if (response == null || !string.IsNullOrEmpty(response.ErrCode))
                {
                    // Inside this branch a non-null response has a non-empty ErrCode, so ErrMsg
                    // alone is shown only for a whitespace code such as " "; otherwise the alert
                    // reads, for example, "500:busy".
                    string toast = response == null ? MobileResources.NetException : string.IsNullOrWhiteSpace(response.ErrCode) ? response.ErrMsg : $"{response.ErrCode}:{response.ErrMsg}";

                    await DialogService.AlertAsync(toast);
                }
                await Task.CompletedTask;
            }
        }

        /// <summary>
        /// 接口响应成功
        /// </summary>
        /// <param name="response"></param>
        /// <param name="action"></param>
        /// <param name="busyIndicator"></param>
        public virtual async Task HandleClientCompletedAsync<TResponse>(TResponse response, Func<Task> action = null, bool? busyIndicator = null)
            where TResponse : ClientResponse
        {
            // Only clears the busy state, and only when asked.
            if (busyIndicator != null && (bool)busyIndicator)
            {
                this.IsBusy = false;
                DialogService.HideLoading();
            }

            await Task.CompletedTask;
        }

        public virtual ICommand ValidateInputCommand
        {
            get
            {
                // The command parameter is expected to be an IValidity; any other value is ignored
                // by the as-cast.
                return new Command(args => { (args as IValidity)?.Validate(); });
            }
        }

        protected AppViewModelBase()
        {

        }

        /// <summary>
        /// Static with a count of one, so a single holder is admitted across every AppViewModelBase
        /// instance.
        /// </summary>
        private static readonly SemaphoreSlim SemaphoreSlim = new SemaphoreSlim(1, 1);

    }
}
