using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// The second step of registering a new user: its password, for the user name (and the mobile number, when the
    /// user name is one) of the first step.
    /// </summary>
    public partial class RegisterSetPasswordPage : ContentPage
    {
        public RegisterSetPasswordPage(string userName, string mobile, bool agreeTermsAndConditions)
        {
            ClassId = nameof(RegisterSetPasswordPage);
            InitializeComponent();
            var viewModel = (RegisterSetPasswordViewModel)BindingContext;
            viewModel.UserName = userName;
            viewModel.Mobile = mobile;
            viewModel.AgreeTermsAndConditions = agreeTermsAndConditions;
        }
    }
}
