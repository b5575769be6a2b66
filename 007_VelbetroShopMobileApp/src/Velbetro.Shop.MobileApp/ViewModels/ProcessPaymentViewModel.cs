/*
 * Drives the checkout screen for a single trade. It loads the trade from the server and fills the
 * bindable totals, order lines and receiver address. It then decides which payment methods the
 * customer may use and lets the user pick an online channel, which re-prices the trade with a
 * channel fee, before the trade is submitted. LoadTradeAsync must run first: it calls
 * GetConfirmTradeData to build the display state, then GetPaymentInfo to set the IsCOD, IsTOP,
 * IsBank, IsOnline and IsNonTop flags. GotoSelectedPaymentChannel stores PaymentChannel and
 * AdditionalFeeChannel, and SubmitTradeAsync reads those, the flags, the selected bank account and
 * the first ItemTrade entry. Every server call goes through client.ProcessRequestAsync with three
 * callbacks, and the third is where IsBusy and the loading dialog are cleared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Request.Trade;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Velbetro.Shop.WX.ExchangeData.Models.Results;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Acr.UserDialogs;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// View model for the payment page; bindable properties go through SetProperty, so views
    /// refresh when a request callback changes totals, colors or visibility flags.
    /// </summary>
    public class ProcessPaymentViewModel : AppViewModelBase
    {
        /// <summary>
        /// Client created once in the constructor and shared by the confirm, fee re-pricing,
        /// customer-info and submit requests.
        /// </summary>
        private readonly IMobileClient client;
        /// <summary>
        /// Optional address; when set before loading, its fields overwrite the trade's receiver
        /// province, city, zone and address.
        /// </summary>
        public AddressResult Address { get; set; }
        /// <summary>
        /// Receiver address list; GetConfirmTradeData clears it and adds exactly one entry, and
        /// SubmitTradeAsync copies its first entry into the submitted receiver fields.
        /// </summary>
        public ObservableCollection<Trade> ItemTrade { get; set; }
        /// <summary>
        /// Holds the trade header and order lines rebuilt by GetConfirmTradeData; Trade.Trade.Id is
        /// the id sent by the fee and submit requests, so those depend on a completed load.
        /// </summary>
        public TradeAndOrdersInfo Trade { get; set; }
        public string PaymentType { get => paymentType; set => SetProperty(ref paymentType, value); }
        /// <summary>
        /// Null only before the first SelectBankAccount call, which uses that to decide whether the
        /// push is animated.
        /// </summary>
        private BankAccountsPopupPage selectBankAccountPopup;
        private string buyerMemo;
        /// <summary>
        /// Set only by the TOP and bank-transfer branches; while true, SubmitTradeAsync refuses to
        /// submit without a selected account with a non-zero Id.
        /// </summary>
        public bool IsShowBankAccount { get => isShowBankAccount; set => SetProperty(ref isShowBankAccount, value); }

        public AgencyBankAccountResult SelectedBankAccount { get => selectedBankAccount; set => SetProperty(ref selectedBankAccount, value); }

        public List<string> DeliveryMethods { get; set; }

        public int SelectedDeliveryMethodIndex { get; set; } = 1;
        public string BuyerMemo { get => buyerMemo; set => SetProperty(ref buyerMemo, value); }

        public int VoucherAvailableCount { get => voucherAvailableCount; set => SetProperty(ref voucherAvailableCount, value); }

        public decimal VoucherAmount { get => voucherAmount; set => SetProperty(ref voucherAmount, value); }

        /// <summary>
        /// Coupon id returned by the confirm call and sent as CouponId on submit, whereas the
        /// confirm and fee requests send AwardId.
        /// </summary>
        public long VoucherId { get => voucherId; set => SetProperty(ref voucherId, value); }

        public long BuyerId { get; set; }

        /// <summary>
        /// Trade total before the coupon cut, computed as TotalPrice plus CouponCutPrice; for
        /// example 85 + 5 = 90.
        /// </summary>
        public decimal TradePrice { get; set; }

        public long TradeId { get; set; }

        private int voucherAvailableCount;
        private decimal voucherAmount;
        private long voucherId;
        private string paymentType;
        /// <summary>
        /// Copied from the customer info; true sends the submit down the invoice path and keeps it
        /// out of the TOP or bank-transfer choice.
        /// </summary>
        bool IsNonTop = false; 

        /// <summary>
        /// The trade holder and address list are created up front so bindings see non-null objects
        /// before LoadTradeAsync completes.
        /// </summary>
        public ProcessPaymentViewModel()
        {
            client = GetClient<AppClient>();
            Trade = new TradeAndOrdersInfo();
            ItemTrade = new ObservableCollection<Trade>();
        }

        /// <summary>
        /// 获取当前交易信息
        /// </summary>
        /// <param name="tradeId"></param>
        /// <param name="succRes"></param>
        /// <returns></returns>
        public async Task LoadTradeAsync(long tradeId, Action<ProcessPaymentViewModel> succRes)
        {
            // -1 is a sentinel meaning no channel chosen yet; SubmitTradeAsync blocks online
            // payment while AdditionalFeeChannel still holds it.
            PaymentChannel = (EXenditPaymentChannel)(-1);
            AdditionalFeeChannel = (EAdditionalFeeChannel)(-1);


            // Every channel tile goes back to the unselected color and all channel panels are
            // hidden, so a reload starts with nothing chosen.
            BackgroundSelectedPayment = Color.FromHex(ColorBackgroundDisPayment);
            BackgroundPayment = Color.Transparent;
            BackgroundCreditCard = BackgroundQRCode = BackgroundVirtualAccount = BackgroundEWallet = BackgroundEWalletShopeepay = Color.FromHex(ColorBackgroundDisPayment);
            BackgroundSelectedCreditCard = BackgroundSelectedQRCode = BackgroundSelectedVirtualAccount = BackgroundSelectedEWallet = Color.White;

            IsShowCreditCard = IsShowEWallet = IsShowVirtualAcc = IsShowQRCode = IsShowEWalletShopeepay = false;

            // IsSwitchAgency comes from the stored user info and is forwarded on every request;
            // without stored info it keeps its previous value.
            var appUserInfo = PropertyHelper.GetAppUserInfo();
            if (appUserInfo != null)
            {
                IsSwitchAgency = appUserInfo.IsSwitchAgency;
            }

            // IsBusy and the loading dialog are cleared only in the third callback below.
            IsBusy = true;
            DialogService.ShowLoading(MobileResources.Loading, MaskType.Clear);
            // Confirm request carrying the AwardId coupon; the returned TradeAndOrders drives the
            // whole page.
            var request = new ConfirmTradeRequest(new ConfirmTradeModel
            {                
                TradeId = tradeId,
                CouponId = AwardId,
                IsSwitchAgency = IsSwitchAgency
            });
            await client.ProcessRequestAsync<ClientResponse<TradeAndOrders>>(request,
                async response => {
                    if (response.Data != null)
                    {
                        var result = response.Data;

                        // The fee starts at zero on both the result and the view model; only
                        // picking a channel later brings a real fee from the server.
                        AdditionalFee = result.Trade.TradeExpand.AdditionalFee = 0;

                        // GetPaymentInfo copies TotalDiscount again, after GetConfirmTradeData has
                        // recomputed it from this result.
                        this.Discount = TotalDiscount;
                        this.ProductTotalPrice = result.FullTotalPrice;
                        this.TotalPayment = result.Trade.TradeExpand.TotalPrice;

                        // Only a trade in status -3 is filled in here; any other status alerts,
                        // opens the trade detail page and then removes the page below it from the
                        // stack.
                        if (result.Trade.TradeStatus == -3)
                        {
                            // Order matters: GetConfirmTradeData fills Trade and TotalDiscount,
                            // which GetPaymentInfo and succRes then read.
                            this.GetConfirmTradeData(result);

                            await this.GetPaymentInfo(result);

                            // succRes runs only on the -3 path and only after the payment options
                            // have been resolved.
                            succRes?.Invoke(this);
                        }
                        else
                        {
                            DialogService.Alert(new AlertConfig { Message = MobileResources.TradeStatusError, OnAction = async () => {
                                await NavigationHandler.PushAsync(new TradeDetailPage(result.Trade.Id), true);
                                NavigationHandler.RemoveLastButOnePage();
                            } });
                        }
                    }
                    else
                    {
                        // No data at all: alert, then pop back to the previous page.
                        DialogService.Alert(new AlertConfig { Message = MobileResources.TradeError, OnAction = async () =>
                            {
                                await NavigationHandler.PopAsync(true);
                            } });
                    }

                    await Task.CompletedTask;
                },
                async response =>
                {
                    // The failure callback does nothing here; the user only sees the loading
                    // dialog close in the third callback.
                    await Task.CompletedTask;
                },
                async response =>
                {
                    IsBusy = false;
                    DialogService.HideLoading();

                    await Task.CompletedTask;
                });
        }
        #region 拆分方法
        /// <summary>
        /// Rebuilds totals, order lines and receiver address from a confirmed trade. With
        /// GoodsPrice 100, TotalPrice 85 and DeliveryPrice 10, TotalDiscount = 100 - 85 + 10 = 25
        /// and DiscountAfterTotal = 85 - 10 = 75.
        /// </summary>
        private void GetConfirmTradeData(TradeAndOrders tradeAndOrders)
        {
            // Cleared so repeated loads leave a single address entry.
            ItemTrade.Clear();

            var item = tradeAndOrders;

            BuyerId = item.Trade.BuyerId;
            TradePrice = item.Trade.TradeExpand.TotalPrice + item.Trade.TradeExpand.CouponCutPrice;
            TradeId = item.Trade.Id;

            VoucherAvailableCount = item.UsableCoupon;
            VoucherId = item.CouponId;

            this.DiscountAfterTotal = item.Trade.TradeExpand.TotalPrice - item.Trade.TradeExpand.DeliveryPrice;
            this.TotalPrice = item.Trade.TradeExpand.TotalPrice;
            this.TotalDiscount = item.Trade.TradeExpand.GoodsPrice - item.Trade.TradeExpand.TotalPrice + item.Trade.TradeExpand.DeliveryPrice;

            List<Order> _orders = new List<Order>();

            // One-based counter so the last order can be marked; with three orders, only the third
            // gets IsLastIndex.
            int _index = 0;
            foreach (var _order in item.Orders)
            {
                _index += 1;
                // A zero final price with a non-zero Pid marks a gift. MiaoShaPrice above zero
                // sets IsMiaoSha and clears IsSku. For an Integral trade, FinalPrice becomes
                // credits: UsedCredits 50 times ProductCount 2 gives 100.
                Order o = new Order
                {
                    ImageUrl = _order.ImageUrl,
                    ProductName = _order.ProductName,
                    SkuName = _order.SkuName,

                    IsHasCompositeProducts = _order.OrderCompositeProducts?.Count > 0 ? true : false,
                    OrderCompositeProducts = _order.OrderCompositeProducts?.Select(x => new OrderCompositeProductResult
                    {
                        ProductName = x.ProductName,
                        SkuName = x.SkuName,
                        ProductCount = x.ProductCount
                    }).ToList(),

                    UsedCredits = _order.UsedCredits,
                    ProductCount = _order.ProductCount,
                    TotalUsedCredits = _order.UsedCredits * _order.ProductCount,
                    IsGift = _order.FinalPrice == 0 && _order.Pid != 0,
                    SkuPrice = _order.SkuPrice,
                    MiaoShaPrice = _order.MiaoShaPrice,
                    IsMiaoSha = _order.MiaoShaPrice > 0 ? true : false,
                    IsSku = _order.MiaoShaPrice > 0 ? false : true,

                    IsHasMoneyOffPromotion = _order.FullCutPromDetailId > 0 || _order.FullcutDiscountPrice > 0,
                    FullcutDiscountPrice = _order.FullcutDiscountPrice,
                    IsHasPromotion = _order.DiscountPromDetailId > 0 || _order.RebateDiscountPrice > 0,
                    RebateDiscountPrice = _order.RebateDiscountPrice,
                    FinalPrice = item.Trade.TradeSellType == (int)ETradeSellType.Integral ? _order.UsedCredits * _order.ProductCount : _order.FinalPrice,

                    IsGetPoints = _order.GotCredits * _order.ProductCount > 0 ? true : false,
                    TotalGetPonts = _order.GotCredits * _order.ProductCount,
                    IsUserPoints = _order.UsedCredits > 0 ? true : false,
                    IsLastIndex = _index == item.Orders.Count
                };
                _orders.Add(o);

            }
            // Header copy for display; the chained assignments also set the view model's
            // TotalPayment and DeliveryPrice from the same trade values.
            Trade.Trade = new Trade
            {
                Id = item.Trade.Id,
                TradeStatus = item.Trade.TradeStatus,
                ReceiverName = item.Trade.ReceiverName,
                ReceiverPhone = item.Trade.ReceiverPhone,
                ReceiverProvince = item.Trade.ReceiverProvince,
                ReceiverCity = item.Trade.ReceiverCity,
                ReceiverZone = item.Trade.ReceiverZone,
                ReceiverBlock = item.Trade.ReceiverBlock,
                ReceiverAddress = item.Trade.ReceiverAddress,
                CreateTime = item.Trade.CreateTime,
                IsCredits = item.Trade.TradeSellType == (int)ETradeSellType.Integral,
                Credits = item.Credits,
                ProductCount = item.Trade.TradeExpand.ProductCount,
                ProductTotalPrice = TotalPayment = item.Trade.TradeExpand.TotalPrice,
                OrderTotalMoneyOff = item.OrderFull,
                OrderTotalDiscount = item.OrderDis,
                TradeTotalMoneyOff = item.Trade.TradeExpand.FullCut,
                TradeTotalDiscount = item.Trade.TradeExpand.DisCount,
                TotalDiscount = item.Trade.TradeExpand.GoodsPrice - item.Trade.TradeExpand.TotalPrice + item.Trade.TradeExpand.DeliveryPrice,
                DiscountAfterTotal = item.Trade.TradeExpand.TotalPrice - item.Trade.TradeExpand.DeliveryPrice,
                TotalGetPoints = item.TotalGotCredits,
                DeliveryPrice = DeliveryPrice = item.Trade.TradeExpand.DeliveryPrice,
                TotalCostPoints = item.TotalUsedCredits,
                BalancePayment = item.Trade.TradeExpand.PrePayPrice,
                TotalPrice = item.Trade.TradeExpand.TotalPrice,
                TotalCountDesc = ""
            };
            Trade.Orders = _orders;
            // Name and phone are exposed as their own bindable properties so the page can show
            // them without reaching into Trade.
            ReceiverName = Trade.Trade.ReceiverName;
            ReceiverPhone = Trade.Trade.ReceiverPhone;

            // Without an Address the trade's own receiver fields are used; with one, its region
            // fields overwrite both the new entry and Trade.Trade.
            if (this.Address is null)
            {
                var trd = new Trade
                {
                    ReceiverProvince = Trade.Trade.ReceiverProvince,
                    ReceiverCity = Trade.Trade.ReceiverCity,
                    ReceiverZone = Trade.Trade.ReceiverZone,
                    ReceiverBlock = Trade.Trade.ReceiverBlock,
                    ReceiverAddress = Trade.Trade.ReceiverAddress
                };
                ItemTrade.Add(trd);
            }
            else
            {
                var trd = new Trade
                {
                    ReceiverProvince = Trade.Trade.ReceiverProvince = this.Address.regionProvince,
                    ReceiverCity = Trade.Trade.ReceiverCity = this.Address.districtCity,
                    ReceiverZone = Trade.Trade.ReceiverZone = this.Address.districtCounty,
                    ReceiverAddress = Trade.Trade.ReceiverAddress = this.Address.address,
                };
                ItemTrade.Add(trd);
            }
        }

        /// <summary>
        /// Fetches the customer's payment terms and turns them into flags. IsNonTOP sets IsOnline
        /// on its own, then the first match among COD, TOP, bank transfer and none sets the rest. A
        /// customer with CreditPeriodId 3 and no COD, bank transfer or NonTOP becomes TOP and is
        /// asked for a bank account. A customer with IsBankTransfer gets IsBank and IsTOP together.
        /// </summary>
        private async Task GetPaymentInfo(TradeAndOrders tradeAndOrders)
        {
            // Reset first because the callback only ever sets these flags to true.
            IsTOP = IsBank = IsCOD = false;
            var request = new GetCustomerBaseInfoRequest(IsSwitchAgency);
            await this.client.ProcessRequestAsync<ClientResponse<CustomerBaseResult>>(request, async response =>
            {
                CustomerBaseResult customerBase = response.Data;
                IsNonTop = customerBase.IsNonTOP;

                // Hidden by default; only the TOP and bank-transfer branches show the account
                // picker.
                IsShowBankAccount = false;
                if (customerBase.IsNonTOP) //Not TOP, NonTOP
                {
                    IsOnline = true;
                    this.LoadOptionPaymentMethod(EOptionPaymentMethod.IsOnline);                   
                }
                // COD is checked even for NonTOP customers, so IsOnline and IsCOD can both end up
                // true.
                if (customerBase.IsCOD)
                {
                    this.LoadOptionPaymentMethod(EOptionPaymentMethod.IsCOD);
                    IsCOD = true;
                }
                // TOP
                else if (customerBase.CreditPeriodId > 0 && customerBase.IsBankTransfer == false && customerBase.IsCOD == false && customerBase.IsNonTOP == false)
                {
                    this.LoadOptionPaymentMethod(EOptionPaymentMethod.IsTOP);
                    IsTOP = IsShowBankAccount = true;
                    // Opens the account popup at once; the chosen account arrives later through
                    // the popup's callback.
                    await SelectBankAccount();
                }
                else if (customerBase.IsBankTransfer)
                {
                    // Bank transfer also sets IsTOP so the submit guard passes; IsBank then steers
                    // SubmitTradeAsync to IsBankTransfer instead of IsTOP.
                    IsShowBankAccount = IsBank = IsTOP = true;
                    await SelectBankAccount();
                    this.LoadOptionPaymentMethod(EOptionPaymentMethod.IsBankTransfer);
                }
                else if (customerBase.IsBankTransfer == false && customerBase.IsCOD == false && customerBase.IsNonTOP == false && customerBase.CreditPeriodId == 0)
                {
                    this.LoadOptionPaymentMethod(EOptionPaymentMethod.IsDefault);
                }
            });

            // Totals are copied again after the customer request, now using the TotalDiscount
            // computed by GetConfirmTradeData.
            Discount = TotalDiscount;
            ProductTotalPrice = tradeAndOrders.FullTotalPrice;
            TotalPayment = tradeAndOrders.Trade.TradeExpand.TotalPrice;

            await Task.CompletedTask;
        }
        #endregion

        /// <summary>
        /// Channel picker command. Its argument, 1 to 5, chooses the channel, highlights that tile
        /// and hides the other panels. It then re-confirms the trade so the server returns the fee
        /// for that channel. Each read of the property builds a new Command.
        /// </summary>
        public ICommand GotoSelectedPaymentChannel
        {
            get
            {
                return new Command(async (args) =>
                {
                    IsBusy = true;
                    DialogService.ShowLoading(MobileResources.Loading, MaskType.Clear);
                    var param = (args);
                    if (!string.IsNullOrEmpty(param.ToString()))
                    {
                        // Values 4 and 5 share PaymentChannel WALLET and differ only in the fee
                        // channel; a value outside 1 to 5 changes nothing, and the request still
                        // goes out with the current channel.
                        var select = Convert.ToInt32(param);
                        switch (select)
                        {
                            case 1:
                                PaymentChannel = EXenditPaymentChannel.VIRTUAL_ACCOUNT;
                                this.AdditionalFeeChannel = EAdditionalFeeChannel.VIRTUAL_ACCOUNT_FEE;
                                BackgroundCreditCard = Color.FromHex(ColorBackgroundDisPaymentSelected);
                                BackgroundSelectedCreditCard = Color.White;

                                IsShowCreditCard = true;
                                IsShowEWallet = IsShowVirtualAcc = IsShowQRCode = IsShowEWalletShopeepay = false;

                                BackgroundEWalletShopeepay = BackgroundQRCode = BackgroundEWallet = BackgroundVirtualAccount = Color.FromHex(ColorBackgroundDisPayment);
                                BackgroundSelectedEWalletShopeepay = BackgroundSelectedQRCode = BackgroundSelectedEWallet = BackgroundSelectedVirtualAccount = Color.White;
                                break;
                            case 2:
                                this.PaymentChannel = EXenditPaymentChannel.RETAIL_OUTLET;
                                this.AdditionalFeeChannel = EAdditionalFeeChannel.RETAIL_OUTLET_FEE;
                                BackgroundVirtualAccount = Color.FromHex(ColorBackgroundDisPaymentSelected);
                                BackgroundSelectedVirtualAccount = Color.White;

                                IsShowVirtualAcc = true;
                                IsShowEWalletShopeepay = IsShowQRCode = IsShowCreditCard = IsShowEWallet = false;

                                BackgroundQRCode = BackgroundEWalletShopeepay = BackgroundCreditCard = BackgroundEWallet = Color.FromHex(ColorBackgroundDisPayment);
                                BackgroundSelectedQRCode = BackgroundSelectedEWalletShopeepay = BackgroundSelectedCreditCard = BackgroundSelectedEWallet = Color.White;
                                break;
                            case 4:
                                this.PaymentChannel = EXenditPaymentChannel.WALLET;
                                this.AdditionalFeeChannel = EAdditionalFeeChannel.WALLET_FEE;
                                BackgroundEWallet = Color.FromHex(ColorBackgroundDisPaymentSelected);
                                BackgroundSelectedEWallet = Color.White;

                                IsShowEWallet = true;
                                IsShowQRCode = IsShowEWalletShopeepay = IsShowCreditCard = IsShowVirtualAcc = false;

                                BackgroundQRCode = BackgroundEWalletShopeepay = BackgroundVirtualAccount = BackgroundCreditCard = Color.FromHex(ColorBackgroundDisPayment);
                                BackgroundSelectedQRCode = BackgroundSelectedEWalletShopeepay = BackgroundSelectedVirtualAccount = BackgroundSelectedCreditCard = Color.White;
                                break;
                            case 5:
                                this.PaymentChannel = EXenditPaymentChannel.WALLET;
                                this.AdditionalFeeChannel = EAdditionalFeeChannel.EWALLET_SHOPEEPAY_FEE;
                                BackgroundEWalletShopeepay = Color.FromHex(ColorBackgroundDisPaymentSelected);
                                BackgroundSelectedEWalletShopeepay = Color.White;

                                IsShowEWalletShopeepay = true;
                                IsShowQRCode = IsShowEWallet = IsShowCreditCard = IsShowVirtualAcc = false;

                                BackgroundQRCode = BackgroundEWallet = BackgroundVirtualAccount = BackgroundCreditCard = Color.FromHex(ColorBackgroundDisPayment);
                                BackgroundSelectedQRCode = BackgroundSelectedEWallet = BackgroundSelectedVirtualAccount = BackgroundSelectedCreditCard = Color.White;
                                break;
                            case 3:
                                this.PaymentChannel = EXenditPaymentChannel.QR_CODE;
                                this.AdditionalFeeChannel = EAdditionalFeeChannel.QR_CODES_FEE;
                                BackgroundQRCode = Color.FromHex(ColorBackgroundDisPaymentSelected);
                                BackgroundSelectedQRCode = Color.White;

                                IsShowQRCode = true;
                                IsShowEWallet = IsShowEWalletShopeepay = IsShowCreditCard = IsShowVirtualAcc = false;

                                BackgroundEWalletShopeepay = BackgroundVirtualAccount = BackgroundEWallet = BackgroundCreditCard = Color.FromHex(ColorBackgroundDisPayment);
                                BackgroundSelectedEWalletShopeepay = BackgroundSelectedVirtualAccount = BackgroundSelectedEWallet = BackgroundSelectedCreditCard = Color.White;
                                break;
                        }

                        // The fee channel is mapped to a number and parsed back into
                        // EXenditPaymentChannelToConfigure; the -1 sentinel maps to 0, which
                        // Enum.Parse accepts as a numeric string.
                        var request = new ConfirmTradeByFeeConfigurationRequest(new ConfirmTradeModel
                        {
                            TradeId = this.Trade.Trade.Id,
                            CouponId = this.AwardId,
                            PaymentChannel = this.PaymentChannel,
                            CustomerType = ECustomerPaymentMethod.SFC_PAY,
                            IsSwitchAgency = this.IsSwitchAgency,
                            AdditionalFeeChannel = (EXenditPaymentChannelToConfigure)Enum.Parse(typeof(EXenditPaymentChannelToConfigure), ConvertXenditPaymentChannel(this.AdditionalFeeChannel).ToString(), true)
                        });

                        // Success only refreshes totals; a null Data leaves the previous figures
                        // in place.
                        await client.ProcessRequestAsync<ClientResponse<TradeAndOrders>>(request,
               async response => {
                   if(response.Data != null)
                   {
                       var result = response.Data;

                       // Unlike the initial load, TotalPayment here is SubTotal and AdditionalFee
                       // is the server's value for the chosen channel.
                       this.ProductTotalPrice = result.FullTotalPrice;
                       this.Discount = TotalDiscount;
                       this.AdditionalFee = result.Trade.TradeExpand.AdditionalFee;
                       this.TotalPayment = result.Trade.TradeExpand.SubTotal;
                   }
                   await Task.CompletedTask;
               },
               async response =>
               {
                   await Task.CompletedTask;
               },
               async response =>
               {
                   IsBusy = false;
                   DialogService.HideLoading();
                   await Task.CompletedTask;
               });
                        
                    }
                });
            }
        }

        /// <summary>
        /// Set as soon as the submit request returns data, whether the server reports success or
        /// not.
        /// </summary>
        public bool isSubmit { get; set; }
        public string ReceiverName { get => receiverName; set => SetProperty(ref receiverName, value); }
        public string receiverPhone { get; set; }

        public string ReceiverPhone { get => receiverPhoneValue; set => SetProperty(ref receiverPhoneValue, value); }

        /// <summary>
        /// Read from user info on load and sent with every request.
        /// </summary>
        public bool IsSwitchAgency { get; set; }

        /// <summary>
        /// Validates the chosen method, builds a SubmitTradeModel and posts it. Nothing happens
        /// unless GetPaymentInfo enabled COD, online or TOP, and online customers must first pick a
        /// channel.
        /// </summary>
        public async Task SubmitTradeAsync()
        {
            if (IsCOD == false & IsOnline == false && IsTOP == false) return;
            if (IsOnline && AdditionalFeeChannel == (EAdditionalFeeChannel)(-1)) return;

            // A missing or zero-Id account shows an alert and reopens the picker instead of
            // submitting; the user has to submit again after choosing.
            if (this.IsShowBankAccount)
            {
                if (this.SelectedBankAccount == null || this.SelectedBankAccount.Id == 0)
                {
                    await DialogService.AlertAsync(MobileResources.Message_Confirm_SelectPayment, "Message", "OK");
                    await SelectBankAccount();
                    return;
                }
            }

            IsBusy = true;
            DialogService.ShowLoading(MobileResources.Submiting, MaskType.Clear);

            //参数
            var postData = new SubmitTradeModel();
            postData.TradeId = Trade.Trade.Id;
            // A null memo is sent as an empty string.
            postData.Memo = (this.BuyerMemo ?? "");
            postData.CouponId = this.VoucherId;
            // 0 stands for no bank account.
            postData.BankInfoId = this.SelectedBankAccount != null ? this.SelectedBankAccount.Id : 0;

            // Receiver fields come from the first ItemTrade entry, which already holds the
            // overriding Address when one was set.
            if (ItemTrade.Count > 0)
            {
                var first = ItemTrade.FirstOrDefault();
                postData.ReceiverProvince = first.ReceiverProvince;
                postData.ReceiverCity = first.ReceiverCity;
                postData.ReceiverBlock = first.ReceiverBlock;
                postData.ReceiverZone = first.ReceiverZone;
                postData.ReceiverAddress = first.ReceiverAddress;
            }
            // 无需考虑穿梭接口，无信用期可以走 COD
            postData.IsCOD = this.IsCOD;

            // Customers that are neither COD nor NonTOP go either TOP or bank transfer: IsTOP
            // without IsBank sends IsTOP, anything else sends IsBankTransfer. NonTOP customers set
            // neither and pay through the invoice.
            if (this.IsCOD == false && this.IsNonTop == false)
            {
                if (this.IsTOP && !IsBank)
                {
                    postData.IsTOP = true;
                }
                else
                {
                    postData.IsBankTransfer = true; //走线下汇款（暂时先不支持信用期汇款）
                }
            }

            postData.IsSwitchAgency = this.IsSwitchAgency;
            // Same mapping as in the channel command; for COD or TOP the unchanged -1 sentinel
            // maps to 0.
            postData.AdditionalFeeChannel = (EXenditPaymentChannelToConfigure)Enum.Parse(typeof(EXenditPaymentChannelToConfigure), ConvertXenditPaymentChannel(this.AdditionalFeeChannel).ToString(), true);
            //提交交易
            var request = new SubmitTradeRequest(postData);
            await client.ProcessRequestAsync<ClientResponse<CommonResult<SubmitTradeResult>>>(request,
                async response => {
                    isSubmit = true;
                    // A failed result shows the server message, or a default one when it is empty,
                    // then removes pages through RemovePageWithTakeLastButOnePage.
                    if (!response.Data.IsSuccess)
                    {
                        await App.Current.MainPage.DisplayAlert("Message", (!string.IsNullOrEmpty(response.Data.Message)) ? response.Data.Message : MobileResources.Message_XenditInvoice_Failed, "OK");
                        NavigationHandler.RemovePageWithTakeLastButOnePage(false);
                        return;
                    }
                    SubmitTradeResult submitTradeResult = response.Data.Data;
                    // NonTOP submits open the invoice page only when the server returns a URL,
                    // otherwise nothing is navigated; other customers go to the trade list.
                    if (IsNonTop)
                    {
                        if (!string.IsNullOrEmpty(submitTradeResult.XenditInvoicesURL))
                        {
                            await NavigationHandler.PushAsync(new XenditInvoicesPage(submitTradeResult.XenditInvoicesURL, submitTradeResult.TradeId), true);
                        }
                    }
                    else
                    {
                        await NavigationHandler.PushAsync(new TradeListPage("All"), true);
                        NavigationHandler.RemovePageWithTakeLastButOnePage(false);
                    }
                    await Task.CompletedTask;
                },
                async response => {
                    // A null response is shown as a network error; otherwise the error code and
                    // message are shown as a toast.
                    var message = response == null ? MobileResources.NetException : response.ErrCode + ":" + response.ErrMsg;
                    ShowToast(message);
                    await Task.CompletedTask;
                },
                async response => {
                    DialogService.HideLoading();
                    IsBusy = false;
                    await Task.CompletedTask;
                });
        }

        /// <summary>
        /// 授权支付方式
        /// </summary>
        /// <param name="method"></param>
        private void LoadOptionPaymentMethod(EOptionPaymentMethod method)
        {
            // Every enabled method uses the same highlight; only IsDefault, chosen when the
            // customer has no COD, bank transfer, NonTOP or credit period, grays the payment tile.
            switch (method)
            {
                case EOptionPaymentMethod.IsCOD:
                    this.BackgroundSelectedPayment = Color.White;
                    BackgroundPayment = Color.FromHex(ColorBackgroundDisPaymentSelected);
                    break;
                case EOptionPaymentMethod.IsTOP:
                    this.BackgroundSelectedPayment = Color.White;
                    BackgroundPayment = Color.FromHex(ColorBackgroundDisPaymentSelected);
                    break;
                case EOptionPaymentMethod.IsBankTransfer:
                    this.BackgroundSelectedPayment = Color.White;
                    BackgroundPayment = Color.FromHex(ColorBackgroundDisPaymentSelected);
                    break;
                case EOptionPaymentMethod.IsOnline:
                    this.BackgroundSelectedPayment = Color.White;
                    BackgroundPayment = Color.FromHex(ColorBackgroundDisPaymentSelected);
                    break;
                case EOptionPaymentMethod.IsDefault:
                    this.BackgroundSelectedPayment = Color.FromHex(ColorBackgroundDisPayment);
                    BackgroundPayment = Color.Gray;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The first color paints unselected channel tiles and the second the chosen tile.
        /// </summary>
        private const string ColorBackgroundDisPayment = "#c8c8c8";
        private const string ColorBackgroundDisPaymentSelected = "#47e";

        #region Payment channel selection customization

        /// <summary>
        /// Payment-method flags filled by GetPaymentInfo and read by SubmitTradeAsync; IsBank has
        /// no bindable property because only the submit logic reads it.
        /// </summary>
        private bool _IsCOD = false;
        private bool _IsTOP = false;
        bool IsBank = false;
        private bool _IsOnline = false;
        private bool _IsShowCreditCard = false;
        private bool _IsShowEWallet = false;
        private bool _IsShowVirtualAcc = false;
        private bool _IsShowQRCode = false;
        private bool _IsShowEWalletShopeepay = false;

        public bool IsShowCreditCard { get => _IsShowCreditCard; set => SetProperty(ref _IsShowCreditCard, value); }
        public bool IsShowEWallet { get => _IsShowEWallet; set => SetProperty(ref _IsShowEWallet, value); }

        public bool IsShowEWalletShopeepay { get => _IsShowEWalletShopeepay; set => SetProperty(ref _IsShowEWalletShopeepay, value); }

        public bool IsShowVirtualAcc { get => _IsShowVirtualAcc; set => SetProperty(ref _IsShowVirtualAcc, value); }
        public bool IsShowQRCode { get => _IsShowQRCode; set => SetProperty(ref _IsShowQRCode, value); }
        public bool IsCOD { get => _IsCOD; set => SetProperty(ref _IsCOD, value); }
        public bool IsTOP { get => _IsTOP; set => SetProperty(ref _IsTOP, value); }
        public bool IsOnline { get => _IsOnline; set => SetProperty(ref _IsOnline, value); }
        public decimal TotalPayment { get => totalPayment; set => SetProperty(ref totalPayment, value); }
        public decimal Discount { get => discount; set => SetProperty(ref discount, value); }
        public decimal AdditionalFee { get => additionalFee; set => SetProperty(ref additionalFee, value); }
        public decimal ProductTotalPrice { get => productTotalPrice; set => SetProperty(ref productTotalPrice, value); }
        /// <summary>
        /// Plain fields, not bindable: written by LoadTradeAsync and the channel command, read when
        /// building requests.
        /// </summary>
        private EXenditPaymentChannel PaymentChannel;
        private EAdditionalFeeChannel AdditionalFeeChannel;

        private decimal totalPayment;
        private decimal discount;
        private decimal additionalFee;
        private decimal productTotalPrice;
        public string receiverName;
        private string receiverPhoneValue;
        private AgencyBankAccountResult selectedBankAccount;
        private bool isShowBankAccount;

        public bool IsShowVoucherValue { get => isShowVoucherValue; set => SetProperty(ref isShowVoucherValue, value); }
        public decimal TotalPrice { get => totalPrice; set => SetProperty(ref totalPrice, value); }
        public decimal DiscountAfterTotal { get => discountAfterTotal; set => SetProperty(ref discountAfterTotal, value); }
        public bool IsShowVoucherCalc { get => isShowVoucherCalc; set => SetProperty(ref isShowVoucherCalc, value); }
        public decimal TotalDiscount { get => totalDiscount; set => SetProperty(ref totalDiscount, value); }
        public decimal DeliveryPrice { get => deliveryPrice; set => SetProperty(ref deliveryPrice, value); }

        private decimal totalPrice;
        private decimal discountAfterTotal;
        private bool isShowVoucherValue;
        private bool isShowVoucherCalc;
        private decimal totalDiscount;
        private decimal deliveryPrice;

        /// <summary>
        /// Coupon id sent as CouponId by the confirm and fee requests.
        /// </summary>
        public long AwardId { get => awardId; set => SetProperty(ref awardId, value); }
        private long awardId;

        private Color backgroundSelectedPayment, backgroundPayment, backgroundCreditCard, backgroundEWallet, backgroundEWalletShopeepay, backgroundVirtualAccount, backgroundQRCode,
            backgroundSelectedCreditCard, backgroundSelectedEWallet, backgroundSelectedEWalletShopeepay, backgroundSelectedVirtualAccount, backgroundSelectedQRCode;

        public Color BackgroundSelectedPayment { get => backgroundSelectedPayment; set => SetProperty(ref backgroundSelectedPayment, value); }
        public Color BackgroundPayment { get => backgroundPayment; set => SetProperty(ref backgroundPayment, value); }

        public Color BackgroundCreditCard { get => backgroundCreditCard; set => SetProperty(ref backgroundCreditCard, value); }
        public Color BackgroundEWallet { get => backgroundEWallet; set => SetProperty(ref backgroundEWallet, value); }
        public Color BackgroundEWalletShopeepay { get => backgroundEWalletShopeepay; set => SetProperty(ref backgroundEWalletShopeepay, value); }
        public Color BackgroundVirtualAccount { get => backgroundVirtualAccount; set => SetProperty(ref backgroundVirtualAccount, value); }
        public Color BackgroundQRCode { get => backgroundQRCode; set => SetProperty(ref backgroundQRCode, value); }

        public Color BackgroundSelectedCreditCard { get => backgroundSelectedCreditCard; set => SetProperty(ref backgroundSelectedCreditCard, value); }
        public Color BackgroundSelectedEWallet { get => backgroundSelectedEWallet; set => SetProperty(ref backgroundSelectedEWallet, value); }
        public Color BackgroundSelectedEWalletShopeepay { get => backgroundSelectedEWalletShopeepay; set => SetProperty(ref backgroundSelectedEWalletShopeepay, value); }
        public Color BackgroundSelectedVirtualAccount { get => backgroundSelectedVirtualAccount; set => SetProperty(ref backgroundSelectedVirtualAccount, value); }
        public Color BackgroundSelectedQRCode { get => backgroundSelectedQRCode; set => SetProperty(ref backgroundSelectedQRCode, value); }

        /// <summary>
        /// Resets SelectedBankAccount to an empty result, builds a fresh popup whose callback
        /// stores the user's choice, and pushes it. The first call pushes without animation because
        /// selectBankAccountPopup was still null.
        /// </summary>
        private async Task SelectBankAccount()
        {
            var isInitPopup = selectBankAccountPopup == null;
            SelectedBankAccount = new AgencyBankAccountResult();
            selectBankAccountPopup = new BankAccountsPopupPage((acc) => {
                SelectedBankAccount = acc;
            }, SelectedBankAccount);

            await PopupNavigation.Instance.PushAsync(selectBankAccountPopup, animate: !isInitPopup);

        }
        /// <summary>
        /// Maps a fee channel to the integer value of the matching EXenditPaymentChannelToConfigure
        /// member; any other value, including the -1 sentinel, yields 0.
        /// </summary>
        private int ConvertXenditPaymentChannel(EAdditionalFeeChannel additionalFeeChannel)
        {
            int xenditPaymentChannel = 0;

            switch (additionalFeeChannel)
            {
                case EAdditionalFeeChannel.VIRTUAL_ACCOUNT_FEE:
                    xenditPaymentChannel = (int)EXenditPaymentChannelToConfigure.VIRTUAL_ACCOUNT;
                    break;
                case EAdditionalFeeChannel.RETAIL_OUTLET_FEE:
                    xenditPaymentChannel = (int)EXenditPaymentChannelToConfigure.RETAIL_OUTLET;
                    break;
                case EAdditionalFeeChannel.WALLET_FEE:
                    xenditPaymentChannel = (int)EXenditPaymentChannelToConfigure.WALLET_FEE;
                    break;
                case EAdditionalFeeChannel.EWALLET_SHOPEEPAY_FEE:
                    xenditPaymentChannel = (int)EXenditPaymentChannelToConfigure.EWALLET_SHOPEEPAY_FEE;
                    break;
                case EAdditionalFeeChannel.QR_CODES_FEE:
                    xenditPaymentChannel = (int)EXenditPaymentChannelToConfigure.QR_CODES;
                    break;
                default:
                    break;
            }

            return xenditPaymentChannel;
        }
        #endregion

        /// <summary>
        /// No validation rules are registered for this view model.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }

}
