/*
 * Gets the notice view model from the binding context set by the XAML and starts loading it in the
 * background the first time the page appears.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoticeListPage : ContentPage
    {
        private readonly NoticeListViewModel _viewmodel;
        private bool _initialized;

        public NoticeListPage()
        {
            ClassId = nameof(NoticeListPage);
            InitializeComponent();
            // A null binding context leaves this null, and OnAppearing then skips loading.
            _viewmodel = (NoticeListViewModel)BindingContext;
        }

        protected override void OnAppearing()
        {
            // Later appearances, such as coming back from another page, do not load the notices
            // again.
            if (_initialized) return;
            if (_viewmodel == null) return;
            Task.Run(() => _viewmodel.InitAsync());
            _initialized = true;
        }
    }
}
