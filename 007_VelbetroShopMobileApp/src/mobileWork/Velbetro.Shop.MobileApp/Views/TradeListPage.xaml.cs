/*
 * Shows a trade list whose view model comes from the XAML-set BindingContext and gets its filter
 * from the constructor. Data loads when the page first appears, and leaving the page resets the
 * flag so the next appearance loads again.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeListPage : ContentPage
    {
        private readonly TradeListViewModel _viewmodel;
        private bool _initialized = false;

        public TradeListPage(string filterType = "All")
        {
            ClassId = "TradeListPage";
            InitializeComponent();
            Resources["IntegralTemplate"] = CreateTradeItemTemplate();
            // InitializeComponent must run first so BindingContext exists.
            _viewmodel = (TradeListViewModel)BindingContext;
            _viewmodel.FilterType = filterType;
        }

        protected override void OnAppearing()
        {
            if (_initialized == true)
                return;

            if (_viewmodel != null)
            {
                // Loading runs on a pool thread, unawaited, so the page appears immediately.
                Task.Run(() => _viewmodel.InitialAsync());
                _initialized = true;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            _initialized = false;
        }
    }
}
