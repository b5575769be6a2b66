/*
 * Keeps the cart screen's state and actions. InitAsync rebuilds CartGroups from the server, with
 * at most one group per mall: the cash mall's first, then the points mall's. It hands each group
 * and line delegates back into this view model. When a line is checked, the other malls' lines are
 * cleared, so the checked lines stay in one mall, which GetProducts and the total's format rely
 * on. Each check or quantity change reruns VerifyPromotionAsync, which has the server match
 * promotions and sets the line and order totals. DeleteCommand and SettleCommand act on the
 * checked lines and reload the cart when they succeed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Xamarin.Controls;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Cart;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The cart: its lines by mall (the cash mall's, the points mall's), checked to be ordered; the promotions
    /// and the total of the checked lines, which are all of one mall; quantities changed and lines removed on the
    /// server; the checked lines placed as an order, which is then confirmed (ConfirmTradePage).
    /// </summary>
    public class CartViewModel : TabViewModel
    {
        private readonly IMobileClient _mobileClient;
        /// <summary>
        /// Starts empty, so HasProducts and the LINQ queries over the groups work before the first
        /// load.
        /// </summary>
        private ObservableCollection<CartGroupListViewModel> _cartGroups = new ObservableCollection<CartGroupListViewModel>();
        private bool _isCheckedAll;
        private string _totalPrice;
        private string _freeFreightChargeStr;
        private bool _hasOrderPromotion;
        private PromotionItemViewModel _orderPromotionViewModel;

        public CartViewModel()
        {
            _mobileClient = GetClient<AppClient>();
        }

        public ObservableCollection<CartGroupListViewModel> CartGroups
        {
            get => _cartGroups;
            set => SetProperty(ref _cartGroups, value);
        }

        /// <summary>
        /// Computed rather than stored, so setting CartGroups does not notify it; InitAsync raises
        /// its change by hand.
        /// </summary>
        public bool HasProducts => CartGroups.Count > 0;

        /// <summary>
        /// Gets or sets whether every line of the first mall is checked (the bottom's check box).
        /// </summary>
        public bool IsCheckedAll
        {
            get => _isCheckedAll;
            set => SetProperty(ref _isCheckedAll, value);
        }

        /// <summary>
        /// Gets the total of the checked lines after their promotions.
        /// </summary>
        public string TotalPrice
        {
            get => _totalPrice;
            private set => SetProperty(ref _totalPrice, value);
        }

        public string FreeFreightChargeStr
        {
            get => _freeFreightChargeStr;
            private set => SetProperty(ref _freeFreightChargeStr, value);
        }

        public bool HasOrderPromotion
        {
            get => _hasOrderPromotion;
            private set => SetProperty(ref _hasOrderPromotion, value);
        }

        /// <summary>
        /// Gets the rebate on the whole order of the checked lines.
        /// </summary>
        public PromotionItemViewModel OrderPromotionViewModel
        {
            get => _orderPromotionViewModel;
            private set => SetProperty(ref _orderPromotionViewModel, value);
        }

        /// <summary>
        /// Checks every line of the first mall (or unchecks every line), as the mall's own check box does.
        /// </summary>
        public ICommand CheckAllCommand => new Command(() =>
        {
            // Only the first group can be checked by the bottom box; every other group is forced
            // to unchecked. For example, with cash and points groups and IsCheckedAll true, the
            // cash lines are checked and the points lines cleared.
            foreach (var group in CartGroups)
            {
                var check = IsCheckedAll && group == CartGroups.First();
                // Only groups whose flag or lines differ from the wanted state are touched; groups
                // already in that state are left alone.
                if (group.ViewModel.IsCheckedAllSku != check || group.Any(line => line.IsChecked != check))
                {
                    // The flag is set before the group's own command runs, because that command
                    // applies it to the group's lines.
                    group.ViewModel.IsCheckedAllSku = check;
                    group.CheckAllCommand.Execute(null);
                }
            }
        });

        /// <summary>
        /// Removes the checked lines from the cart.
        /// </summary>
        public ICommand DeleteCommand => new Command(async () =>
        {
            var model = new RemoveCartProductModel();
            // Removal goes by the cart record Id of each line, not by SKU.
            model.CarIds.AddRange(CartGroups.SelectMany(group => group).Where(line => line.IsChecked).Select(line => line.Id));
            // With nothing checked, no request is sent.
            if (model.CarIds.Count == 0)
            {
                await DialogService.AlertAsync(MobileResources.PleaseSelectProducts);
                return;
            }

            // After a removal, the whole cart is reloaded. That clears the checks and recomputes
            // the totals.
            await _mobileClient.TryRequestAsync<ClientResponse>(this, new RemoveCartProductsRequest(model), async response => await InitAsync(), busyIndicator: true);
        });

        /// <summary>
        /// Places the checked lines as an order (they leave the cart) and opens it to be confirmed.
        /// </summary>
        public ICommand SettleCommand => new Command(async () =>
        {
            var checkedLines = CartGroups.SelectMany(group => group).Where(line => line.IsChecked).ToList();
            if (checkedLines.Count == 0)
            {
                await DialogService.AlertAsync(MobileResources.PleaseSelectProducts);
                return;
            }

            // The long in the response is passed to ConfirmTradePage. The cart is reloaded before
            // the push, so the placed lines are gone when the user comes back.
            await _mobileClient.TryRequestAsync<ClientResponse<long>>(this, new PlaceOrderRequest(GetProducts(checkedLines)), async response =>
            {
                await InitAsync();
                await NavigationHandler.PushAsync(new ConfirmTradePage(response.Data));
            }, busyIndicator: true);
        });

        /// <summary>
        /// Loads the cart, the order deadline of the cash mall and the cart count; nothing is checked.
        /// </summary>
        public async Task InitAsync()
        {
            // A missing stored user counts as not switched.
            var isSwitchAgency = PropertyHelper.GetAppUserInfo()?.IsSwitchAgency ?? false;
            await _mobileClient.TryRequestAsync<ClientResponse<ShoppingCarViewModel>>(this, new GetCartDataRequest(isSwitchAgency), async response =>
            {
                // The groups are built in a fresh collection and assigned once, so the bound list
                // changes in a single step.
                var groups = new ObservableCollection<CartGroupListViewModel>();
                // The order fixes what "first mall" means. With cash products the cash group is
                // first; with only points products, the points group is first.
                AddGroup(groups, EMallType.Group, response.Data.NormalProducts);
                AddGroup(groups, EMallType.Point, response.Data.IntegralProducts);
                CartGroups = groups;
                OnPropertyChanged(nameof(HasProducts));
                FreeFreightChargeStr = response.Data.FreeFreightChargeStr;
                // The reload leaves the bottom box unchecked. With nothing checked yet,
                // VerifyPromotionAsync then shows a zero total.
                IsCheckedAll = false;
                await VerifyPromotionAsync();
            }, busyIndicator: true);

            var cashGroup = CartGroups.FirstOrDefault(group => group.ViewModel.MallType == EMallType.Group);
            // The order deadline is asked for only when a cash group exists after the reload.
            if (cashGroup != null)
            {
                await _mobileClient.TryRequestAsync<ClientResponse<CustomerBaseExtensions>>(this, new GetTimeWarningRequest(isSwitchAgency), response =>
                {
                    cashGroup.ViewModel.WarningTimeOrder = response.Data.WarningTimeOrder.ToString(MobileResources.DateTimeFormat);
                    return Task.CompletedTask;
                });
            }

            // Refreshes the shared cart count after the cart has been loaded.
            await CartCountWrapper.Instance.GetCartCountAsync(false);
        }

        private void AddGroup(ObservableCollection<CartGroupListViewModel> groups, EMallType mallType, List<ShoppingCarProduct> products)
        {
            // A null or empty list adds no group, so the cart can hold zero, one or two groups.
            if (products == null || products.Count == 0)
            {
                return;
            }

            var group = new CartGroupListViewModel();
            group.ViewModel.MallType = mallType;
            // These delegates let lines and groups report checks and quantity changes back to this
            // view model.
            group.VerifyPromotion = VerifyPromotion;
            group.ClearDiffierentMallCheckBox = ClearOtherMalls;
            foreach (var product in products)
            {
                var line = CreateLine(product, mallType);
                line.VerifyPromotion = VerifyPromotion;
                // Each lambda captures its own group, so a line updates only the flag of the group
                // it belongs to.
                line.ChangeCheckAll = () => ChangeCheckAll(group);
                // The id the line passes is ignored; clearing goes by the mall captured here.
                line.ClearDiffierentMallCheckBox = id => ClearOtherMalls(mallType);
                line.UpdateBuyQuantity = UpdateBuyQuantity;
                group.Add(line);
            }
            groups.Add(group);
        }

        private static ProductSkuViewModel CreateLine(ShoppingCarProduct product, EMallType mallType)
        {
            // With LimitBuy 0 there is no message. With LimitBuy 5 and LimitBuyInterval 7,
            // BuyLimitPerDays is formatted with 7 and 5. With LimitBuy 5 and an interval of 0,
            // BuyLimitPerUser is formatted with 5.
            var limitMessage = product.LimitBuy <= 0 ? null
                : product.LimitBuyInterval > 0 ? string.Format(MobileResources.BuyLimitPerDays, product.LimitBuyInterval, product.LimitBuy)
                : string.Format(MobileResources.BuyLimitPerUser, product.LimitBuy);
            // Each package part reads "name sku x count". A null package gives an empty list, so
            // HasPackageProductInfos is false.
            var packages = product.PackageP?.Select(p => $"{p.ProductName} {p.SkuName} x {p.Count}").ToList() ?? new List<string>();
            // A MaxCount of zero or less marks the line out of stock, and the quantity range runs
            // from MinCount to MaxCount.
            return new ProductSkuViewModel
            {
                Id = product.Id,
                ProductId = product.ProductId,
                SkuId = product.SkuId,
                MallType = mallType,
                Name = product.ProductName,
                Tag = product.ProductLabel,
                SkuName = product.SkuName,
                HasSku = !string.IsNullOrEmpty(product.SkuName),
                ImgUrl = product.PicUrl,
                Price = product.SkuPrice,
                PriceStr = FormatPrice(product.SkuPrice, mallType),
                MinQuantity = product.MinCount,
                Quantity = product.Count,
                MaxQuantity = product.MaxCount,
                BuyQuantityRange = new DoubleRange(product.MinCount, product.MaxCount),
                LimitBuyQuantity = product.LimitBuy,
                IsLimitBuy = product.LimitBuy > 0,
                LimitMessage = limitMessage,
                HasLimitMessage = limitMessage != null,
                HisBuyQuantity = product.HisBuyCount,
                ShowHisBuyQuantity = product.HisBuyCount > 0,
                UnSaleMessage = product.CantBuyMemo,
                HasUnSaleMessage = !string.IsNullOrEmpty(product.CantBuyMemo),
                IsStackOut = product.MaxCount <= 0,
                PackageProductInfos = packages,
                HasPackageProductInfos = packages.Count > 0
            };
        }

        private static string FormatPrice(decimal price, EMallType mallType)
        {
            // Points are cut to whole numbers: 12.9 shows as 12 points. Other malls show currency.
            return mallType == EMallType.Point ? ((int)price).ToPointsString() : price.ToCurrencyString();
        }

        private void ChangeCheckAll(CartGroupListViewModel group)
        {
            // The group first recomputes its own flag, and the bottom box then follows only the
            // first group.
            group.ChangeCheckAll();
            IsCheckedAll = CartGroups.Count > 0 && CartGroups.First().ViewModel.IsCheckedAllSku;
        }

        /// <summary>
        /// Unchecks the lines of the malls other than <paramref name="mallType"/>: an order is of one mall.
        /// </summary>
        private void ClearOtherMalls(EMallType mallType)
        {
            // Every line of another mall is unchecked and its selected quantity reset to zero.
            foreach (var group in CartGroups.Where(g => g.ViewModel.MallType != mallType))
            {
                group.ViewModel.IsCheckedAllSku = false;
                foreach (var line in group)
                {
                    line.IsChecked = false;
                    line.SelectQuantity = 0;
                }
            }
            // If the cleared mall is the first group's, the bottom box becomes unchecked.
            IsCheckedAll = CartGroups.Count > 0 && CartGroups.First().ViewModel.IsCheckedAllSku;
        }

        /// <summary>
        /// Sends the line's new quantity; the server refuses one beyond the limits, then the cart is loaded again.
        /// </summary>
        private async void UpdateBuyQuantity(long lineId)
        {
            // The id must belong to a current line; otherwise First throws.
            var line = CartGroups.SelectMany(group => group).First(l => l.Id == lineId);
            // The line's Quantity already holds the new value. On success, only the promotions are
            // matched again. On failure, the server's message (or the network text) is shown, and
            // the reload restores the server's quantity.
            await _mobileClient.TryRequestAsync<ClientResponse>(this, new ChangeCartCountRequest(lineId, line.Quantity), async response => await VerifyPromotionAsync(), async response =>
            {
                await DialogService.AlertAsync(response?.ErrMsg ?? MobileResources.NetException);
                await InitAsync();
            });
        }

        /// <summary>
        /// This wrapper has the void shape of the callback that groups and lines hold.
        /// </summary>
        private async void VerifyPromotion()
        {
            await VerifyPromotionAsync();
        }

        /// <summary>
        /// Matches the promotions of the checked lines and shows them, with each line's and the order's total.
        /// </summary>
        private async Task VerifyPromotionAsync()
        {
            var lines = CartGroups.SelectMany(group => group).ToList();
            var checkedLines = lines.Where(line => line.IsChecked).ToList();
            // Unchecked lines have their promotion display cleared before anything is asked.
            foreach (var line in lines.Except(checkedLines))
            {
                ShowPromotions(line, null);
            }
            if (checkedLines.Count == 0)
            {
                // With nothing checked, the zero total takes the first group's format, or currency
                // when the cart is empty.
                TotalPrice = FormatPrice(0, CartGroups.FirstOrDefault()?.ViewModel.MallType ?? EMallType.Group);
                HasOrderPromotion = false;
                OrderPromotionViewModel = null;
                return;
            }

            // The first checked line decides the total's format, which is sound only because
            // checked lines share one mall.
            var mallType = checkedLines[0].MallType;
            await _mobileClient.TryRequestAsync<ClientResponse<ShoppingCarProm>>(this, new MatchPromotionRequest(GetProducts(checkedLines)), response =>
            {
                foreach (var line in checkedLines)
                {
                    // Matches go by SkuId. A checked line with no match has every promotion
                    // cleared, and two lines of one SKU get the same match.
                    ShowPromotions(line, response.Data.ProductMatchedPromotion.FirstOrDefault(p => p.SkuId == line.SkuId));
                }
                var rebate = response.Data.OrderMatchedPromotion?.PromotionRebate;
                // With no order rebate in the response, the order promotion is hidden and its view
                // model is dropped.
                HasOrderPromotion = rebate != null;
                OrderPromotionViewModel = rebate == null ? null : PromotionHelper.AnalyzeRebateData(rebate);
                TotalPrice = FormatPrice(response.Data.FinalTotalPrice, mallType);
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// The SKUs and quantities of the lines (all of one mall), as the server takes them.
        /// </summary>
        private static AddProductToCar GetProducts(List<ProductSkuViewModel> lines)
        {
            var products = new AddProductToCar
            {
                BuyType = lines[0].MallType == EMallType.Point ? BuyType.Retail : BuyType.Wholesale,
                IsSwitchAgency = PropertyHelper.GetAppUserInfo()?.IsSwitchAgency ?? false
            };
            // The cart Quantity is sent as each count, not SelectQuantity.
            products.AddProductToCarDetails.AddRange(lines.Select(line => new AddProductToCarDetail { ProductId = line.ProductId, SkuId = line.SkuId, Count = line.Quantity }));
            return products;
        }

        private static void ShowPromotions(ProductSkuViewModel line, ProductMatchedPromotionResultl matched)
        {
            // Each flag follows whether that promotion is present, and its view model is built
            // only when it is.
            line.HasGiftPromotion = matched?.GiftPromotion != null;
            line.GiftPromotionViewModel = line.HasGiftPromotion ? PromotionHelper.AnalyzeProductGiftData(matched.GiftPromotion) : null;
            line.HasDiscountPromotion = matched?.PromotionDiscount != null;
            line.DiscountPromotionViewModel = line.HasDiscountPromotion ? PromotionHelper.AnalyzeDiscountData(matched.PromotionDiscount) : null;
            line.HasRebatePromotion = matched?.PromotionRebate != null;
            line.RebatePromotionViewModel = line.HasRebatePromotion ? PromotionHelper.AnalyzeRebateData(matched.PromotionRebate) : null;
            line.HasMiaoshaPromotion = matched?.PromotionMiaosha != null;
            line.MiaoshaPromotionViewModel = line.HasMiaoshaPromotion ? PromotionHelper.AnalyzeMiaoshaData(matched.PromotionMiaosha, matched.Price) : null;
            // A gift alone does not count as a reduced price; only a discount, rebate or miaosha
            // does.
            line.HasReducePrice = line.HasDiscountPromotion || line.HasRebatePromotion || line.HasMiaoshaPromotion;
            // The after-discount total shows only when the final total differs from the original:
            // 100 against 90 shows 90, while equal totals show nothing. ActualPrice is set for
            // every matched line.
            line.AfterDiscountTotalPrice = matched != null && matched.FinalTotalPrice != matched.OriginalTotalPrice ? FormatPrice(matched.FinalTotalPrice, line.MallType) : null;
            line.ActualPrice = matched == null ? null : FormatPrice(matched.FinalTotalPrice, line.MallType);
        }

        /// <summary>
        /// The cart adds no validation rules.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
