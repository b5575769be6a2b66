/*
 * Shows a trade evaluation screen that, the first time it appears, starts loading the trade's data
 * through its view model on a background task, and broadcasts a message whenever it disappears.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeEvaluationPage : ContentPage
    {
        public TradeEvaluationPage()
        {
            ClassId = "TradeEvaluationPage";
            InitializeComponent();
            // The view model comes from the BindingContext that InitializeComponent sets, so this
            // line must run after it.
            _viewmodel = (TradeEvaluationViewModel)BindingContext;
        }
        public TradeEvaluationPage(long tradeId):this()
        {
            TradeId = tradeId;
        }
        private long TradeId { get; }
        private readonly TradeEvaluationViewModel _viewmodel;
        private bool _initialized;
        protected override void OnAppearing()
        {
            // OnAppearing runs on every return to the page, so this flag limits loading to once.
            if (_initialized) return;
            if (_viewmodel != null)
            {
                // Loading is not awaited. With the parameterless constructor, TradeId is 0.
                Task.Run(() => _viewmodel.LoadDataAsync(TradeId));
                _initialized = true;
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Sent with this page as the sender each time the page disappears.
            MessagingCenter.Send(this, "CompleteOrderSuccess");
        }
    }
}
