using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Xamarin.Controls;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Cart;
using Velbetro.Shop.MobileApp.Request.Misosha;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The flash sale page: the flash sale of the tab shown (Underway: the one running now, Pending: the next to
    /// start, Next: the one after it) or the one asked for, the countdown to its end (running) or start, and its
    /// products, each chosen with a quantity within what remains and the limit per customer; the chosen ones are
    /// bought as an order of their own (ConfirmTradePage).
    /// </summary>
    public class MiaoshaListViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;
        private bool _hasMiaosha;
        private string _imageUrl;
        /// <summary>
        /// The page opens on the tab of the flash sale running now.
        /// </summary>
        private string _filterType = "Underway";
        private string _countDownText;
        private bool _buyable;
        private long? _miaoshaId;
        private DateTime _countDownTo;
        /// <summary>
        /// This counts the countdowns started. A timer keeps ticking only while its own number is
        /// still the latest.
        /// </summary>
        private int _countDowns;

        public MiaoshaListViewModel()
        {
            _mobileClient = GetClient<AppClient>();
            Title = MobileResources.ResourceManager.GetString("MiaoshaListPage_Title");
        }

        public ObservableCollection<MiaoshaItemViewModel> ProductCollection { get; } = new ObservableCollection<MiaoshaItemViewModel>();

        public bool HasMiaosha
        {
            get => _hasMiaosha;
            set => SetProperty(ref _hasMiaosha, value);
        }

        public string ImageUrl
        {
            get => _imageUrl;
            set => SetProperty(ref _imageUrl, value);
        }

        /// <summary>
        /// Gets or sets the tab shown: "Underway", "Pending" or "Next".
        /// </summary>
        public string FilterType
        {
            get => _filterType;
            set => SetProperty(ref _filterType, value);
        }

        /// <summary>
        /// Gets the time left until the flash sale ends (under way) or starts, as "1d 02:03:04".
        /// </summary>
        public string CountDownText
        {
            get => _countDownText;
            set => SetProperty(ref _countDownText, value);
        }

        /// <summary>
        /// Gets whether the customer can buy: signed in, and a flash sale under way.
        /// </summary>
        public bool Buyable
        {
            get => _buyable;
            set => SetProperty(ref _buyable, value);
        }

        public bool ShowLoginButton => App.Instance.LoginStatus != LoginStatus.SignedIn;

        public ICommand SwitchCommand => new Command<string>(async filterType =>
        {
            // Switching tabs drops any sale asked for by id, so the load goes by the tab.
            _miaoshaId = null;
            FilterType = filterType;
            await LoadAsync();
        });

        public ICommand RefreshCommand => new Command(async () => await LoadAsync());

        public ICommand GotoLoginPageCommand => new Command(async () => await NavigationHandler.PushAsync(new LoginPage()));

        public ICommand GotoProductDetailCommand => new Command<long>(async productId =>
            await NavigationHandler.PushAsync(new ProductPage(EMallType.Group, productId)));

        /// <summary>
        /// Places the chosen products, in their quantities, as an order at the flash-sale price and opens it to be confirmed.
        /// </summary>
        public ICommand AddToCartCommand => new Command(async () =>
        {
            // Without saved user info, IsSwitchAgency is sent as false.
            var products = new AddProductToCar { BuyType = BuyType.Wholesale, IsSwitchAgency = PropertyHelper.GetAppUserInfo()?.IsSwitchAgency ?? false };
            // Only the chosen products are sent, each with its own BuyCount.
            products.AddProductToCarDetails.AddRange(ProductCollection.Where(item => item.Selected)
                .Select(item => new AddProductToCarDetail { ProductId = item.ProductId, SkuId = item.SkuId, Count = item.BuyCount }));
            // With nothing chosen, only the alert shows and no order is placed.
            if (products.AddProductToCarDetails.Count == 0)
            {
                await DialogService.AlertAsync(MobileResources.PleaseSelectProducts);
                return;
            }

            // The id that comes back is handed to ConfirmTradePage.
            await _mobileClient.TryRequestAsync<ClientResponse<long>>(this, new PlaceOrderMiaoshaRequest(products), async response =>
                await NavigationHandler.PushAsync(new ConfirmTradePage(response.Data)), busyIndicator: true);
        });

        /// <summary>
        /// Shows the flash sale <paramref name="id"/> (on the tab of its state), or without one the one under way.
        /// </summary>
        public async Task InitAsync(long? id)
        {
            _miaoshaId = id;
            await LoadAsync();
        }

        private async Task LoadAsync()
        {
            // Without a channel, both the agency id and the channel id are sent as 0.
            var channel = PropertyHelper.GetChannel();
            IClientRequest<ClientResponse<MiaoshaViewModel>> request = _miaoshaId.HasValue
                ? new GetMiaoshaByIdRequest(_miaoshaId.Value)
                : new GetMiaoshaRequest(FilterType, channel?.AgencyId ?? 0, channel?.Id ?? 0);
            await _mobileClient.TryRequestAsync<ClientResponse<MiaoshaViewModel>>(this, request, async response =>
            {
                var miaosha = response.Data;
                HasMiaosha = miaosha != null;
                ProductCollection.Clear();
                if (HasMiaosha && _miaoshaId.HasValue)
                {
                    // When the sale is loaded by id, the tab follows its state: not yet started
                    // gives Pending, anything else gives Underway.
                    FilterType = miaosha.StartDatetime > DateTime.Now ? "Pending" : "Underway";
                }
                // Buying needs a signed-in user, the Underway tab, and an end time still in the
                // future.
                Buyable = HasMiaosha && !ShowLoginButton && FilterType == "Underway" && miaosha.EndDatetime > DateTime.Now;
                if (!HasMiaosha)
                {
                    CountDownText = null;
                    // Bumping the counter stops the running timer, so it cannot write over the
                    // cleared text.
                    _countDowns++;
                    return;
                }

                ImageUrl = miaosha.ImageUrl;
                // A running sale counts down to its end. Pending and Next count down to their
                // start.
                StartCountDown(FilterType == "Underway" ? miaosha.EndDatetime : miaosha.StartDatetime);
                var query = new MiaoshaProductQueryModel { PromotionId = miaosha.Id };
                await _mobileClient.TryRequestAsync<ClientResponse<EntitySet<MiaoshaProductViewModel>>>(this, new GetMiaoshaProductListRequest(query), products =>
                {
                    // Null entities give an empty product list.
                    foreach (var product in products.Data?.Entities ?? new List<MiaoshaProductViewModel>())
                    {
                        ProductCollection.Add(new MiaoshaItemViewModel(product));
                    }
                    return Task.CompletedTask;
                });
            });
        }

        // Counts down each second to the time given, until it is reached or another flash sale is shown.
        private void StartCountDown(DateTime to)
        {
            // Device.StartTimer repeats while the callback returns true. A stale timer
            // short-circuits to false, so it stops without updating the text.
            var countDown = ++_countDowns;
            _countDownTo = to;
            UpdateCountDown();
            Device.StartTimer(TimeSpan.FromSeconds(1), () => countDown == _countDowns && UpdateCountDown());
        }

        private bool UpdateCountDown()
        {
            // A time already past clamps to zero. The text then shows "0d 00:00:00" and returning
            // false stops the timer.
            var left = _countDownTo - DateTime.Now;
            if (left < TimeSpan.Zero)
            {
                left = TimeSpan.Zero;
            }
            // Days are not padded. For example, 1 day, 2 h, 3 min and 4 s shows as "1d 02:03:04".
            CountDownText = $"{left.Days}d {left.Hours:00}:{left.Minutes:00}:{left.Seconds:00}";
            return left > TimeSpan.Zero;
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }

        /// <summary>
        /// A product of the flash sale: its price against the original one, how much of it sold, the limit per
        /// customer; chosen (<see cref="Selected"/>) with the quantity to buy, from 1 to what the customer may buy.
        /// </summary>
        public class MiaoshaItemViewModel : ExtendedBindableObject
        {
            private bool _selected;
            private int _buyCount;

            public MiaoshaItemViewModel(MiaoshaProductViewModel product)
            {
                ProductId = product.ProductId;
                SkuId = product.SkuId;
                ProductName = product.ProductName;
                SkuName = product.SkuName;
                ImageUrl = product.ImageUrl;
                Price = product.Price;
                OriginalPrice = product.OriginalPrice;
                TotalQuantity = product.TotalQuantity;
                // The sold quantity is the total minus what remains.
                SoldQuantity = product.TotalQuantity - product.RemainQuantity;
                // Integer division truncates, so 7 sold of 30 gives "23%". A total of 0 gives
                // null.
                SoldPercent = product.TotalQuantity > 0 ? $"{SoldQuantity * 100 / product.TotalQuantity}%" : null;
                LimitPerCustomer = product.LimitPerCustomer;
                // A limit of 0 or less means no limit. Otherwise the customer may buy the smaller
                // of what remains and the limit minus what they already bought: remaining 50,
                // limit 5, bought 3 gives 2.
                var canBuy = product.LimitPerCustomer > 0
                    ? Math.Min(product.RemainQuantity, product.LimitPerCustomer - product.HistoryQuantity)
                    : product.RemainQuantity;
                // A negative allowance clamps to 0, so the range is 1..canBuy, or 0..0 when
                // nothing can be bought.
                QuantityRange = new DoubleRange(Math.Min(1, Math.Max(canBuy, 0)), Math.Max(canBuy, 0));
                // The quantity starts at the range's minimum: 1, or 0 when nothing can be bought.
                _buyCount = (int)QuantityRange.Minimum;
            }

            public long ProductId { get; }
            public long SkuId { get; }
            public string ProductName { get; }
            public string SkuName { get; }
            public string ImageUrl { get; }
            public decimal Price { get; }
            public decimal OriginalPrice { get; }
            public int TotalQuantity { get; }
            public int SoldQuantity { get; }
            public string SoldPercent { get; }
            public int LimitPerCustomer { get; }
            public DoubleRange QuantityRange { get; }

            public bool Selected
            {
                get => _selected;
                set => SetProperty(ref _selected, value);
            }

            public int BuyCount
            {
                get => _buyCount;
                set => SetProperty(ref _buyCount, value);
            }

            public ICommand SelectCommand => new Command(() => Selected = !Selected);
        }
    }
}
