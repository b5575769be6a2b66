/*
 * Builds a product detail page for one mall product and optional SKU, wiring barcode encoding and
 * item templates for images, tags, promotions and SKUs, then binding everything to a view model
 * created from the same identifiers.
 */
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.Data;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Request;
using Acr.UserDialogs;
using System.Net.Http;
using System.Linq.Expressions;
using Plugin.Geolocator;
using ZXing;
using ZXing.Common;
using Newtonsoft.Json;
using Velbetro.Shop.Mobile.ExchangeData.Enums;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using ValleLia.Api.Client;
using Velbetro.Shop.MobileApp;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductPage : ContentPage
    {
        public readonly EMallType MallType;
        public readonly long ProductId;
        public readonly long SkuId;
        
        
        /// <summary>
        /// skuId defaults to 0 when the caller omits it.
        /// </summary>
        public ProductPage(EMallType mallType, long productId, long skuId = 0)
        {
            MallType = mallType;
            ProductId = productId;
            this.SkuId = skuId;
            
            this.ClassId = "ProductPage";
            // Must run before the lines below, because it creates the named XAML elements they
            // configure.
            this.InitializeComponent();           
            // Encodes barcode content as UTF-8.
            zxingBarCode.BarcodeOptions.Hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            ImagesLayout.ItemTemplate = CreateImageTemplate();
            TagsLayout.ItemTemplate = CreateTagTemplate();
            // One template instance serves both promotion layouts.
            SkuPromotionsLayout.ItemTemplate = OrderPromotionsLayout.ItemTemplate = CreatePromotionTemplate();
            SkusLayout.ItemTemplate = CreateSkuTemplate();
            BindingContext = new ViewModels.ProductViewModel(mallType, productId, skuId);
        }
    }
}
