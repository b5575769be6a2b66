using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// The first step of registering: the user name, once the terms are accepted; from a salesman's register QR
    /// code, with the salesman and the agency (its user name may then be one the shop has with another agency).
    /// </summary>
    public partial class RegisterByUserNamePage : ContentPage
    {
        public RegisterByUserNamePage(bool agreeTermsAndConditions, long salemanId = 0, long agencyId = 0)
        {
            ClassId = nameof(RegisterByUserNamePage);
            InitializeComponent();
            var viewModel = (RegisterByUserNameViewModel)BindingContext;
            viewModel.AgreeTermsAndConditions = agreeTermsAndConditions;
            viewModel.SalemanId = salemanId;
            viewModel.AgencyId = agencyId;
        }
    }
}
