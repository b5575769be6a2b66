/*
 * Code-behind for a Xamarin.Forms page whose layout is declared in XAML and compiled at build
 * time; it adds no logic.
 */
using Velbetro.Shop.MobileApp.Api;
using ValleLia.Mobile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Informations;
using Velbetro.Shop.MobileApp.Controls;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeListPage : ContentPage
    {
        public TradeListPage()
        {
            // Builds the XAML-declared controls; named elements are unusable before this call.
            InitializeComponent();
        }
    }
}
