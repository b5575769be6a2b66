/*
 * Page that shows one trade, whose view model comes from the binding context set up by the XAML.
 * The first time the page appears, it starts loading that trade on a background task; if there is
 * no view model, it leaves the page instead.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Velbetro.Shop.MobileApp.Views
{
    using System.Threading.Tasks;
    using Velbetro.Shop.MobileApp.ViewModels;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeDetailPage : ContentPage
    {
        readonly TradeDetailViewModel _viewmodel;
        long TradeId { get; set; }
        public TradeDetailPage()
        {
            this.ClassId = "TradeDetailPage";
            InitializeComponent();
            // InitializeComponent must run first, since the XAML sets BindingContext.
            _viewmodel = ((TradeDetailViewModel)this.BindingContext);
        }
        public TradeDetailPage(long tradeId)
            : this()
        {
            // The parameterless constructor runs first, so _viewmodel is already set.
            TradeId = tradeId;
        }
        bool _initialized;
        protected override void OnAppearing()
        {
            // OnAppearing runs each time the page is shown, so this flag limits loading to the
            // first time.
            if (_initialized)
                return;
            if (_viewmodel != null)
            {
                // Loading runs off the UI thread and is not awaited.
                var task = Task.Run(() => _viewmodel.LoadAsync(TradeId));
                _initialized = true;
            }
            else
            {
                this.Navigation.PopAsync();
            }
        }
    }
}
