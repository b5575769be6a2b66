using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// A new complaint to the dealer (DealerComplainCreateViewModel); submitting it returns to the list.
    /// </summary>
    public partial class DealerComplainCreatePage : ContentPage
    {
        public DealerComplainCreatePage()
        {
            ClassId = nameof(DealerComplainCreatePage);
            InitializeComponent();
        }
    }
}
