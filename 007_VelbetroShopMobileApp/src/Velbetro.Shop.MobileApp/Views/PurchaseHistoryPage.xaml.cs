/*
 * Constructs a compiled XAML page, tagging it with a ClassId before loading its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PurchaseHistoryPage : ContentPage
    {
        public PurchaseHistoryPage()
        {
            ClassId = "PurchaseHistoryPage";
            // Runs after the tag is set, so any ClassId set in the markup would replace it.
            InitializeComponent();
        }
    }
}
