/*
 * Holds one product's list-row state: display fields that raise change notifications through
 * SetProperty, a collection of SkuItemViewModel entries, and commands for the detail page, the SKU
 * popup and the cart. ShowPopupCommand opens the SKU popup with this model, after pre-checking the
 * only SKU when there is exactly one. AddToCartCommand then gathers every checked SKU with a
 * positive BuyQuantity into one request and sends it through the client created in the
 * constructor. On success it resets those SKUs, pops the top popup and refreshes the cart count.
 * Buyable is computed on every read and raises no change notification of its own.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Request.Cart;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;
using Rg.Plugins.Popup.Services;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class ProductItemViewModel : AppViewModelBase
    {
        #region properties

        public long Id { get; set; }

        public EMallType MallType { get; set; }

        private bool _selected;

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        private bool _isHaltSales;

        public bool IsHaltSales
        {
            get => _isHaltSales;
            set => SetProperty(ref _isHaltSales, value);
        }

        private string _name;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        private string _subhead;

        public string Subhead
        {
            get => _subhead;
            set => SetProperty(ref _subhead, value);
        }

        private string _tag;

        public string Tag
        {
            get => _tag;
            set => SetProperty(ref _tag, value);
        }

        private string _imgUrl;

        public string ImgUrl
        {
            get => _imgUrl;
            set => SetProperty(ref _imgUrl, value);
        }

        private string _priceRange;

        public string PriceRange
        {
            get => _priceRange;
            set => SetProperty(ref _priceRange, value);
        }

        private string _afterDiscountTotalPrice;

        public string AfterDiscountTotalPrice
        {
            get => _afterDiscountTotalPrice;
            set => SetProperty(ref _afterDiscountTotalPrice, value);
        }

        /// <summary>
        /// Backing field for UnSaleMessage, which is declared further down.
        /// </summary>
        private string _unSaleMessage;

        public string StartSaleTime
        {
            get => _startSaleTime;
            set => SetProperty(ref _startSaleTime, value);
        }

        private bool _hasStartSaleTime;

        public bool HasStartSaleTime
        {
            get => _hasStartSaleTime;
            set => SetProperty(ref _hasStartSaleTime, value);
        }

        private bool _isEnabledSelected;

        public bool IsEnabledSelected
        {
            get => _isEnabledSelected;
            set => SetProperty(ref _isEnabledSelected, value);
        }

        public string UnSaleMessage
        {
            get => _unSaleMessage;
            set => SetProperty(ref _unSaleMessage, value);
        }

        bool _hasUnSaleMessage;

        public bool HasUnSaleMessage
        {
            get => _hasUnSaleMessage;
            set => SetProperty(ref _hasUnSaleMessage, value);
        }

        bool _hasSku;

        public bool HasSku
        {
            get => _hasSku;
            set => SetProperty(ref _hasSku, value);
        }

        /// <summary>
        /// Backing field for StartSaleTime, which is declared further up.
        /// </summary>
        private string _startSaleTime;

        /// <summary>
        /// Example: signed in, IsEnabledSelected true, and SKUs with MaxBuyQuantity 0 and 3 gives
        /// the result !IsHaltSales. If every SKU has MaxBuyQuantity 0, or the list is null or
        /// empty, the result is false.
        /// </summary>
        public bool Buyable
        {
            get
            {
                // The null check matters because the collection has a public setter and could be
                // replaced with null.
                if (App.Instance.LoginStatus == LoginStatus.SignedIn &&
                    IsEnabledSelected &&
                    SkuItemViewModels != null &&
                    SkuItemViewModels.Count > 0)
                {
                    if (SkuItemViewModels.Any(sku => sku.MaxBuyQuantity > 0))
                    {
                        return !IsHaltSales;
                    }
                }

                return false;
            }
        }

        private bool _isShowAfterDiscountTotalPrice;
        public bool IsShowAfterDiscountTotalPrice
        {
            get => _isShowAfterDiscountTotalPrice;
            set => SetProperty(ref _isShowAfterDiscountTotalPrice, value);
        }
        #endregion

        #region collections

        /// <summary>
        /// Starts empty. IsChecked and BuyQuantity on these items decide what AddToCartCommand
        /// sends.
        /// </summary>
        public ObservableCollection<SkuItemViewModel> SkuItemViewModels { get; set; } =
            new ObservableCollection<SkuItemViewModel>();

        #endregion

        #region commands

        /// <summary>
        /// A new Command is built on each read. The product page gets 0L where
        /// ProductSkuViewModel.ViewDetailCommand passes a SKU id, and false where that command
        /// passes true.
        /// </summary>
        public ICommand ViewDetailCommand =>
            new Command(async () => { await NavigationHandler.PushAsync(new ProductPage(MallType, Id, 0L), false); });

        public ICommand ShowPopupCommand => new Command(async () =>
        {
            // With exactly one SKU there is nothing to choose, so it is checked before the popup
            // shows.
            if (SkuItemViewModels.Count == 1)
            {
                SkuItemViewModels[0].IsChecked = true;
            }

            await SkusPopupPage.Show(this);
        });

        public ICommand AddToCartCommand => new Command(async () =>
        {
            // Only EMallType.Type2 maps to Retail; every other mall type is sent as Wholesale.
            var addProductsToCart = new AddProductToCar
            {
                BuyType = MallType == EMallType.Type2 ? BuyType.Retail : BuyType.Wholesale,
            };

            foreach (var sku in SkuItemViewModels)
            {
                // Both conditions must hold. A checked SKU with BuyQuantity 0 is left out of the
                // request.
                if (sku.IsChecked && sku.BuyQuantity > 0)
                {
                    addProductsToCart.AddProductToCarDetails.Add(
                        new AddProductToCarDetail
                        {
                            ProductId = Id,
                            SkuId = sku.Id,
                            Count = sku.BuyQuantity
                        });
                }
            }

            // When no SKU qualifies, the user is alerted and no request is sent.
            if (addProductsToCart.AddProductToCarDetails.Count == 0)
            {
                await DialogService.AlertAsync(
                    $"{MobileResources.PleaseSelectProducts}");

                return;
            }

            // IsSwitchAgency is copied only when user info exists; otherwise the request keeps its
            // default.
            var appUserInfo = PropertyHelper.GetAppUserInfo();
            if (appUserInfo != null)
            {
                addProductsToCart.IsSwitchAgency = appUserInfo.IsSwitchAgency;
            }

            // The first callback handles a response. It reads IsSuccess to decide between the
            // reset and the failure alert. The second callback also shows the failure alert. The
            // third hides the loading indicator.
            await client.ProcessRequestAsync(new AddProductsToCarRequest(addProductsToCart),
                async (response) =>
                {
                    if (response.IsSuccess)
                    {
                        // Uses the same condition as the request build, so the SKUs that were sent
                        // are the ones unchecked and returned to MinBuyQuantity.
                        foreach (var sku in SkuItemViewModels)
                        {
                            if (sku.IsChecked && sku.BuyQuantity > 0)
                            {
                                sku.IsChecked = false;
                                sku.BuyQuantity = sku.MinBuyQuantity;
                            }
                        }

                        await PopupNavigation.Instance.PopAsync();

                        // Passes true so the tab's cart badge count is fetched again after the
                        // add.
                        await TabViewModel.CartCountWrapper.Instance.GetCartCountAsync(true);
                    }
                    else
                    {
                        await DialogService.AlertAsync( $"{MobileResources.AdditionToCartFailed}");
                    }
                }, async (response) =>
                {
                    await DialogService.AlertAsync($"{MobileResources.AdditionToCartFailed}");
                }, async (response) =>
                {
                    DialogService.HideLoading();
                    await System.Threading.Tasks.Task.CompletedTask;
                });
        });

        #endregion

        private readonly IMobileClient client;
        /// <summary>
        /// The client is created once here and reused by each AddToCartCommand run.
        /// </summary>
        public ProductItemViewModel()
        {
            client = GetClient<AppClient>();
        }


        /// <summary>
        /// Adds no validation rules, so this view model carries no validities.
        /// </summary>
        protected override void AddValidity(System.Collections.Generic.IList<ValleLia.Mobile.Forms.Validations.IValidity> validities)
        {
            return;
        }
    }
}
