/*
 * Gives the XAML-compiled cart tab page, a partial class deriving from TabPage, a fixed string
 * identifier held apart from its other partial definitions.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

using ValleLia.Xamarin.Controls;

using ZXing.Net.Mobile.Forms;
using FFImageLoading.Forms;

using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Data;
using Velbetro.Shop.Mobile.ExchangeData;
using Velbetro.Shop.Mall.ExchangeData;
using Velbetro.Shop.WX.ExchangeData;
using Velbetro.Shop.User.ExchangeData;
using Velbetro.Shop.Base;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : TabPage
    {
        /// <summary>
        /// Being static, the identifier is readable without creating a page; its value equals the
        /// class name.
        /// </summary>
        public static readonly string PageClassId = "CartPage";
    }
}
