/*
 * Login screen that hides the navigation bar and can hand an async callback to its view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Extensions;
using System.Threading.Tasks;
using System;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            ClassId = "LoginPage";
            InitializeComponent();

            this.HideNavigationBar();

            // Pressing return in the username field moves focus to the password field.
            UsernameEntry.Completed += (s, e) => PasswordEntry.Focus();

        }
         /// <summary>
         /// Chaining to this() loads the XAML before BindingContext is cast; a context of another
         /// type would throw.
         /// </summary>
         public LoginPage(Func<Task> taskCallback):this()
        {
            ((LoginViewModel)BindingContext).TaskCallback = taskCallback;
        }
    }
}
