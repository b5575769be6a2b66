using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.WX.ExchangeData.Models.Results;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The login page: the user name and password login; on success the user is saved and the page that asked
    /// for the login goes on (<see cref="TaskCallback"/>), else the login page closes. Registration (RegisterCommand,
    /// QRCodeReigsterCommand) comes with the register pages in a later issue.
    /// </summary>
    public class LoginViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;

        public LoginViewModel()
        {
            _mobileClient = GetClient<AppClient>();
            Username = new ValidatableObject<string>(new IsNotNullOrEmptyRule<string> { ValidationMessage = MobileResources.UserName_NotNull });
            Password = new ValidatableObject<string>(new IsNotNullOrEmptyRule<string> { ValidationMessage = MobileResources.EmptyInvalidTip });
            Version = typeof(LoginViewModel).Assembly.GetName().Version.ToString(3);
        }

        public ValidatableObject<string> Username { get; }

        public ValidatableObject<string> Password { get; }

        /// <summary>
        /// Gets the app's version.
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// Gets or sets what runs once the user is signed in (the page that asked for the login); without it the login page closes.
        /// </summary>
        public Func<Task> TaskCallback { get; set; }

        public ICommand PasswordLoginCommand => new Command(async () =>
        {
            if (IsBusy || !IsValid)
            {
                return;
            }

            var request = new PasswordLoginRequest(Username.Value.Trim(), Password.Value, true);
            await _mobileClient.TryRequestAsync<ClientResponse<AppUserInfo>>(this, request, async response =>
            {
                await PropertyHelper.SetAppUserInfo(response.Data);
                App.Instance.LoginStatus = LoginStatus.SignedIn;
                await TabViewModel.CartCountWrapper.Instance.GetCartCountAsync(false);
                if (TaskCallback != null)
                {
                    await TaskCallback();
                }
                else
                {
                    await NavigationHandler.PopAsync();
                }
            }, async response =>
            {
                await DialogService.AlertAsync(response?.ErrMsg ?? MobileResources.NetException);
            }, busyIndicator: true);
        });

        public ICommand ForgetPasswordCommand => new Command(async () =>
        {
            await NavigationHandler.PushAsync(new ResetPasswordPage(MobileResources.ResetPassword));
        });

        public ICommand GoBackCommand => new Command(async () =>
        {
            await NavigationHandler.PopAsync();
        });

        protected override void AddValidity(IList<IValidity> validities)
        {
            validities.Add(Username);
            validities.Add(Password);
        }
    }
}
