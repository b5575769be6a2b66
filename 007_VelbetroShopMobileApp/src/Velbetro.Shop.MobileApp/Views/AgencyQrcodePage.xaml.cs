using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// An agency manager's recommend QR codes, of the salesmen and of the deliverers (from the centre).
    /// </summary>
    public partial class AgencyQrcodePage : ContentPage
    {
        public AgencyQrcodePage()
        {
            ClassId = nameof(AgencyQrcodePage);
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ((AgencyQrcodeViewModel)BindingContext).InitAsync();
        }
    }
}
