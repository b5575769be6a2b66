/*
 * Shows one order and the actions its status allows. LoadAsync fetches the order by id and assigns
 * Trade. The Trade setter rebuilds Orders and raises change notices for every derived flag and the
 * total. Each action command goes through ChangeAsync, which sends the request and reloads on
 * success, or opens another page. An "EvaluateSuccess" message for the same order id also triggers
 * a reload. The remembered _tradeId, set by LoadAsync, is what every command acts on, so LoadAsync
 * must run first.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Request.Trade;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// An order's details (TradeDetailPage): the order, its lines, discounts, delivery and payment, and the
    /// actions its status offers: close and pay again while it waits for payment, confirm receipt and track the
    /// delivery while it waits for delivery, complete (and track) once delivered, evaluate once complete.
    /// </summary>
    public class TradeDetailViewModel : AppViewModelBase
    {
        /// <summary>
        /// Server status codes compared with TradeStatus. Success is 0, so it differs from the
        /// ordering of the others.
        /// </summary>
        private const int StatusWaitPay = 1;
        private const int StatusWaitForDeliver = 2;
        private const int StatusDelivered = 3;
        private const int StatusSuccess = 0;
        private const int EvaluationStatusWaiting = 1;

        private readonly IMobileClient _mobileClient;
        private TradeAndOrders _trade;
        private List<TradeOrderViewModel> _orders = new List<TradeOrderViewModel>();
        private long _tradeId;

        public TradeDetailViewModel()
        {
            _mobileClient = GetClient<AppClient>();
            // Read once at construction and sent with the close, repay and load requests.
            IsSwitchAgency = PropertyHelper.GetAppUserInfo()?.IsSwitchAgency ?? false;
            // Once the order is evaluated, it shows what it became.
            MessagingCenter.Subscribe<TradeEvaluationViewModel>(this, "EvaluateSuccess", async sender =>
            {
                // Messages for other orders are ignored. A null Trade on the sender also fails the
                // comparison.
                if (sender.Trade?.Trade.Id == _tradeId)
                {
                    await LoadAsync(_tradeId);
                }
            });
        }

        public bool IsSwitchAgency { get; set; }

        /// <summary>
        /// Gets or sets the order (null until loaded).
        /// </summary>
        public TradeAndOrders Trade
        {
            get => _trade;
            set
            {
                SetProperty(ref _trade, value);
                // A JSON round trip copies each OrderResult's fields into a TradeOrderViewModel,
                // which derives from it and adds the template flags. A null order, or one without
                // lines, gives an empty list.
                Orders = JsonConvert.DeserializeObject<List<TradeOrderViewModel>>(JsonConvert.SerializeObject(value?.Orders ?? new List<OrderResult>()));
                // These members are computed from Trade, so they must be announced by hand
                // whenever Trade changes.
                foreach (var name in new[] { nameof(IsPointsTrade), nameof(TotalPayPrice), nameof(CanClose), nameof(CanRePay), nameof(CanConfirmReceive), nameof(CanTrack), nameof(CanComplete), nameof(CanEvaluate) })
                {
                    OnPropertyChanged(name);
                }
            }
        }

        public List<TradeOrderViewModel> Orders
        {
            get => _orders;
            private set => SetProperty(ref _orders, value);
        }

        /// <summary>
        /// False while Trade is null, because the null comparison fails.
        /// </summary>
        public bool IsPointsTrade => Trade?.Trade.TradeSellType == (int)Velbetro.Shop.Transportation.ExchangeData.Enums.ETradeSellType.Integral;

        /// <summary>
        /// Gets what the order costs: its points, or its price.
        /// </summary>
        public string TotalPayPrice => Trade == null ? string.Empty
            : IsPointsTrade ? string.Format(MobileResources.PointsPrice, Trade.TotalUsedCredits) : Trade.Trade.TradeExpand.TotalPrice.ToCurrencyString();

        /// <summary>
        /// Status is null before loading, so every Can flag is false until then.
        /// </summary>
        public bool CanClose => Status == StatusWaitPay;

        public bool CanRePay => Status == StatusWaitPay && !IsPointsTrade;

        public bool CanConfirmReceive => Status == StatusWaitForDeliver;

        public bool CanTrack => Status == StatusWaitForDeliver || Status == StatusDelivered;

        public bool CanComplete => Status == StatusDelivered;

        /// <summary>
        /// Reaching Trade.Trade is safe here: Status equals 0 only when Trade is loaded, and
        /// &amp;&amp; short-circuits otherwise.
        /// </summary>
        public bool CanEvaluate => Status == StatusSuccess && Trade.Trade.EvaluationStatus == EvaluationStatusWaiting;

        private int? Status => Trade?.Trade.TradeStatus;

        public ICommand ConfirmReceiveCommand => new Command(async () => await ChangeAsync(new ConfirmReceiveRequest(_tradeId)));

        public ICommand CloseCommand => new Command(async () =>
            await ChangeAsync(new CloseTradeRequest(new CloseTradeModel { TradeId = _tradeId, IsSwitchAgency = IsSwitchAgency })));

        public ICommand CompleteCommand => new Command(async () =>
        {
            if (await ChangeAsync(new CompleteBuyerTradeRequest(_tradeId)))
            {
                // Announced only when the server accepted completion; a refusal sends nothing.
                MessagingCenter.Send(this, "CompleteOrderSuccess");
            }
        });

        /// <summary>
        /// Gets the command that asks for a new Xendit invoice of the unpaid order and opens it to be paid.
        /// </summary>
        public ICommand RePayCommand => new Command(async () =>
        {
            // Ignores taps while another request keeps the page busy.
            if (IsBusy)
            {
                return;
            }

            var request = new RePayTradeRequest(new SubmitTradeModel { TradeId = _tradeId, IsSwitchAgency = IsSwitchAgency });
            await _mobileClient.TryRequestAsync<ClientResponse<CommonResult<SubmitTradeResult>>>(this, request, async response =>
            {
                // Data carries its own success flag. For example, a server reply with IsSuccess
                // false and an empty Message shows the generic invoice failure text.
                if (!response.Data.IsSuccess)
                {
                    await DialogService.AlertAsync(string.IsNullOrEmpty(response.Data.Message) ? MobileResources.Message_XenditInvoice_Failed : response.Data.Message);
                    return;
                }

                // The invoice link and the order id go to the invoice page.
                await NavigationHandler.PushAsync(new XenditInvoicesPage(response.Data.Data.XenditInvoicesURL, _tradeId));
            }, busyIndicator: true);
        });

        public ICommand TrackCommand => new Command(async () =>
        {
            if (IsBusy)
            {
                return;
            }

            await _mobileClient.TryRequestAsync<ClientResponse<TradeInMapViewModel>>(this, new GetOrderPositionRequest(_tradeId), async response =>
            {
                // The response's driver and customer coordinates become two map markers. The
                // estimated arrival is formatted into the tip text.
                var position = response.Data;
                await NavigationHandler.PushAsync(new LogisticsInfoPage(new TradePositionInfo
                {
                    Markers = new List<MarkerInfo>
                    {
                        new MarkerInfo { Title = position.DriverName, Latitude = position.DriverLat, Longitude = position.DriverLng, AssetIconFileName = "driver.png" },
                        new MarkerInfo { Title = position.ShopName, Latitude = position.CustomerLat, Longitude = position.CustomerLng, AssetIconFileName = "shop.png" }
                    },
                    AlmostArrivedTimeTip = string.Format(MobileResources.LogisticsInfo_AlmostArrivedTimeTip, position.EstimatedTimeOfArrival),
                    DriverNameTip = position.DriverName,
                    DriverPhoneTip = position.DriverMobile,
                    ShopNameTip = position.ShopName,
                    ShopAddressTip = position.ShopAddress,
                    ShopPhoneTip = position.ShopMobile
                }));
            }, busyIndicator: true);
        });

        public ICommand EvaluateCommand => new Command(async () => await NavigationHandler.PushAsync(new TradeEvaluationPage(_tradeId)));

        /// <summary>
        /// Loads the order; when it cannot be had, says so and goes back.
        /// </summary>
        public async Task LoadAsync(long tradeId)
        {
            // Stored before the request so that commands, reloads and the evaluation message
            // filter all use this id.
            _tradeId = tradeId;
            await _mobileClient.TryRequestAsync<ClientResponse<TradeAndOrders>>(this, new GetTradeResultRequest(new TradeModel { TradeId = tradeId, IsSwitchAgency = IsSwitchAgency }),
                async response =>
                {
                    // A successful reply without data means the order is gone. The user is told
                    // and the page is popped.
                    if (response.Data == null)
                    {
                        await DialogService.AlertAsync(MobileResources.TradeDetail_OrderNotExists);
                        await NavigationHandler.PopAsync(true);
                        return;
                    }

                    Trade = response.Data;
                },
                async response =>
                {
                    // The failure callback falls back to the generic text when the response or its
                    // message is null.
                    await DialogService.AlertAsync(response?.ErrMsg ?? MobileResources.TradeDetail_GetTradeError);
                    await NavigationHandler.PopAsync(true);
                }, busyIndicator: true);
        }

        /// <summary>
        /// Sends an action on the order and loads the order again; false when the server refused it (its
        /// message is shown).
        /// </summary>
        private async Task<bool> ChangeAsync(IClientRequest<ClientResponse> request)
        {
            // Returns false without sending while busy, so a command's follow-up step, such as the
            // complete message, is skipped.
            if (IsBusy)
            {
                return false;
            }

            // Set only inside the success callback, so a refused request yields false.
            var changed = false;
            await _mobileClient.TryRequestAsync<ClientResponse>(this, request, async response =>
            {
                changed = true;
                // Reloads so that the status and every Can flag reflect the change.
                await LoadAsync(_tradeId);
            }, busyIndicator: true);
            return changed;
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
