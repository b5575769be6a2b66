using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// A voucher release's details (<see cref="VoucherDetailViewModel"/>), opened from the voucher centre or from
    /// my vouchers (<see cref="VoucherPageData.PageTitle"/> names which).
    /// </summary>
    public partial class VoucherDetailPage : ContentPage
    {
        private readonly VoucherDetailViewModel _viewModel = new VoucherDetailViewModel();
        private readonly VoucherPageData _data;
        private bool _initialized;

        public VoucherDetailPage(VoucherPageData data)
        {
            ClassId = "VoucherDetailPage";
            _data = data;
            InitializeComponent();
            _viewModel.VoucherPageData = data;
            BindingContext = _viewModel;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            await _viewModel.LoadData(_data.VoucherId);
        }
    }
}
