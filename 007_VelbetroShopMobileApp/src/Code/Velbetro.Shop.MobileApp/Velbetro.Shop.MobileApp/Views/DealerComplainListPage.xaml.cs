/*
 * Page that takes its view model from the BindingContext left by XAML loading and starts the view
 * model's initialization on a background thread whenever the page appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DealerComplainListPage : ContentPage
    {
        private readonly DealerComplainListViewModel _viewModel;

        public DealerComplainListPage()
        {
            ClassId = nameof(DealerComplainListPage);
            InitializeComponent();
            // Must follow InitializeComponent, which loads the XAML that can set BindingContext; a
            // context of another type throws here.
            _viewModel = (DealerComplainListViewModel)BindingContext;
        }

        protected override void OnAppearing()
        {
            if (_viewModel != null)
            {
                // Not awaited, so OnAppearing returns at once and InitAsync runs off the UI thread
                // again on every appearance.
                System.Threading.Tasks.Task.Run(() => _viewModel.InitAsync());
            }
        }
    }
}
