using System.Threading.Tasks;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// The register QR code a salesman shows a new shop (from the centre).
    /// </summary>
    public partial class SalesmanQrcodePage : ContentPage
    {
        private readonly SalesmanQrcodeViewModel _vm;

        public SalesmanQrcodePage()
        {
            ClassId = nameof(SalesmanQrcodePage);
            InitializeComponent();
            _vm = (SalesmanQrcodeViewModel)BindingContext;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Off the UI thread: without the customer's information kept, the view model waits for it.
            _ = Task.Run(() => _vm.InitialAsync());
        }
    }
}
