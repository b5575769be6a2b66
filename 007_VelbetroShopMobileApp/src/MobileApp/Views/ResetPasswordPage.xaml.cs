using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.ViewModels;
using System.Threading.Tasks;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// 重置密碼。
    /// </summary>
    public partial class ResetPasswordPage : ContentPage
    {
        private ResetPasswordViewModel _vm;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetPasswordPage" /> class.
        /// </summary>
        /// <param name="title">The title.</param>
        public ResetPasswordPage(string title)
        {
            ClassId = nameof(ResetPasswordPage);
            InitializeComponent();

            if (!string.IsNullOrWhiteSpace(title))
            {
                Title = title;
            }

            _vm = (ResetPasswordViewModel)BindingContext;
        }

        /// <summary>
        /// Called when [appearing].
        /// </summary>
        protected override void OnAppearing()
        {
            if (App.Instance.LoginStatus == LoginStatus.SignedIn)
            {
                _ = Task.Run(() => _vm?.InitAsync());
            }
        }
    }
}
