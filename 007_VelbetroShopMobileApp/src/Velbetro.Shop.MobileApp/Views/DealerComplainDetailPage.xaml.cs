using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// A complaint to the dealer, as the complaint list hands it over.
    /// </summary>
    public partial class DealerComplainDetailPage : ContentPage
    {
        public DealerComplainDetailPage(DealerComplainDetailViewModel viewModel)
        {
            ClassId = nameof(DealerComplainDetailPage);
            InitializeComponent();
            BindingContext = viewModel;
        }
    }
}
