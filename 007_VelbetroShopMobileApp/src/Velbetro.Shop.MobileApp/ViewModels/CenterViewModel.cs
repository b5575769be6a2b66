using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The personal centre: who the user is (name, agency, channel, points), the menu of the user's pages and
    /// logout.
    /// </summary>
    public class CenterViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;
        private BuyerCenterViewModel _center;

        public CenterViewModel()
        {
            _mobileClient = GetClient<AppClient>();
        }

        /// <summary>
        /// Gets the user's centre information from the server (null until loaded).
        /// </summary>
        public BuyerCenterViewModel Center
        {
            get => _center;
            private set => SetProperty(ref _center, value);
        }

        /// <summary>
        /// Gets the command that opens my orders on the tab of its parameter ("All", "WaitPay", "WaitForDeliver", ...).
        /// </summary>
        public ICommand GotoTradeListCommand => new Command<string>(async filter => await App.Instance.GotoOrderPageCommand(filter));

        public ICommand GotoVoucherCenterCommand => new Command(async () => await NavigationHandler.PushAsync(new VoucherCenterPage()));

        public ICommand GotoVoucherCouponCommand => new Command(async () => await NavigationHandler.PushAsync(new VoucherCouponPage()));

        public ICommand GotoFavoriteCommand => new Command(async () => await NavigationHandler.PushAsync(new FavoritePage()));

        public ICommand GotoPurchaseHistoryCommand => new Command(async () => await NavigationHandler.PushAsync(new PurchaseHistoryPage()));

        public ICommand GotoCustomerAddressCommand => new Command(async () => await NavigationHandler.PushAsync(new AddressCenterPage()));

        public ICommand GotoResetPasswordCommand => new Command(async () => await NavigationHandler.PushAsync(new ResetPasswordPage(MobileResources.ResetPassword)));

        public ICommand GotoRewardCommand => new Command(async () => await NavigationHandler.PushAsync(new RewardPage()));

        public ICommand GotoPointCommand => new Command(async () => await NavigationHandler.PushAsync(new PointPage()));

        public ICommand GotoNoticeListCommand => new Command(async () => await NavigationHandler.PushAsync(new NoticeListPage()));

        public ICommand GotoNotificationListCommand => new Command(async () => await App.Instance.GotoNotificationPageCommand());

        public ICommand GotoDealerComplainCommand => new Command(async () => await NavigationHandler.PushAsync(new DealerComplainListPage()));


        public ICommand GotoChangePasswordCommand => new Command(async () => await NavigationHandler.PushAsync(new ChangePasswordPage()));

        public ICommand GotoAgencyAssignmentCommand => new Command(async () => await NavigationHandler.PushAsync(new AgencyAssignmentPage()));

        /// <summary>
        /// Gets the command that opens a salesman's register QR code (offered to salesmen).
        /// </summary>
        public ICommand GotoSalesmanQrcodeCommand => new Command(async () => await NavigationHandler.PushAsync(new SalesmanQrcodePage()));

        /// <summary>
        /// Gets the command that opens the agency's recommend QR codes (offered to agency managers).
        /// </summary>
        public ICommand GotoAgencyQrcodeCommand => new Command(async () => await NavigationHandler.PushAsync(new AgencyQrcodePage()));

        public ICommand LogoutCommand => new Command(async () =>
        {
            if (IsBusy)
            {
                return;
            }

            await _mobileClient.TryRequestAsync<ClientResponse>(this, new LogoutRequest(), response => Task.CompletedTask, busyIndicator: true);
            await PropertyHelper.SetAppUserInfo(null);
            await PropertyHelper.SetCustomerInfoAsync(null);
            App.Instance.LoginStatus = LoginStatus.SignedOut;
            TabViewModel.CartCountWrapper.Instance.Count = 0;
            Center = null;
            await NavigationHandler.SetMainPageToHome();
        });

        /// <summary>
        /// Loads the user's centre information for the mall shown, and keeps it as the customer's information.
        /// </summary>
        public async Task InitAsync()
        {
            await _mobileClient.TryRequestAsync<ClientResponse<BuyerCenterViewModel>>(this, new CenterInfoRequest(GlobalSettings.MallType), async response =>
            {
                Center = response.Data;
                await PropertyHelper.SetCustomerInfoAsync(ModelConverter.Convert(response.Data));
            });
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
