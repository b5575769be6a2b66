/*
 * Builds the voucher center page by loading its XAML, giving the list view an item template, and
 * then keeping the view model taken from the binding context.
 */
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Services;
using Velbetro.Shop.Mall.ExchangeData;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;


namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VoucherCenterPage : ContentPage
    {
        private readonly VoucherCenterViewModel viewModel;

        public VoucherCenterPage()
        {
            ClassId = "VoucherCenterPage";

            // Must run first, because it creates ViewCellsListView, which the next line uses.
            InitializeComponent();
            this.ViewCellsListView.ItemTemplate = this.LoadDataTemplate();
            // The cast throws if BindingContext holds another type, and leaves the field null if
            // there is no context.
            this.viewModel = (VoucherCenterViewModel)BindingContext;
        }
    }
}
