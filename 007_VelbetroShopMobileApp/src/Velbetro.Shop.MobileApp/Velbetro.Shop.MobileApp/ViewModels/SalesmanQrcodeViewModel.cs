/*
 * Lets a salesman pick a shop type, a channel and a delivery shop, and turns that choice into a
 * registration link that the view can show as a QR code. InitialAsync first gets customer info,
 * either from cached properties or from a center-info request. It then starts three list requests
 * that fill the observable collections on the main thread. The selections bound to the view are
 * read by ChangeQrCodeContent, run through ChangeQrCodeCommand, which rebuilds ShopInfo and the
 * link each time. The lists stay empty until InitialAsync has found customer info, since the
 * loaders read HeadCId and AgencyId from it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.MobileApp.Data.Models;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Request.Common;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class SalesmanQrcodeViewModel : AppViewModelBase
    {
        #region Members

        private readonly IMobileClient _mobileClient;
        /// <summary>
        /// Created unset. It is signalled by the center-info callback and by the finally block,
        /// then waited on once after the request.
        /// </summary>
        private readonly AutoResetEvent _waitHandler = new AutoResetEvent(false);
        private bool _showQrCode = false;        
        public ObservableCollection<ShopTypeResult> ShopTypeCollection { get; set; } = new ObservableCollection<ShopTypeResult>();
        public ObservableCollection<ChannelResult> ChannelCollection { get; set; } = new ObservableCollection<ChannelResult>();
        public ObservableCollection<DeliveryShopResult> DeliveryShopCollection { get; set; } = new ObservableCollection<DeliveryShopResult>();
        /// <summary>
        /// Base link with no query. It is shown until all three selections are made, and restored
        /// whenever one of them is missing.
        /// </summary>
        private string _qrCodeValue = "http://path.to.wechat/QrcodeRegister/ShopRegister";
        private ShopTypeResult _selectedShopType;
        private ChannelResult _selectedChannel;
        private DeliveryShopResult _selectedDeliveryShop;
        private string _shopInfo;
        /// <summary>
        /// Supplies HeadCId and AgencyId for the list requests and agencyId for the link. It stays
        /// null until InitialAsync fills it.
        /// </summary>
        private CustomerInfoModel _customerInfo;
        #endregion

        #region Constructors

        public SalesmanQrcodeViewModel() : base()
        {
            _mobileClient = GetClient<AppClient>();
        }

        #endregion

        #region AppViewModelBase Members

        public string QrCodeValue
        {
            get { return _qrCodeValue; }
            set
            {
                SetProperty(ref _qrCodeValue, value);
            }
        }
        public bool ShowQrCode
        {
            get { return _showQrCode; }
            set
            {
                SetProperty(ref _showQrCode, value);
            }
        }
        public string ShopInfo
        {
            get { return _shopInfo; }
            set
            {
                SetProperty(ref _shopInfo, value);
            }
        }
        public ShopTypeResult SelectedShopType
        {
            get { return _selectedShopType; }
            set
            {
                SetProperty(ref _selectedShopType, value);
            }
        }
        public ChannelResult SelectedChannel
        {
            get { return _selectedChannel; }
            set
            {
                SetProperty(ref _selectedChannel, value);
            }
        }
        public DeliveryShopResult SelectedDeliveryShop
        {
            get { return _selectedDeliveryShop; }
            set
            {
                SetProperty(ref _selectedDeliveryShop, value);
            }
        }
        /// <summary>
        /// A new Command is built each time the property is read. Running it only recomputes the
        /// link from the current selections.
        /// </summary>
        public ICommand ChangeQrCodeCommand => new Command(() =>
        {
            ChangeQrCodeContent();
        });

        public async Task InitialAsync()
        {
            // 获取服务团队信息
            _customerInfo = PropertyHelper.GetCustomerInfo();
            if (_customerInfo == null)
            {
                try
                {
                    await _mobileClient.ProcessRequestAsync<ClientResponse<BuyerCenterViewModel>>(
                    args: new CenterInfoRequest(GlobalSettings.MallType),
                    response: async response =>
                    {
                        // Set before the handle is signalled, so the null check after the wait
                        // sees the converted value.
                        _customerInfo = ModelConverter.Convert(response.Data);
                        _waitHandler.Set();
                        await Task.CompletedTask;
                    });
                }
                finally
                {
                    // Signalled in finally so the WaitOne below returns even when the request
                    // throws or never calls the callback.
                    _waitHandler.Set();
                }
                _waitHandler.WaitOne();
                // Both the callback and the finally block may signal, but WaitOne consumes only
                // one signal. Reset clears the leftover signal so a later wait really blocks.
                _waitHandler.Reset();
            }

            // Stops with an alert and pops the page when no info could be had, so the loaders
            // below never run with null customer info.
            if (_customerInfo == null)
            {
                await DialogService.AlertAsync(MobileResources.GetUserInfoFail);
                await NavigationHandler.PopAsync();
                return;
            }

            // The three loads are started without being awaited. InitialAsync therefore returns
            // before the lists arrive, and each list fills on its own.
            GetShopTypesAsync();
            GetChannelsAsync();
            GetDeliveryShopsAsync();
        }

        private async Task GetShopTypesAsync()
        {
            await _mobileClient.ProcessRequestAsync<ClientResponse<List<ShopTypeResult>>>(
            args: new GetShopTypesRequests(_customerInfo.HeadCId),

            response: async response =>
            {
                if (response.Data != null)
                {
                    foreach (var item in response.Data)
                    {
                        // Each item is added on the main thread because the response callback may
                        // run elsewhere and the collection is bound to the view.
                        Device.BeginInvokeOnMainThread(() => ShopTypeCollection.Add(item));
                    }
                }
                await Task.CompletedTask;
            });
        }
        private async Task GetChannelsAsync()
        {
            await _mobileClient.ProcessRequestAsync<ClientResponse<List<ChannelResult>>>(
            args: new GetChannelListRequest(_customerInfo.AgencyId),

            response: async response =>
            {
                if (response.Data != null)
                {
                    foreach (var item in response.Data)
                    {
                        Device.BeginInvokeOnMainThread(() => ChannelCollection.Add(item));
                    }
                }
                await Task.CompletedTask;
            });
        }
        private async Task GetDeliveryShopsAsync()
        {
            await _mobileClient.ProcessRequestAsync<ClientResponse<List<DeliveryShopResult>>>(
            args: new GetDeliveryShopListRequest(_customerInfo.AgencyId),
            response: async response =>
            {
                if (response.Data != null)
                {
                    foreach (var item in response.Data)
                    {
                        Device.BeginInvokeOnMainThread(() => DeliveryShopCollection.Add(item));
                    }
                }
                await Task.CompletedTask;
            });
        }

        #endregion

        #region Validations

        protected override void AddValidity(IList<IValidity> validations)
        {
        }

        #endregion

        private void ChangeQrCodeContent()
        {
            // Names of missing selections become empty strings, so with only shop type "A" chosen,
            // ShopInfo is "A" followed by two spaces.
            ShopInfo = SelectedShopType?.Name + " " + SelectedChannel?.Name + " " + SelectedDeliveryShop?.Name;
            if (SelectedChannel != null && SelectedDeliveryShop != null && SelectedShopType != null)
            {
                // The elapsed milliseconds since a fixed reference moment go into the t parameter,
                // so each generated link differs from the last.
                DateTime dt = Convert.ToDateTime("2019-03-18 00:00:00");
                TimeSpan ts = DateTime.Now - dt;
                // The query carries the shop type, the current customer as salesman, the time
                // value, the channel, the delivery shop and the agency id, in that order, and ends
                // with an ampersand.
                QrCodeValue = $"http://path.to.wechat/QrcodeRegister/ShopRegister?typeId={SelectedShopType.Id}&salesmanId={CurrentCustomerId}&t={ts.TotalMilliseconds}&channelId={SelectedChannel.Id}&deliveryShopId={SelectedDeliveryShop.Id}&agencyId={_customerInfo.AgencyId}&";
                ShowQrCode = true;
                return;
            }
            // If any selection is missing, the link falls back to the base value and the QR code
            // is hidden.
            QrCodeValue = "http://path.to.wechat/QrcodeRegister/ShopRegister";
            ShowQrCode = false;
        }
    }
}
