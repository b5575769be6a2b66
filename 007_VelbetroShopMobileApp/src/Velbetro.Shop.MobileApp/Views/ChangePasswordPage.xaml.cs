/*
 * Page for changing the password. It keeps its view model from the binding context and initialises
 * it each time the page appears.
 */
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// Changes the signed-in user's password (from the centre).
    /// </summary>
    public partial class ChangePasswordPage : ContentPage
    {
        private readonly ChangePasswordViewModel _vm;

        public ChangePasswordPage()
        {
            ClassId = nameof(ChangePasswordPage);
            InitializeComponent();
            // Read after InitializeComponent, once the page's markup has been applied.
            _vm = (ChangePasswordViewModel)BindingContext;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await _vm.InitAsync();
        }
    }
}
