using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

using ValleLia.Mobile.Data.Files;
using ValleLia.Mobile.Forms.Helpers;
using ValleLia.Mobile.Storage;
using ValleLia.Xamarin.Controls;
using ValleLia.Xamarin.Helpers;

using ZXing.Net.Mobile.Forms;
using FFImageLoading.Forms;
using CarouselView.FormsPlugin.Abstractions;

using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Data;
using Velbetro.Shop.MobileApp.Data.Api;
using Velbetro.Shop.Mobile.ExchangeData;
using Velbetro.Shop.Mall.ExchangeData;
using Velbetro.Shop.MobileApp.Model;
using Velbetro.Shop.WX.ExchangeData;
using Velbetro.Shop.User.ExchangeData;
using Velbetro.Shop.MobileApp.PayHelper;
using Velbetro.Shop.MobileApp.Methods;
using Velbetro.Shop.MobileApp.Application;
using Velbetro.Shop.Base;
using MR.Gestures;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : TabPage
    {
        public static readonly string PageClassId = "CartPage";
    }
}
