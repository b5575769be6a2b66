/*
 * Backs a product detail page. The constructor starts an asynchronous load that fetches the
 * product, flash-sale prices for its SKUs, per-SKU promotions, order promotions and favorite
 * status, and writes the results into bindable properties. Each SKU becomes a nested SkuViewModel
 * whose Selected setter calls back into OnSkuChange, which copies that SKU's price, stock tip,
 * limit text and quantity range onto the page. A static dictionary filled by
 * GetProductMiaoshaInfoAsync maps SKU ids to flash-sale prices, and OnSkuChange reads it. Commands
 * toggle the favorite, toggle the QR display and add the selected SKU and quantity to the cart.
 */
using Acr.UserDialogs;
using System;
using System.Windows.Input;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using ValleLia.Mobile.Forms;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using ValleLia.Xamarin.Controls;
using ValleLia.Api.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;
using Velbetro.Shop.MobileApp.Request.Favorite;
using Velbetro.Shop.MobileApp.Request.Misosha;
using Velbetro.Shop.MobileApp.Request.Product;
using Velbetro.Shop.MobileApp.Request.Cart;
using Velbetro.Shop.WX.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Services;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class ProductViewModel : TabViewModel
    {
        /// <summary>
        /// SKU id passed to the constructor. After loading, the SKU with this id is selected, or
        /// the first SKU when no SKU has this id.
        /// </summary>
        readonly long _initSkuId;
        private const int InventoryWarningQuantity = 300;
        private List<String> _images;
        private int _imagePosition;
        private List<PromotionItemViewModel> _promotions;
        private List<PromotionItemViewModel> _skuPromotions;
        private List<PropertiesInProductResult> _properties;
        private List<SkuViewModel> _skus;
        private string _name;
        private string _subhead;
        private string _qrCodeValue;
        private string _timeTip;
        private string _stockTip;
        private string _historyTip;
        private string _limitTip;
        private bool _hasOrderPromotion;
        private bool _showSkus;
        private bool _showTimeTip;
        private bool _showStockTip;
        private bool _showQrCode;
        readonly ValleLia.Mobile.Client.IMobileClient _mobileClient;
        private bool _isFavorite;
        /// <summary>
        /// Evaluated once, when the instance is created, from the login status at that moment.
        /// </summary>
        private bool _showLoginButton = App.Instance.LoginStatus != LoginStatus.SignedIn;
        private bool _selling = true;
        private bool _buyable = true;
        /// <summary>
        /// Placeholder text that shows until OnSkuChange writes the formatted price of the selected
        /// SKU.
        /// </summary>
        private string _price = "____________________";
        /// <summary>
        /// Zero when the selected SKU has no entry in MiaoshaCollection, because OnSkuChange resets
        /// it to 0M in that case.
        /// </summary>
        private decimal _miaoshaPrice = 0.00M;
        private decimal _afterDiscountTotalPrice;
        private string _retailPrice;
        private int _stock;
        private DoubleRange _quantityRange;
        private int _quantity;
        private bool _skuBuyable;
        private bool _hasHighDiscount;
        private bool _hasSkuPromotion;
        private bool _flashSale;
        private int _limitPerCustomer;
        public ObservableCollection<GroupResult> Groups { get; set; } = new ObservableCollection<GroupResult>();
        public bool ShowLoginButton
        {
            get
            {
                return _showLoginButton;
            }
            set
            {
                SetProperty(ref _showLoginButton, value);
            }
        }
        /// <summary>
        /// The load task is started but not awaited, so the constructor returns at once and the
        /// properties keep their defaults until the request callbacks fill them. A skuId of 0 falls
        /// back to the first SKU, unless an SKU actually has id 0.
        /// </summary>
        public ProductViewModel(EMallType mallType, long productId,  long skuId=0)
        {
            this.MallType = mallType;
            this.ProductId = productId;
            this._initSkuId = skuId;
            this._mobileClient = GetClient<AppClient>();
            GetProductDetailAsync(productId);
        }
        public long ProductId { get; set; }
        public EMallType MallType { get; set; }
        /// <summary>
        /// The setter stores the field directly rather than through SetProperty, and then pushes
        /// the combined result into Buyable, which does raise a change notification. For example,
        /// signed in with Selling true and SkuBuyable false gives Buyable false.
        /// </summary>
        public bool Selling {
            get
            {
               return _selling;
            }
            set
            {
                _selling = value;
                Buyable = App.Instance.LoginStatus == LoginStatus.SignedIn && _selling && _skuBuyable;
            }
        }
        public bool HasOrderPromotion
        {
            get
            {
                return _hasOrderPromotion;
            }
            set
            {
                SetProperty(ref this._hasOrderPromotion, value);
            }
        }
        public bool IsFavorite
        {
            get
            {
                return _isFavorite;
            }
            set
            {
                SetProperty(ref this._isFavorite, value);
            }
        }
        public List<String> Images
        {
            get
            {
                return this._images;
            }
            set
            {
                SetProperty(ref this._images, value);
            }
        }
        public int ImagePosition
        {
            get
            {
                return this._imagePosition;
            }
            set
            {
                SetProperty(ref this._imagePosition, value);
            }
        }
        public List<PromotionItemViewModel> Promotions
        {
            get
            {
                return this._promotions;
            }
            set
            {
                SetProperty(ref this._promotions, value);
            }
        }
        public List<PromotionItemViewModel> SkuPromotions
        {
            get
            {
                return this._skuPromotions;
            }
            set
            {
                SetProperty(ref this._skuPromotions, value);
            }
        }
        public List<PropertiesInProductResult> Properties
        {
            get
            {
                return this._properties;
            }
            set
            {
                SetProperty(ref this._properties, value);
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetProperty(ref this._name, value);
            }
        }
        public string Subhead
        {
            get
            {
                return this._subhead;
            }
            set
            {
                SetProperty(ref this._subhead, value);
            }
        }
        public string QrCodeValue
        {
            get
            {
                return this._qrCodeValue;
            }
            set
            {
                SetProperty(ref this._qrCodeValue, value);
            }
        }
        public string TimeTip
        {
            get
            {
                return _timeTip;
            }
            set
            {
                SetProperty(ref this._timeTip, value);
            }
        }
        public string StockTip
        {
            get
            {
                return _stockTip;
            }
            set
            {
                SetProperty(ref this._stockTip, value);
            }
        }
        public List<SkuViewModel> Skus
        {
            get
            {
                return this._skus;
            }
            set
            {
                SetProperty(ref this._skus, value);
            }
        }
        public bool Buyable
        {
            get
            {
                return _buyable;
            }
            set
            {
                SetProperty(ref this._buyable, value);
            }
        }
        public bool ShowSkus
        {
            get
            {
                return _showSkus;
            }
            set
            {
                SetProperty(ref this._showSkus, value);
            }
        }
        public bool ShowTimeTip
        {
            get
            {
                return _showTimeTip;
            }
            set
            {
                SetProperty(ref this._showTimeTip, value);
            }
        }
        public bool ShowStockTip
        {
            get
            {
                return _showStockTip ;
            }
            set
            {
                SetProperty(ref this._showStockTip, value);
            }
        }
        public bool ShowQrCode
        {
            get
            {
                return _showQrCode;
            }
            set
            {
                SetProperty(ref this._showQrCode, value);
            }
        }
        /// <summary>
        /// Set by OnSkuChange to the selected SKU. It is read when adding to the cart, when the
        /// flash-sale response arrives and when a promotion response arrives.
        /// </summary>
        public long SkuId { get; set; }
        public string Price
        {
            get
            {
                return _price;
            }

            set
            {
                SetProperty(ref this._price, value);
            }
        }
        public decimal MiaoshaPrice
        {
            get
            {
                return _miaoshaPrice;
            }

            set
            {
                SetProperty(ref this._miaoshaPrice, value);
            }
        }
        public string RetailPrice
        {
            get
            {
                return _retailPrice;
            }

            set
            {
                SetProperty(ref this._retailPrice, value);
            }
        }
        public int Stock
        {
            get
            {
                return _stock;
            }
            set
            {
                SetProperty(ref this._stock, value);
            }
        }
        /// <summary>
        /// Built from the selected SKU's MinQuantity and MaxQuantity. It is 0 to 0 when that SKU is
        /// out of stock or has hit its purchase limit.
        /// </summary>
        public DoubleRange QuantityRange
        {
            get
            {
                return _quantityRange;
            }
            set
            {
                SetProperty(ref this._quantityRange, value);
            }
        }
        public int Quantity
        {
            get
            {
                return _quantity;
            }

            set
            {
                SetProperty(ref this._quantity, value);
            }
        }
        /// <summary>
        /// Works like Selling: it stores the field and then recomputes Buyable from the login
        /// status, Selling and this value.
        /// </summary>
        public bool SkuBuyable
        {
            get { return _skuBuyable; }
            set
            {
                _skuBuyable = value;
                Buyable = App.Instance.LoginStatus == LoginStatus.SignedIn && _selling && _skuBuyable;
            }
        }
        public bool HasSkuPromotion
        {
            get
            {
                return _hasSkuPromotion;
            }
            set
            {
                this.SetProperty(ref this._hasSkuPromotion, value);
            }
        }
        public string HistoryTip
        {
            get
            {
                return this._historyTip;
            }
            set
            {
                SetProperty(ref this._historyTip, value);
            }
        }
        public string LimitTip
        {
            get
            {
                return this._limitTip;
            }
            set
            {
                SetProperty(ref this._limitTip, value);
            }
        }

        public int LimitPerCustomer
        {
            get { return _limitPerCustomer; }
            set
            {
                SetProperty(ref _limitPerCustomer, value);
            }
        }
        public decimal AfterDiscountTotalPrice
        {
            get { return _afterDiscountTotalPrice; }
            set
            {
                SetProperty(ref this._afterDiscountTotalPrice, value);
            }
        }

        public bool HasHighDiscount
        {
            get { return _hasHighDiscount; }
            set
            {
                this.SetProperty(ref this._hasHighDiscount, value);
            }
        }
        /// <summary>
        /// Static, so every instance of this view model shares it. GetProductMiaoshaInfoAsync
        /// clears and refills it on each load. Dictionary.Add throws if a response repeats a SKU
        /// id.
        /// </summary>
        private static readonly Dictionary<long, decimal> MiaoshaCollection=new Dictionary<long, decimal>();
        public bool FlashSale
        {
            get { return _flashSale; }
            set
            {
                this.SetProperty(ref this._flashSale, value);
            }
        }

        /// <summary>
        /// Copied from the stored user info when the product loads, and sent with the product,
        /// favorite and collection requests.
        /// </summary>
        public bool IsSwitchAgency { get; set; }

        /// <summary>
        /// Each get returns a new Command. It does nothing unless the user is signed in. It asks
        /// for the negation of the current state, and on a response it flips IsFavorite locally
        /// instead of reading a state from the response. Exceptions are only written to the
        /// console.
        /// </summary>
        public ICommand ToggleFavoriteCommand
        {
            get
            {
                return new Command(async() =>
                {
                    if (App.Instance.LoginStatus != LoginStatus.SignedIn)
                    {
                        return;
                    }
                    
                    try
                    {
                       
                        await _mobileClient.ProcessRequestAsync(new ToggleFavoriteRequest(ProductId, !IsFavorite, MallType,IsSwitchAgency), async response =>
                        {                            
                            DialogService.HideLoading();
                            IsFavorite = !IsFavorite; 
                            await Task.CompletedTask;
                        });
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex);
                    }
                });
            }
        }
        /// <summary>
        /// Flips the flag only; no request is made.
        /// </summary>
        public ICommand ToggleQrCodeCommand
        {
            get
            {
                return new Command(() =>
                {
                    this.ShowQrCode = !this.ShowQrCode;
                });
            }
        }       

        /// <summary>
        /// Builds a cart request with a single detail made from the current ProductId, SkuId and
        /// Quantity, so these reflect the SKU last chosen through OnSkuChange. It returns early
        /// unless the user is signed in.
        /// </summary>
        public ICommand AddToCartCommand
        {
            get
            {
                return new Command(async() =>
                {                 
                    if (App.Instance.LoginStatus != LoginStatus.SignedIn)
                    {
                        return;
                    }                  
                    var list = new AddProductToCar
                    {
                        //0分销 1 积分
                        BuyType= MallType== EMallType.Group?0:1,                        
                        AddProductToCarDetails =
                        {
                             new AddProductToCarDetail
                            {
                                 ProductId = this.ProductId,
                                 SkuId = this.SkuId,
                                 Count = this.Quantity
                             }
                        }
                    };
                    // Reads the stored user info again at the moment of adding, rather than using
                    // the IsSwitchAgency property set during loading.
                    var userInfo = PropertyHelper.GetAppUserInfo();
                    if(userInfo != null)
                    {
                        list.IsSwitchAgency = userInfo.IsSwitchAgency;
                    }

                    // The finally block hides this indicator whether the request succeeds, reports
                    // failure or throws.
                    DialogService.ShowLoading(MobileResources.PleaseWait);

                    try
                    {
                        await _mobileClient.ProcessRequestAsync(new AddProductsToCarRequest(list), async response =>
                        {
                            // Both an unsuccessful response and the failure callback show the same
                            // alert. GetCartCount(true) runs only on success.
                            if (!response.IsSuccess)
                            {
                                await DialogService.AlertAsync(MobileResources.AdditionToCartFailed);
                                return;
                            }                           
                            GetCartCount(true);
                        }, async response => await DialogService.AlertAsync(MobileResources.AdditionToCartFailed));
                    }
                    catch (Exception ex)
                    {
                        System.Console.Write(ex);
                    }
                    finally
                    {
                        DialogService.HideLoading();
                    }
                });
            }
        }
        /// <summary>
        /// Adds no validations, so nothing on this page is validated through this hook.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validations)
        {

        }
        /// <summary>
        /// Called by SkuViewModel.Selected before the new value is stored, and by
        /// SkuViewModel.Promotions when that SKU is already selected. Promotions are copied before
        /// the early-return check, so a repeat call for the current SKU still refreshes
        /// SkuPromotions and HasSkuPromotion but skips everything else.
        /// </summary>
        private void OnSkuChange(SkuViewModel sku)
        {
            this.SkuPromotions = sku.Promotions;
            this.HasSkuPromotion = this.MallType == EMallType.Group && this.SkuPromotions != null && this.SkuPromotions.Count > 0;
            // The SKU being selected is not flagged yet, because its setter calls this handler
            // first, so this finds the previous selection. Clearing it goes through its setter
            // with false, which does not call the handler again.
            var selectedSku = this.Skus.FirstOrDefault(s => s.Selected);
            if (selectedSku != null)
            {
                if (selectedSku.Id == sku.Id)
                {
                    return;
                }
                selectedSku.Selected = false;
            }
            this.SkuId = sku.Id;
            // The SkuBuyable setter recomputes Buyable, so an out-of-stock or limit-triggered SKU
            // disables buying.
            this.SkuBuyable = App.Instance.LoginStatus == LoginStatus.SignedIn && !sku.OutOfStock && !sku.LimitTriggered;
            // Out of stock takes priority over low stock. For example, Stock 5 with
            // WarningQuantity 10 shows the Understock tip, and Stock 10 with WarningQuantity 10
            // hides the tip.
            if (sku.OutOfStock)
            {
                this.StockTip = MobileResources.OutOfStock;
                this.ShowStockTip = true;
            }
            else if (sku.Stock < sku.WarningQuantity)
            {
                this.StockTip = MobileResources.Understock;
                this.ShowStockTip = true;
            }
            else
            {
                this.StockTip = string.Empty;
                this.ShowStockTip = false;
            }
            // Index into Images. It stays 0, the first image, when the SKU has no image of its
            // own.
            this.ImagePosition = sku.ImageIndex;
            // The Group mall shows the currency string in Price. Other malls show the points
            // string.
            var displayPrice = ProductPriceHelper.Display<string>(this.MallType == EMallType.Group ? sku.Price : sku.Points, this.MallType);
            // Replace affects every occurrence, so "Rp10" becomes "Rp 10".
            this.Price = displayPrice.Contains("Rp") ? displayPrice.Replace("Rp", "Rp ") : displayPrice;
            this.AfterDiscountTotalPrice = sku.AfterDiscountTotalPrice;
            decimal miaoshaPrice;
            // An SKU with a flash-sale entry shows that price and sets FlashSale. Without an
            // entry, MiaoshaPrice is reset to 0 and HasHighDiscount is set instead.
            if (MiaoshaCollection.TryGetValue(sku.Id, out miaoshaPrice))
            {
                this.MiaoshaPrice = miaoshaPrice;
                this.HasHighDiscount = false;
                this.FlashSale = true;
            }
            else
            {
                this.MiaoshaPrice = 0M;
                this.HasHighDiscount = true;
                this.FlashSale = false;
            }
            // Limit text appears only for the Group mall with a positive LimitQuantity.
            // LimitInterval 0 means per user and 1 means daily. Any other value is a day count;
            // for example, 7 with LimitQuantity 2 formats BuyLimitPerDays with 7 and 2.
            if (this.MallType == EMallType.Group && sku.LimitQuantity > 0)
            {
                this.HistoryTip = string.Format("{0}: {1}", MobileResources.HadBuy, sku.HistoryBuyCount);
                string limit;
                switch (sku.LimitInterval)
                {
                    case 0:
                        limit = string.Format(MobileResources.BuyLimitPerUser, sku.LimitQuantity);
                        break;
                    case 1:
                        limit = string.Format(MobileResources.BuyLimitDaily, sku.LimitQuantity);
                        break;
                    default:
                        limit = string.Format(MobileResources.BuyLimitPerDays, sku.LimitInterval, sku.LimitQuantity);
                        break;
                }
                this.LimitTip = "(" + limit + ")";
            }
            else
            {
                this.HistoryTip = string.Empty;
                this.LimitTip = string.Empty;
            }
            this.RetailPrice = sku.RetailPrice;
            this.Stock = sku.Stock;
            // Each SKU change resets the chosen quantity to the SKU minimum, which is 0 for
            // blocked SKUs.
            this.QuantityRange = new DoubleRange(sku.MinQuantity, sku.MaxQuantity);
            this.Quantity = sku.MinQuantity;
        }
        /// <summary>
        /// The login status decides the agency and channel ids. Guest uses the stored channel and
        /// leaves the page if there is none; Anonymous starts a navigation pop; signed-in users
        /// keep both ids at 0. The product request then fills the page, followed by order
        /// promotions for the Group mall and the favorite state for signed-in users.
        /// </summary>
        private async Task GetProductDetailAsync(long id)
        {
            long agencyId = 0, channelId = 0;
            switch (App.Instance.LoginStatus)
            {
                case LoginStatus.Anonymous:
                    NavigationHandler.PopAsync();
                    break;
                case LoginStatus.Guest:
                    ChannelResult channel = PropertyHelper.GetChannel();
                    if(channel == null)
                    {
                        NavigationHandler.PopAsync();
                        return;
                    }
                    agencyId = channel.AgencyId;
                    channelId = channel.Id;
                    break;                
            }
           var  userInfo = PropertyHelper.GetAppUserInfo();
            if (userInfo != null)
            {
                IsSwitchAgency = userInfo.IsSwitchAgency;
            }
            // Hidden in the success callback, in the failure callback and again in finally.
            DialogService.ShowLoading(MobileResources.Loading);
            try
            {
                // The first callback fills the page. The second callback runs when the request
                // fails: it alerts and leaves the page.
                await _mobileClient.ProcessRequestAsync(new GetProductRequest(id, this.MallType, agencyId, channelId, IsSwitchAgency), async response =>
                {                     
                    var productDetail = response.Data.ProductInfo;
                    this.Title = productDetail.BaseInfo.Name;
                    this.Name = productDetail.BaseInfo.Name;
                    this.Subhead = productDetail.BaseInfo.Subhead;
                    this.QrCodeValue = string.Format("{0}Shelf/ShowProduct?productId={1}&mallType={2}", "http://path.to.wechat/", id, (int)this.MallType);
                    
                    // Left null when the product has no properties.
                    if (productDetail.Properties != null && productDetail.Properties.Any())
                    {
                        this.Properties = productDetail.Properties;
                    }
                   
                    // The group list depends on the mall type. Only groups whose name equals one
                    // of the two literals are kept, and a name already present in Groups is not
                    // added twice.
                    var groups = this.MallType == EMallType.Group ? productDetail.GroupInfo.AgencyGroups : productDetail.GroupInfo.PointGroups;
                    if (groups != null && groups.Count > 0)
                    {
                        foreach (GroupResult group in groups)
                        {
                            if (group.Name == "新品" || group.Name == "热销")
                            {
                                if (!Groups.Where(t => t.Name == group.Name).Any())
                                {
                                    this.Groups.Add(group);
                                }
                            }
                        }
                    }

                    // Before the sale starts, Selling is false and the start time is shown. If the
                    // start is under an hour away, for example 20 minutes, a one-shot timer sets
                    // Selling back to true at that moment; returning false stops it from
                    // repeating. Further away, no timer is set.
                    if (productDetail.BaseInfo.StartSaleDatetime > DateTime.Now)
                    {
                        this.Selling = false;
                        this.TimeTip = string.Format(MobileResources.SaleStartAt, productDetail.BaseInfo.StartSaleDatetime.ToString(Localizations.MobileResources.DateTimeFormat));
                        this.ShowTimeTip = true;

                        if (productDetail.BaseInfo.StartSaleDatetime < DateTime.Now.AddHours(1))
                        {
                            Device.StartTimer(productDetail.BaseInfo.StartSaleDatetime - DateTime.Now, () =>
                            {
                                this.Selling = true;
                                return false;
                            });
                        }
                    }
                    else if (productDetail.BaseInfo.EndSaleDatetime != DateTime.MinValue)
                    {
                        // An EndSaleDatetime of DateTime.MinValue means no end is set. A future
                        // end shows a countdown computed once, for example 1 day 2 h 3 min 4 s
                        // formats with 1, 2, 3 and 4, and it is not refreshed. A past end sets
                        // Selling to false.
                        if (productDetail.BaseInfo.EndSaleDatetime > DateTime.Now)
                        {
                            TimeSpan timeSpan = productDetail.BaseInfo.EndSaleDatetime - DateTime.Now;
                            this.TimeTip = string.Format(MobileResources.BeforeSaleEnd, timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
                            this.ShowTimeTip = true;
                        }
                        else
                        {
                            this.Selling = false;
                        }
                    }
                    // Order of images: the main image first, then gallery images, then SKU images
                    // appended in SKU order. This order is what makes ImageIndex a valid position.
                    var images = new List<string>();
                    if (!string.IsNullOrEmpty(productDetail.BaseInfo.MainImgUrl))
                    {
                        images.Add(productDetail.BaseInfo.MainImgUrl);
                    }
                    if (productDetail.Imgs != null)
                    {
                        // Blank or whitespace URLs are dropped so no empty slide appears.
                        var imgs = productDetail.Imgs.Select(img => img.ImgUrl).Where(url => !String.IsNullOrWhiteSpace(url)).ToList();
                        if (imgs.Any())
                        {
                            images.AddRange(imgs);
                        }
                    }
                    var skuIds = productDetail.Skus.Select(t => t.BaseInfo.Id).ToList();
                    // Awaited before the SKU models are built, so MiaoshaCollection is already
                    // filled when a SKU is selected and OnSkuChange looks up its flash-sale price.
                    await Task.Run(async () => await GetProductMiaoshaInfoAsync(skuIds));
                    var skus = new List<SkuViewModel>();
                    foreach (SkuInfoResult skuInfo in productDetail.Skus)
                    {
                        var sku = skuInfo.BaseInfo;
                        var pricing= skuInfo.Pricing;
                        var afterDiscountTotalPrice = pricing.AfterDiscountTotalPrice;
                        var skuVm = new SkuViewModel
                        {
                            Id = sku.Id,
                            Name = sku.Name,
                            Price = skuInfo.Pricing.Price.ToCurrencyString(),
                            RetailPrice = sku.RetailPrice.ToCurrencyString(),
                            Points = skuInfo.Pricing.CostPoints.ToPointsString(),
                            Stock = skuInfo.SellingSetting.Quantity,
                            LimitInterval = skuInfo.SellingSetting.LimitOrderInterval,
                            LimitQuantity = skuInfo.SellingSetting.LimitOrderQuantity,
                            WarningQuantity = skuInfo.SellingSetting.WarningQuantity,
                            HistoryBuyCount = response.Data.HistoryBuyCountList.FirstOrDefault(h => h.SkuId == sku.Id)?.HistoryBuyCount ?? 0,
                            SelectChangeHandler = OnSkuChange,
                            AfterDiscountTotalPrice=afterDiscountTotalPrice
                        };
                        // Worked example: Stock 50, MiniOrderQuantity 2, LimitQuantity 10 and
                        // HistoryBuyCount 3 leave 7 remaining, so the range is 2 to 7. Stock 5
                        // with a minimum of 6 means out of stock, 0 to 0. LimitQuantity 10 with
                        // history 9 and a minimum of 2 triggers the limit.
                        if (skuInfo.SellingSetting.MiniOrderQuantity > skuVm.Stock)
                        {
                            skuVm.MinQuantity = skuVm.MaxQuantity = 0;
                            skuVm.OutOfStock = true;
                        }
                        else if (skuVm.LimitQuantity > 0 && skuInfo.SellingSetting.MiniOrderQuantity > skuVm.LimitQuantity - skuVm.HistoryBuyCount)
                        {
                            skuVm.MinQuantity = skuVm.MaxQuantity = 0;
                            skuVm.LimitTriggered = true;
                        }
                        else
                        {
                            skuVm.MinQuantity = skuInfo.SellingSetting.MiniOrderQuantity;
                            if (skuVm.LimitQuantity > 0 && skuVm.Stock > skuVm.LimitQuantity - skuVm.HistoryBuyCount)
                            {
                                skuVm.MaxQuantity = skuVm.LimitQuantity - skuVm.HistoryBuyCount;
                            }
                            else
                            {
                                skuVm.MaxQuantity = skuVm.Stock;
                            }
                        }

                        // The SKU image is appended and its position recorded, so selecting this
                        // SKU moves the carousel to it.
                        if (!String.IsNullOrWhiteSpace(sku.ImgUrl))
                        {
                            skuVm.ImageIndex = images.Count;
                            images.Add(sku.ImgUrl);
                        }
                        skus.Add(skuVm);
                        // Checks GlobalSettings.MallType, not this.MallType. Each SKU's promotion
                        // request is awaited inside the loop, one at a time, and any error is only
                        // logged.
                        if (GlobalSettings.MallType == EMallType.Group)
                        {                           
                            await Task.Run(async () =>
                            {                               
                                try
                                {
                                    await _mobileClient.ProcessRequestAsync(new GetSkuPromotionsRequest(sku.Id, agencyId, channelId), async resp =>
                                    {
                                        var promotions = PromotionHelper.AnalyzeData(resp.Data, false);
                                        if (promotions.Any())
                                        {
                                            skuVm.Promotions = promotions.ToList();
                                            // If this SKU is already the selected one, OnSkuChange
                                            // is re-run so the promotion display updates.
                                            if (this.SkuId == skuVm.Id)
                                            {
                                                this.OnSkuChange(skuVm);
                                            }
                                        }
                                        await Task.CompletedTask;
                                    });
                                }
                                catch (Exception ex)
                                {
                                    System.Console.WriteLine(ex);
                                }

                            });
                        }
                    }
                    // With no usable image at all, a single placeholder image name is shown.
                    if (images.Any())
                    {
                        this.Images = images;
                    }
                    else
                    {
                        this.Images = new List<string>
                        {
                            "NoImg.jpg"
                        };
                    }
                    // Assigned only after every SKU and its promotions are processed.
                    this.Skus = skus;

                    // The SKU picker shows only when the first SKU has a name. Setting Selected
                    // runs OnSkuChange through the setter, which fills price, stock and quantity.
                    // Stock is then notified once more explicitly.
                    if (this._skus.Count > 0)
                    {
                        this.ShowSkus = !string.IsNullOrWhiteSpace(this.Skus[0].Name);

                        (this.Skus.SingleOrDefault(sku => sku.Id == this._initSkuId) ?? this.Skus[0]).Selected = true;
                        this.OnPropertyChanged(nameof(Stock));
                    }
                    DialogService.HideLoading();
                    await Task.CompletedTask;
                }, async response =>
                {
                    DialogService.HideLoading();
                    await DialogService.AlertAsync(MobileResources.GettingProductFailed);
                    await NavigationHandler.PopAsync();
                });
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
                DialogService.Alert(MobileResources.GettingProductFailed);
                await NavigationHandler.PopAsync();
            }
            finally
            {
                // Runs after either callback or an exception, so the indicator is hidden and the
                // busy flag cleared in every case.
                IsBusy = false;
                DialogService.HideLoading();
            }
            // Order-level promotions are fetched only for the Group mall, after the product load.
            // HasOrderPromotion changes only when at least one promotion comes back.
            if (this.MallType == EMallType.Group)
            {
                try
                {
                    await _mobileClient.ProcessRequestAsync(new GetOrderPromotionsRequest(agencyId, channelId), async response =>
                    {
                        var promotions = PromotionHelper.AnalyzeData(response.Data, false, true);
                        if (promotions.Any())
                        {
                            this.Promotions = promotions.ToList();
                            this.HasOrderPromotion = this.MallType == EMallType.Group && this.Promotions != null && this.Promotions.Count > 0;
                        }
                        await Task.CompletedTask;
                    });
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
            }
            // Any non-null data in the collection response counts as a favorite.
            if (App.Instance.LoginStatus == LoginStatus.SignedIn)
            {
                try
                {
                    await _mobileClient.ProcessRequestAsync(new GetProductCollectionRequest(id, this.MallType, IsSwitchAgency), async response =>
                    {
                        this.IsFavorite = response.Data != null;
                        await Task.CompletedTask;
                    });
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
            }
        }
        /// <summary>
        /// Clears the shared map before the request, so the previous entries are gone even if the
        /// call fails. An empty response sets HasHighDiscount. LimitPerCustomer ends up with the
        /// last item's value, and MiaoshaPrice is updated only when an item matches the current
        /// SkuId. Exceptions hide the loading indicator and are not rethrown.
        /// </summary>
        private async Task GetProductMiaoshaInfoAsync(List<long> skuIds)
        {
            ShowBusyIndicator();
            GetProductMiaoshaStatusRequest productMiaoshaInfoRequest = new GetProductMiaoshaStatusRequest(skuIds);
            try
            {
                MiaoshaCollection.Clear();
                await _mobileClient.ProcessRequestAsync(productMiaoshaInfoRequest, response =>
                {
                    if (response.IsSuccess && response.Data != null)
                    {
                        if (response.Data.Count== 0)
                        {
                            HasHighDiscount = true;                            
                        }
                        foreach (var item in response.Data)
                        {
                            LimitPerCustomer = item.LimitPerCustomer;                         
                            MiaoshaCollection.Add(item.SkuId, item.Price);
                            if (item.SkuId == this.SkuId)
                            {
                                this.MiaoshaPrice = item.Price;                               
                            }
                        }
                        DialogService.HideLoading();
                    }
                    return Task.CompletedTask;
                });
            }
            catch
            {
                DialogService.HideLoading();
            }
        }

        /// <summary>
        /// Per-SKU state built once during loading. Only Selected raises change notification; the
        /// quantity bounds and flags are derived in GetProductDetailAsync before the SKU is added
        /// to the list.
        /// </summary>
        public class SkuViewModel : ExtendedBindableObject
        {
            private bool _selected;
            private List<PromotionItemViewModel> _promotions;
            public long Id { get; set; }
            public string Name { get; set; }
            public string Price { get; set; }
            public string Points { get; set; }
            public string RetailPrice { get; set; }
            public int Stock { get; set; }
            public int MinQuantity { get; set; }
            public int MaxQuantity { get; set; }
            public int Quantity { get; set; }
            public int ImageIndex { get; set; }
            public bool OutOfStock { get; set; }
            public bool LimitTriggered { get; set; }
            public int LimitInterval { get; set; }
            public int LimitQuantity { get; set; }
            public int HistoryBuyCount { get; set; }
            public int WarningQuantity { get; set; }
            
            /// <summary>
            /// The handler runs before the value is stored and only when setting true. This lets
            /// OnSkuChange find the old selection through the Selected flags. Setting true on an
            /// already selected SKU still calls the handler, which then returns early.
            /// </summary>
            public bool Selected
            {
                get
                {
                    return this._selected;
                }
                set
                {
                    if (value)
                    {
                        this.SelectChangeHandler?.Invoke(this);
                    }
                    SetProperty(ref this._selected, value);
                }
            }
            /// <summary>
            /// Setting promotions on the selected SKU calls the handler again so the page's
            /// promotion display follows.
            /// </summary>
            public List<PromotionItemViewModel> Promotions
            {
                get { return this._promotions; }
                set
                {
                    this._promotions = value;
                    if (this._selected)
                    {
                        SelectChangeHandler?.Invoke(this);
                    }
                }
            }

            /// <summary>
            /// Set to OnSkuChange for every SKU created while loading the product.
            /// </summary>
            public SelectStatusChangeHandler SelectChangeHandler { get; set; }
            public decimal AfterDiscountTotalPrice { get; set; }
        }

        /// <summary>
        /// Signature of the callback that a SkuViewModel invokes with itself when selected or when
        /// its promotions change while selected.
        /// </summary>
        public delegate void SelectStatusChangeHandler(SkuViewModel sku);
    }
}
