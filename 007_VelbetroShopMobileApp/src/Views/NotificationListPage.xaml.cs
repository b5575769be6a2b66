/*
 * Code-behind for a Xamarin.Forms page that takes its view model from the XAML binding context and
 * starts its asynchronous initialization once, on first appearance.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationListPage : ContentPage
    {
        private readonly Velbetro.Shop.MobileApp.ViewModels.NotificationListViewModel _viewmodel;
        private bool _initialized;

        public NotificationListPage()
        {
            this.ClassId = "NotificationListPage";
            this.InitializeComponent();
            // Must follow InitializeComponent, which sets BindingContext from the XAML.
            _viewmodel= (Velbetro.Shop.MobileApp.ViewModels.NotificationListViewModel)this.BindingContext;
        }

        protected override void OnAppearing()
        {
            if (_initialized)
            {
                return;
            }

            if (_viewmodel != null)
            {
                Task.Run(() => _viewmodel.InitAsync());
                // Set only when a view model exists, so later appearances skip initialization.
                _initialized = true;
            }
        }

    }
}
