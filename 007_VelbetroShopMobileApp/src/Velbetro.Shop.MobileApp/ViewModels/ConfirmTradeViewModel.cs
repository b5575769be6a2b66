/*
 * View model for the trade confirmation screen. LoadTradeAsync asks the server to confirm a trade,
 * using the chosen coupon (AwardId) and the user's agency-switch flag. When it succeeds,
 * GetConfirmTradeData copies the returned trade, its orders and its price figures into bindable
 * properties, the Trade display object and the one-entry ItemTrade address list. If the caller has
 * already set Address, it replaces the receiver fields that came from the server.
 * UpdateDeliveryPrice reads Address and the loaded Trade, so it must run after a load and an
 * address assignment. The commands open address, voucher and bank-account pages, and the voucher
 * page receives the identifiers filled in by the last load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Linq;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Request.Trade;
using Velbetro.Shop.MobileApp.Views;
using ValleLia.Data;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Velbetro.Shop.WX.ExchangeData.Models.Results;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// Holds one trade's confirmation state. Every figure is replaced on each successful load, not
    /// merged.
    /// </summary>
    public class ConfirmTradeViewModel : AppViewModelBase
    {
        #region Fields
        /// <summary>
        /// Assigned once in the constructor from GetClient&lt;AppClient&gt;(). Both server requests
        /// in this class go through it.
        /// </summary>
        private readonly ValleLia.Mobile.Client.IMobileClient client;
        /// <summary>
        /// Stays null until the first SelectBankAccount call. After that it holds the most recently
        /// created popup, and its null state decides whether the push is animated.
        /// </summary>
        private BankAccountsPopupPage selectBankAccountPopup;
        #endregion

        #region Properties

        /// <summary>
        /// When non-null during a load, its province, city, county and address override the
        /// server's receiver fields. UpdateDeliveryPrice dereferences it, so it must be set before
        /// that call.
        /// </summary>
        public AddressResult Address { get; set; }
        /// <summary>
        /// Cleared and refilled with exactly one Trade that carries only receiver address fields,
        /// each time confirmation data is applied.
        /// </summary>
        public ObservableCollection<Trade> ItemTrade { get; set; }
        /// <summary>
        /// Replaced wholesale by GetConfirmTradeData. As a plain auto-property, assigning it raises
        /// no change notification of its own.
        /// </summary>
        public TradeAndOrdersInfo Trade { get; set; }
        private string buyerMemo;
        private int voucherAvailableCount;
        private decimal voucherAmount;
        private long voucherId;
        private string paymentType;
        private bool IsNonTop;
        private bool isShowBankAccount = false;
        private AgencyBankAccountResult selectedBankAccount = null; 
        private bool isShowVoucherValue;
        private decimal totalPrice;
        private decimal discountAfterTotal;
        private bool isShowVoucherCalc;
        private decimal totalDiscount;
        private decimal deliveryPrice;
        private long awardId;
        private decimal totalPayment;
        private decimal discount;
        private decimal adminFree;
        private decimal productTotalPrice;

        public string PaymentType { get => paymentType; set => SetProperty(ref paymentType, value); }
        public bool IsShowBankAccount { get => isShowBankAccount; set => SetProperty(ref isShowBankAccount, value); }
        /// <summary>
        /// Reset to an empty AgencyBankAccountResult whenever the bank popup opens, then set by the
        /// popup's callback.
        /// </summary>
        public AgencyBankAccountResult SelectedBankAccount { get => selectedBankAccount; set => SetProperty(ref selectedBankAccount, value, "SelectedBankAccount"); }
        public List<string> DeliveryMethods { get; set; }
        public int SelectedDeliveryMethodIndex { get; set; }

        public string BuyerMemo { get => buyerMemo; set => SetProperty(ref buyerMemo, value); }

        public int VoucherAvailableCount { get => voucherAvailableCount; set => SetProperty(ref voucherAvailableCount, value); }

        public decimal VoucherAmount { get => voucherAmount; set => SetProperty(ref voucherAmount, value); }

        private bool isSwitch = true;
        public bool IsSwitch
        { get => isSwitch; set => SetProperty(ref isSwitch, value); }
        public long VoucherId { get => voucherId; set => SetProperty(ref voucherId, value); }

        /// <summary>
        /// BuyerId, TradePrice and TradeId are filled by GetConfirmTradeData and passed to the
        /// voucher page. They stay 0 until a load succeeds.
        /// </summary>
        public long BuyerId { get; set; }

        /// <summary>
        /// Price before the coupon is taken off: TotalPrice + CouponCutPrice. For example, 90 + 10
        /// gives 100.
        /// </summary>
        public decimal TradePrice { get; set; }

        public long TradeId { get; set; }

        public bool IsShowVoucherValue { get => isShowVoucherValue; set => SetProperty(ref isShowVoucherValue, value); }

        public decimal TotalPrice { get => totalPrice; set => SetProperty(ref totalPrice, value); }

        public decimal DiscountAfterTotal { get => discountAfterTotal; set => SetProperty(ref discountAfterTotal, value); }

        public bool IsShowVoucherCalc { get => isShowVoucherCalc; set => SetProperty(ref isShowVoucherCalc, value); }

        public decimal TotalDiscount { get => totalDiscount; set => SetProperty(ref totalDiscount, value); }

        public decimal DeliveryPrice { get => deliveryPrice; set => SetProperty(ref deliveryPrice, value); }

        /// <summary>
        /// Sent as CouponId in the confirm request, so a voucher chosen earlier is applied on the
        /// next load. It defaults to 0.
        /// </summary>
        public long AwardId { get => awardId; set => SetProperty(ref awardId, value); }

        /// <summary>
        /// Set to the trade's GoodsPrice through a chained assignment inside GetConfirmTradeData.
        /// </summary>
        public decimal TotalPayment { get => totalPayment; set => SetProperty(ref totalPayment, value); }

        public decimal Discount { get => discount; set => SetProperty(ref discount, value); }

        public decimal AddminFree { get => adminFree; set => SetProperty(ref adminFree, value); }

        public decimal ProductTotalPrice { get => productTotalPrice; set => SetProperty(ref productTotalPrice, value); }

        public bool isSubmit { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates empty containers so bindings have non-null targets before any load.
        /// </summary>
        public ConfirmTradeViewModel()
        {
            client = GetClient<AppClient>();
            Trade = new TradeAndOrdersInfo();
            DeliveryMethods = new List<string> { MobileResources.Delivery };
            SelectedDeliveryMethodIndex = 1;
            ItemTrade = new ObservableCollection<Trade>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows a loading dialog and sends the confirm request. The first callback handles a
        /// response; the third clears IsBusy and hides the loading dialog. succRes is invoked only
        /// when data is present and the trade status is -3, after the properties have been filled,
        /// so the caller sees populated values.
        /// </summary>
        async public Task LoadTradeAsync(long tradeId, Action<ConfirmTradeViewModel> succRes)
        {
            IsBusy = true;
            DialogService.ShowLoading(MobileResources.Loading, MaskType.Clear);

            bool isSwitchAgency = false;
            var userInfo = PropertyHelper.GetAppUserInfo();
            // With no stored user info the flag stays false.
            isSwitchAgency = userInfo != null && userInfo.IsSwitchAgency;

            var request = new ConfirmTradeRequest(new ConfirmTradeModel { TradeId = tradeId, CouponId = AwardId, IsSwitchAgency = isSwitchAgency });
            await client.ProcessRequestAsync(request, async response =>
            {
                // With no trade data, the user is alerted and the page is popped once the alert is
                // dismissed.
                if (response.Data == null)
                {
                    var alertConfig = new AlertConfig
                    {
                        Message = MobileResources.TradeError,
                        OnAction = async () =>
                        {
                            await NavigationHandler.PopAsync();
                        }
                    };
                    DialogService.Alert(alertConfig);
                }
                else
                {
                    var trades = response.Data;
                    // Only status -3 continues to confirmation. Any other status alerts the user,
                    // pushes the trade detail page, and then calls RemoveLastButOnePage, which
                    // runs after that push.
                    if (trades.Trade.TradeStatus != -3)
                    {
                        var alertCon = new AlertConfig
                        {
                            Message = MobileResources.TradeStatusError,
                            OnAction = async () =>
                            {
                                await NavigationHandler.PushAsync(new TradeDetailPage(trades.Trade.Id));
                                NavigationHandler.RemoveLastButOnePage();
                            }
                        };
                        DialogService.Alert(alertCon);
                    }
                    else
                    {
                        GetConfirmTradeData(trades);
                        succRes?.Invoke(this);
                    }
                }
                await System.Threading.Tasks.Task.CompletedTask;
            }, async response =>
            {
                if (response != null)
                {
                    string errMsg = $"{response.ErrCode}:{response.ErrMsg}";
                }
                else
                {
                    string errMsg = MobileResources.NetException;
                }
                await System.Threading.Tasks.Task.CompletedTask;
            }, async response =>
            {
                // Runs in the third callback, so the busy flag and the loading dialog are cleared
                // together.
                IsBusy = false;
                DialogService.HideLoading();
                await System.Threading.Tasks.Task.CompletedTask;
            });
        }

        /// <summary>
        /// Maps a confirm response onto the view model. ItemTrade is cleared first, so a repeated
        /// load does not stack entries. Then the scalar totals are set, the orders are converted,
        /// Trade is rebuilt, and finally the address entry is added.
        /// </summary>
        private void GetConfirmTradeData(TradeAndOrders tradeAndOrders)
        {
            ItemTrade.Clear();
            var response = tradeAndOrders;
            BuyerId = response.Trade.BuyerId;
            // Adds the coupon cut back onto the paid total, giving the pre-coupon amount the
            // voucher page works from.
            TradePrice = response.Trade.TradeExpand.TotalPrice + response.Trade.TradeExpand.CouponCutPrice;
            TradeId = response.Trade.Id;
            VoucherAvailableCount = response.UsableCoupon;
            VoucherId = response.CouponId;
            // Total without delivery. For example, TotalPrice 95 with DeliveryPrice 5 gives 90.
            DiscountAfterTotal = response.Trade.TradeExpand.TotalPrice - response.Trade.TradeExpand.DeliveryPrice;
            TotalPrice = response.Trade.TradeExpand.TotalPrice;
            // Amount taken off the goods. For example, GoodsPrice 120, TotalPrice 95 and
            // DeliveryPrice 5 give 120 − 95 + 5 = 30. The same formula is repeated inside the
            // rebuilt Trade.
            TotalDiscount = response.Trade.TradeExpand.GoodsPrice - response.Trade.TradeExpand.TotalPrice + response.Trade.TradeExpand.DeliveryPrice;

            var orderList = new List<Order>();
            // Counts from 1 and is compared with Orders.Count, so IsLastIndex is true only for the
            // final order.
            var index = 0;
            foreach (var order in response.Orders)
            {
                // Incremented before the item is built, so the first order gets index 1.
                index++;
                var orderItem = new Order
                {
                    ImageUrl = order.ImageUrl,
                    ProductName = order.ProductName,
                    SkuName = order.SkuName,
                    IsHasCompositeProducts = order.OrderCompositeProducts?.Count > 0,
                    OrderCompositeProducts = (from x in order.OrderCompositeProducts ?? new List<OrderCompositeProductResult>()
                                              select new OrderCompositeProductResult
                                              {
                                                  // Composite entries are copied field by field. A
                                                  // null source list becomes an empty list, and
                                                  // IsHasCompositeProducts is false in that case
                                                  // because the null-conditional comparison yields
                                                  // false.
                                                  ProductName = x.ProductName,
                                                  SkuName = x.SkuName,
                                                  ProductCount = x.ProductCount
                                              }).ToList(),

                    UsedCredits = order.UsedCredits,
                    ProductCount = order.ProductCount,
                    TotalUsedCredits = order.UsedCredits * order.ProductCount,
                    IsGift = (order.FinalPrice == 0 && order.Pid != 0),

                    SkuPrice = order.SkuPrice,
                    MiaoShaPrice = (order.AfterDiscountPrice > decimal.Zero ? order.AfterDiscountPrice : order.MiaoShaPrice),
                    IsMiaoSha = order.MiaoShaPrice > 0 && order.IsAfterDiscountTotalPrice,
                    IsSku = !(order.MiaoShaPrice > 0),
                    IsHasMoneyOffPromotion = (order.FullCutPromDetailId > 0 || order.FullcutDiscountPrice > 0),
                    FullcutDiscountPrice = order.FullcutDiscountPrice,
                    IsHasPromotion = (order.DiscountPromDetailId > 0 || order.RebateDiscountPrice > 0),
                    RebateDiscountPrice = order.RebateDiscountPrice,

                    FinalPrice = (response.Trade.TradeSellType == (int)ETradeSellType.Integral ?
                    (order.UsedCredits * order.ProductCount) : order.FinalPrice),

                    IsGetPoints = (order.GotCredits * order.ProductCount) > 0,
                    TotalGetPonts = (order.GotCredits * order.ProductCount),
                    IsUserPoints = order.UsedCredits > 0,
                    IsLastIndex = (index == response.Orders.Count)
                };

                // A money-off promotion forces IsMiaoSha to true even when the flash-price test
                // above was false.
                if (orderItem.IsHasMoneyOffPromotion)
                {
                    orderItem.IsMiaoSha = true;
                }

                // Items keep the server's order sequence, which IsLastIndex relies on.
                orderList.Add(orderItem);
            }

            // The nested chained assignments also set the view model's TotalPayment to GoodsPrice
            // and DeliveryPrice to the trade's delivery price. Integral trades are marked through
            // IsCredits, and each order's FinalPrice for such trades becomes UsedCredits ×
            // ProductCount, for example 50 × 2 = 100.
            Trade = new TradeAndOrdersInfo
            {
                Trade = new Trade
                {
                    Id = response.Trade.Id,
                    TradeStatus = response.Trade.TradeStatus,
                    ReceiverName = response.Trade.ReceiverName,
                    ReceiverPhone = response.Trade.ReceiverPhone,
                    ReceiverProvince = response.Trade.ReceiverProvince,
                    ReceiverCity = response.Trade.ReceiverCity,
                    ReceiverZone = response.Trade.ReceiverZone,
                    ReceiverBlock = response.Trade.ReceiverBlock,
                    ReceiverAddress = response.Trade.ReceiverAddress,
                    CreateTime = response.Trade.CreateTime,
                    IsCredits = response.Trade.TradeSellType == (int)ETradeSellType.Integral,
                    Credits = response.Credits,
                    ProductCount = response.Trade.TradeExpand.ProductCount,
                    ProductTotalPrice = TotalPayment = (decimal)response.Trade.TradeExpand.GoodsPrice,
                    OrderTotalMoneyOff = response.OrderFull,
                    OrderTotalDiscount = response.OrderDis,
                    TradeTotalMoneyOff = response.Trade.TradeExpand.FullCut,
                    TradeTotalDiscount = response.Trade.TradeExpand.DisCount,
                    TotalDiscount = response.Trade.TradeExpand.GoodsPrice - response.Trade.TradeExpand.TotalPrice + response.Trade.TradeExpand.DeliveryPrice,
                    DiscountAfterTotal = response.Trade.TradeExpand.TotalPrice - response.Trade.TradeExpand.DeliveryPrice,
                    TotalGetPoints = response.TotalGotCredits,

                    DeliveryPrice = DeliveryPrice = (decimal)response.Trade.TradeExpand.DeliveryPrice,
                    TotalCostPoints = response.TotalUsedCredits,
                    BalancePayment = response.Trade.TradeExpand.PrePayPrice,
                    TotalPrice = response.Trade.TradeExpand.TotalPrice,
                    TotalCountDesc = ""
                },
                Orders = orderList
            };

            // The chained assignments write Address into both the display entry and Trade.Trade.
            // ReceiverBlock is not copied in this branch, so the entry has no block while
            // Trade.Trade keeps the server's value.
            if (Address != null)
            {
                ItemTrade.Add(new Trade
                {
                    ReceiverProvince = Trade.Trade.ReceiverProvince = Address.regionProvince,
                    ReceiverCity = Trade.Trade.ReceiverCity = Address.districtCity,
                    ReceiverZone = Trade.Trade.ReceiverZone = Address.districtCounty,
                    ReceiverAddress = Trade.Trade.ReceiverAddress = Address.address
                });
            }
            else
            {
                // Without a chosen address, the entry mirrors the server's receiver fields,
                // including the block.
                ItemTrade.Add(new Trade
                {
                    ReceiverProvince = Trade.Trade.ReceiverProvince,
                    ReceiverCity = Trade.Trade.ReceiverCity,
                    ReceiverZone = Trade.Trade.ReceiverZone,
                    ReceiverBlock = Trade.Trade.ReceiverBlock,
                    ReceiverAddress = Trade.Trade.ReceiverAddress
                });
            }
        }

        /// <summary>
        /// Builds a new popup on every call rather than reusing the stored one. The freshly reset
        /// SelectedBankAccount is passed in, and the popup's callback writes the choice back.
        /// </summary>
        async Task SelectBankAccount()
        {
            // Measured before the field is overwritten below, so it is true only on the very first
            // call.
            var isFirst = (selectBankAccountPopup == null);
            SelectedBankAccount = new AgencyBankAccountResult();
            selectBankAccountPopup = new BankAccountsPopupPage(acc =>
            {
                SelectedBankAccount = acc;
            }, SelectedBankAccount);

            // The second argument is the animate flag, so the first opening is not animated and
            // later openings are.
            await PopupNavigation.Instance.PushAsync(selectBankAccountPopup, !isFirst);
        }
        #endregion


        #region Commands
        /// <summary>
        /// Each read of a command property creates a new Command instance.
        /// </summary>
        public ICommand ChangeAddresCommand => new Command(async () =>
        {
            // Opens the address page with true passed to its constructor. The chosen address is
            // expected to come back through Address.
            await NavigationHandler.PushAsync(new AddressCenterPage(true));
        });
        public ICommand SelectBankAccountCommand => new Command(async () => await SelectBankAccount());
        public ICommand GotoVoucherChooseCommand => new Command(async () =>
        {
            // Uses the values from the last successful load. Before any load, all three are 0.
            await NavigationHandler.PushAsync(new VoucherChoosePage(this.BuyerId, this.TradePrice, this.TradeId));
        });
        #endregion

        #region Validations
        /// <summary>
        /// Registers no validation rules, so this view model adds nothing to the base validation
        /// list.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
        #endregion

        /// <summary>
        /// Sends the trade id, the province and city from Address, and the loaded product count.
        /// Both callbacks do nothing, so the response is not applied to DeliveryPrice or Trade
        /// here. Needs Address to be set and Trade.Trade to be loaded first.
        /// </summary>
        public async Task UpdateDeliveryPrice()
        {
            bool isSwitchAgency = false;
            var userInfo = PropertyHelper.GetAppUserInfo();
            // Same agency-switch lookup as LoadTradeAsync. It is false when no user info is
            // stored.
            isSwitchAgency = userInfo != null && userInfo.IsSwitchAgency;

            var request = new TradeExpandUpdateDeliveryPriceRequest(new TradeExpandUpdateModel
            {
                TradeId = this.Trade.Trade.Id,
                Address = new AddressParameter() { regionProvince = this.Address.regionProvince, districtCity = this.Address.districtCity },
                ProductCount = this.Trade.Trade.ProductCount,
                IsSwitchAgency = isSwitchAgency
            });

            await client.ProcessRequestAsync(request,
                async response =>
                {
                    await Task.CompletedTask;
                },
                async response =>
                {
                    await Task.CompletedTask;
                });
        }
    }
}
