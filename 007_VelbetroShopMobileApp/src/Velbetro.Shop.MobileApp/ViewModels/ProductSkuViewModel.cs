/*
 * Holds one SKU row's state: names, prices, quantity fields, limit and sale messages, and gift,
 * price-reduction, rebate, discount and Miaosha promotion flags with their item view models. The
 * row reaches its container only through four public Action fields and the settable
 * UpdateViewCellSizeCommand. All of them are invoked null-conditionally, so unset hooks are
 * skipped. QuantityChangeCommand checks the row, runs CheckedCommand, then reports the row Id
 * through UpdateBuyQuantity. CheckedCommand syncs SelectQuantity, clears other rows' check boxes
 * when checking, then calls ChangeCheckAll and VerifyPromotion. Promotion flag setters run
 * UpdateViewCellSizeCommand only when a flag actually changes value.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Forms.ViewModels;
using ValleLia.Xamarin.Controls;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class ProductSkuViewModel : ViewModelBase
    {
        #region properties

        string _name;
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        string _tag;
        public string Tag
        {
            get => _tag;
            set => SetProperty(ref _tag, value);
        }

        string _skuName;
        public string SkuName
        {
            get => _skuName;
            set => SetProperty(ref _skuName, value);
        }

        string _priceStr;
        public string PriceStr
        {
            get => _priceStr;
            set => SetProperty(ref _priceStr, value);
        }

        string _imgUrl;
        public string ImgUrl
        {
            get => _imgUrl;
            set => SetProperty(ref _imgUrl, value);
        }

        int _minQuantity;
        public int MinQuantity
        {
            get => _minQuantity;
            set => SetProperty(ref _minQuantity, value);
        }

        int _quantity;
        public int Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }

        /// <summary>
        /// Written only by CheckedCommand: it equals Quantity while checked and 0 when unchecked.
        /// For example, Quantity 5 gives 5 when checked and 0 when unchecked. A later change to
        /// Quantity is not copied here until a command runs again.
        /// </summary>
        int _selectQuantity;
        public int SelectQuantity
        {
            get => _selectQuantity;
            set => SetProperty(ref _selectQuantity, value);
        }

        int _maxQuantity;
        public int MaxQuantity
        {
            get => _maxQuantity;
            set => SetProperty(ref _maxQuantity, value);
        }

        int _limitBuyQuantity;
        public int LimitBuyQuantity
        {
            get => _limitBuyQuantity;
            set => SetProperty(ref _limitBuyQuantity, value);
        }

        string _limitMessage;
        public string LimitMessage
        {
            get => _limitMessage;
            set => SetProperty(ref _limitMessage, value);
        }

        bool _hasLimitMessage;
        public bool HasLimitMessage
        {
            get => _hasLimitMessage;
            set => SetProperty(ref _hasLimitMessage, value);
        }

        string _unSaleMessage;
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


        string _actualPrice;
        public string ActualPrice
        {
            get => _actualPrice;
            set => SetProperty(ref _actualPrice, value);
        }

        string _strAfterDiscountTotalPrice;
        public string AfterDiscountTotalPrice
        {
            get => _strAfterDiscountTotalPrice;
            set => SetProperty(ref _strAfterDiscountTotalPrice, value);
        }

        bool _isChecked;
        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value);
        }

        bool _hasSku;
        public bool HasSku
        {
            get => _hasSku;
            set => SetProperty(ref _hasSku, value);
        }

        bool _hasPackageProductInfos;
        public bool HasPackageProductInfos
        {
            get => _hasPackageProductInfos;
            set => SetProperty(ref _hasPackageProductInfos, value);
        }

        /// <summary>
        /// This is a plain List, so only assigning a new list raises a change; adding items to the
        /// existing list does not.
        /// </summary>
        List<string> _packageProductInfos;
        public List<string> PackageProductInfos
        {
            get => _packageProductInfos;
            set => SetProperty(ref _packageProductInfos, value);
        }

        bool _showHisBuyQuantity;
        public bool ShowHisBuyQuantity
        {
            get => _showHisBuyQuantity;
            set => SetProperty(ref _showHisBuyQuantity, value);
        }
        int _hisBuyQuantity;
        public int HisBuyQuantity
        {
            get => _hisBuyQuantity;
            set => SetProperty(ref _hisBuyQuantity, value);
        }


        DoubleRange _buyQuantityRange;
        public DoubleRange BuyQuantityRange
        {
            get => _buyQuantityRange;
            set => SetProperty(ref _buyQuantityRange, value);
        }

        public EMallType MallType { get; set; }

        #region Promotions

        bool _hasGiftPromotion;
        public bool HasGiftPromotion
        {
            get => _hasGiftPromotion;
            // The explicit comparison means a redundant assignment neither notifies nor triggers a
            // resize. A real change raises the property change first, then asks the owning cell to
            // resize.
            set
            {
                if (_hasGiftPromotion != value)
                {
                    SetProperty(ref _hasGiftPromotion, value);
                    // Before UpdateViewCellSizeCommand is assigned, flag changes still notify
                    // bindings but request no resize.
                    UpdateViewCellSizeCommand?.Execute(null);
                }
            }
        }
        PromotionItemViewModel _giftPromotionViewModel;
        public PromotionItemViewModel GiftPromotionViewModel
        {
            get => _giftPromotionViewModel;
            set => SetProperty(ref _giftPromotionViewModel, value);
        }

        bool _hasReducePrice;
        public bool HasReducePrice
        {
            get => _hasReducePrice;
            // Same change-only pattern as HasGiftPromotion: notify, then request a cell resize.
            set
            {
                if (_hasReducePrice != value)
                {
                    SetProperty(ref _hasReducePrice, value);
                    UpdateViewCellSizeCommand?.Execute(null);
                }
            }
        }

        bool _hasRebatePromotion;
        public bool HasRebatePromotion
        {
            get => _hasRebatePromotion;
            // Same change-only pattern: a resize is requested only when the value flips.
            set
            {
                if (_hasRebatePromotion != value)
                {
                    SetProperty(ref _hasRebatePromotion, value);
                    UpdateViewCellSizeCommand?.Execute(null);
                }
            }
        }
        PromotionItemViewModel _rebatePromotionViewModel;
        public PromotionItemViewModel RebatePromotionViewModel
        {
            get => _rebatePromotionViewModel;
            set => SetProperty(ref _rebatePromotionViewModel, value);
        }

        bool _hasDiscountPromotion;
        public bool HasDiscountPromotion
        {
            get => _hasDiscountPromotion;
            // Same change-only pattern: a resize is requested only when the value flips.
            set
            {
                if (_hasDiscountPromotion != value)
                {
                    SetProperty(ref _hasDiscountPromotion, value);
                    UpdateViewCellSizeCommand?.Execute(null);
                }
            }
        }

        bool _hasMiaoshaPromotion;

        public bool HasMiaoshaPromotion
        {
            get => _hasMiaoshaPromotion;
            // Same change-only pattern: a resize is requested only when the value flips.
            set
            {
                if (_hasMiaoshaPromotion != value)
                {
                    SetProperty(ref _hasMiaoshaPromotion, value);
                    UpdateViewCellSizeCommand?.Execute(null);
                }
            }
        }

        PromotionItemViewModel _discountPromotionViewModel;
        public PromotionItemViewModel DiscountPromotionViewModel
        {
            get => _discountPromotionViewModel;
            set => SetProperty(ref _discountPromotionViewModel, value);
        }

        PromotionItemViewModel _miaoshaPromotionViewModel;

        public PromotionItemViewModel MiaoshaPromotionViewModel
        {
            get => _miaoshaPromotionViewModel;
            set => SetProperty(ref _miaoshaPromotionViewModel, value);
        }

        bool _isLimitBuy;
        public bool IsLimitBuy
        {
            get => _isLimitBuy;
            set => SetProperty(ref _isLimitBuy, value);
        }


        bool _isStackOut;
        public bool IsStackOut
        {
            get => _isStackOut;
            set => SetProperty(ref _isStackOut, value);
        }
        #endregion

        /// <summary>
        /// Row identity passed to ClearDiffierentMallCheckBox and UpdateBuyQuantity. Navigation
        /// uses ProductId and SkuId instead.
        /// </summary>
        long _id;
        public long Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        long _productId;
        public long ProductId
        {
            get => _productId;
            set => SetProperty(ref _productId, value);
        }

        long _skuId;
        public long SkuId
        {
            get => _skuId;
            set => SetProperty(ref _skuId, value);
        }

        decimal _price;
        public decimal Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }


        #endregion

        #region commands

        /// <summary>
        /// IsChecked is set before CheckedCommand runs, so a quantity edit always selects the row.
        /// For example, Quantity 3 yields SelectQuantity 3. UpdateBuyQuantity is invoked last,
        /// after SelectQuantity and the promotion check are already updated.
        /// </summary>
        public ICommand QuantityChangeCommand => new Command(() =>
        {
            IsChecked = true;
            // The parameter is ignored because this is a parameterless Command; CheckedCommand
            // reads IsChecked itself.
            CheckedCommand.Execute(IsChecked);
            UpdateBuyQuantity?.Invoke(Id);
        });

        /// <summary>
        /// A new Command is built on each read. ClearDiffierentMallCheckBox runs only when
        /// checking, not when unchecking. ChangeCheckAll and VerifyPromotion run on every
        /// execution, VerifyPromotion last, after SelectQuantity has been updated.
        /// </summary>
        public ICommand CheckedCommand => new Command(() =>
        {
            SelectQuantity = IsChecked ? Quantity : 0;
            if (IsChecked)
            {
                ClearDiffierentMallCheckBox?.Invoke(Id);
            }
            ChangeCheckAll?.Invoke();
            VerifyPromotion?.Invoke();
        });

        public ICommand ViewDetailCommand => new Command(async () =>
        {
            // Opens the product page at this SKU, passing true where ProductItemViewModel's detail
            // command passes false.
            await Handlers.NavigationHandler.PushAsync(new Views.ProductPage(MallType, ProductId, SkuId), true);
        });

        #endregion

        #region events

        /// <summary>
        /// Called last by CheckedCommand, on every check or uncheck.
        /// </summary>
        public Action VerifyPromotion;

        /// <summary>
        /// Called by CheckedCommand on every execution, whether the row ended checked or unchecked.
        /// </summary>
        public Action ChangeCheckAll;

        /// <summary>
        /// Called with this row's Id only when CheckedCommand runs with the row checked.
        /// </summary>
        public Action<long> ClearDiffierentMallCheckBox;

        /// <summary>
        /// Called with this row's Id at the end of QuantityChangeCommand, after CheckedCommand has
        /// finished.
        /// </summary>
        public Action<long> UpdateBuyQuantity;

        #endregion

        public ProductSkuViewModel()
        {
        }

        /// <summary>
        /// Assigned from outside. The five promotion flag setters execute it with a null parameter
        /// when their value changes.
        /// </summary>
        public ICommand UpdateViewCellSizeCommand { get; set; }

        /// <summary>
        /// Adds no validation rules.
        /// </summary>
        protected override void AddValidity(System.Collections.Generic.IList<IValidity> validities)
        {
            return;
        }
    }
}
