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
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.WX.ExchangeData.Models.Results;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The login page: the user name and password login; on success the user is saved and the page that asked
    /// for the login goes on (<see cref="TaskCallback"/>), else the login page closes. Registering starts with the terms,
    /// by itself or from a salesman's register QR code (<see cref="ScanCodeToRegisterModel"/>).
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

        /// <summary>
        /// Gets the salesman's register QR code the registration started from (null when it started without one).
        /// </summary>
        public static ScanCodeRegisterModel ScanCodeToRegisterModel { get; private set; }

        public ICommand PasswordLoginCommand => new Command(async () =>
        {
            // The IsBusy check keeps a second tap from sending another login while one runs.
            // IsValid needs both fields to be non-empty (see AddValidity).
            if (IsBusy || !IsValid)
            {
                return;
            }

            // The user name is trimmed but the password is sent exactly as typed.
            var request = new PasswordLoginRequest(Username.Value.Trim(), Password.Value, true);
            await _mobileClient.TryRequestAsync<ClientResponse<AppUserInfo>>(this, request, async response =>
            {
                // The user is saved and marked signed in before the cart count and the callback
                // run, so what follows sees the signed-in state.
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
                // The response is null when the request failed before any answer came, and then
                // the generic network message is shown.
                await DialogService.AlertAsync(response?.ErrMsg ?? MobileResources.NetException);
            }, busyIndicator: true);
        });

        public ICommand ForgetPasswordCommand => new Command(async () =>
        {
            await NavigationHandler.PushAsync(new ResetPasswordPage(MobileResources.ResetPassword));
        });

        public ICommand RegisterCommand => new Command(async () =>
        {
            // The model is static, so it is cleared here. Otherwise a registration without a code
            // would carry the salesman and agency of an earlier scan.
            ScanCodeToRegisterModel = null;
            await NavigationHandler.PushAsync(new TermAndConditionPage(false));
        });

        /// <summary>
        /// Scans a salesman's register QR code (SalesmanQrcodeViewModel's), then registers with its shop type, channel,
        /// delivery shop and agency.
        /// </summary>
        public ICommand QRCodeReigsterCommand => new Command(async () =>
        {
            var scanner = new ZXingScannerPage();
            // The scanner can report the same code several times. The flag is read and set on the
            // main thread, so only the first result is acted on.
            var scanned = false;
            scanner.OnScanResult += result => Device.BeginInvokeOnMainThread(async () =>
            {
                if (scanned)
                {
                    return;
                }
                scanned = true;
                scanner.IsScanning = false;
                // The scanner page is closed before the alert or the terms page, so neither opens
                // on top of it.
                await NavigationHandler.PopAsync();
                var model = ReadRegisterQrCode(result.Text);
                if (model == null)
                {
                    await DialogService.AlertAsync(MobileResources.QRCodeReigster_Invalid);
                    return;
                }
                // The model is stored only when the code is valid, and it is read later by the
                // registration.
                ScanCodeToRegisterModel = model;
                await NavigationHandler.PushAsync(new TermAndConditionPage(false, model.SalesmanId, model.AgencyId));
            });
            await NavigationHandler.PushAsync(scanner);
        });

        public ICommand GoBackCommand => new Command(async () =>
        {
            await NavigationHandler.PopAsync();
        });

        /// <summary>
        /// Reads a register QR code (…/QrcodeRegister/ShopRegister?typeId=&amp;salesmanId=&amp;t=&amp;channelId=&amp;deliveryShopId=&amp;agencyId=);
        /// null for any other text.
        /// </summary>
        private static ScanCodeRegisterModel ReadRegisterQrCode(string text)
        {
            // Null text counts as empty. There must be exactly one '?', and the path must end with
            // the register route, ignoring case.
            var parts = (text ?? "").Split('?');
            if (parts.Length != 2 || !parts[0].EndsWith("/QrcodeRegister/ShopRegister", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Empty pairs from "&&" are skipped. A repeated key keeps its last value, and a key
            // without '=' gets "".
            foreach (var pair in parts[1].Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var keyValue = pair.Split('=');
                values[keyValue[0]] = keyValue.Length > 1 ? Uri.UnescapeDataString(keyValue[1]) : "";
            }
            // A missing key or a non-numeric value reads as 0, so "salesmanId=abc" gives 0.
            long Read(string key) => values.TryGetValue(key, out var value) && long.TryParse(value, out var number) ? number : 0;
            var model = new ScanCodeRegisterModel
            {
                TypeId = Read("typeId"),
                SalesmanId = Read("salesmanId"),
                ChannelId = Read("channelId"),
                DeliveryShopId = Read("deliveryShopId"),
                AgencyId = Read("agencyId")
            };
            // The salesman and the agency are both required. The other ids may stay 0.
            return model.SalesmanId == 0 || model.AgencyId == 0 ? null : model;
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
            validities.Add(Username);
            validities.Add(Password);
        }
    }
}
