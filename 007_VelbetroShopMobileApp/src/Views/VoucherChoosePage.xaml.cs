/*
 * Page that takes its view model from the XAML-set BindingContext, passes in buyer, price and
 * trade when given, and initialises it on each appearance.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VoucherChoosePage : ContentPage
    {
        VoucherChooseViewModel viewModel { get; set; }
        public VoucherChoosePage()
        {
            ClassId = "VoucherChoosePage";
            InitializeComponent();
            // The cast throws if the XAML binds another type; a null context leaves viewModel
            // null, which OnAppearing checks.
            viewModel = (VoucherChooseViewModel)BindingContext;
        }
        /// <summary>
        /// Chaining to this() assigns viewModel before these setters use it.
        /// </summary>
        public VoucherChoosePage(long buyerId, decimal tradePrice, long tradeId) : this()
        {
            viewModel.BuyerId = buyerId;
            viewModel.TradePrice = tradePrice;
            viewModel.Id = tradeId;
        }
        protected override async void OnAppearing()
        {
            if (viewModel != null)
                await viewModel.Init();
            base.OnAppearing();
        }
    }
    
}
