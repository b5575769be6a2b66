/*
 * Code-behind for a Xamarin.Forms page whose layout is built from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardPage : ContentPage
    {
        public RewardPage()
        {
            // Set before InitializeComponent, so the identifier exists while the XAML loads.
            ClassId = "RewardPage";
            InitializeComponent();
        }
    }
}
