using System.Threading.Tasks;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// My points (PointViewModel): the overview and the movements, loaded when the page first shows.
    /// </summary>
    public partial class PointPage : ContentPage
    {
        private readonly PointViewModel _viewModel;
        private bool _initialized;

        public PointPage()
        {
            ClassId = nameof(PointPage);
            InitializeComponent();
            _viewModel = (PointViewModel)BindingContext;
        }

        protected override void OnAppearing()
        {
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            Task.Run(() => _viewModel.InitAsync());
        }
    }
}
