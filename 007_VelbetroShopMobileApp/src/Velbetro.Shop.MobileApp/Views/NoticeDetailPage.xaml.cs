using System.Threading.Tasks;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// A notice of the notice list; showing it marks it read.
    /// </summary>
    public partial class NoticeDetailPage : ContentPage
    {
        private readonly NoticeDetailViewModel _viewModel;

        public NoticeDetailPage(NoticeDetailViewModel viewModel)
        {
            ClassId = nameof(NoticeDetailPage);
            InitializeComponent();
            BindingContext = _viewModel = viewModel;
        }

        protected override void OnAppearing()
        {
            Task.Run(() => _viewModel.ReadAsync());
        }
    }
}
