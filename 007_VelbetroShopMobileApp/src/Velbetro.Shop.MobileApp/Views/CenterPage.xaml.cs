/*
 * A tab page that hides its navigation bar and, each time it appears while the user is signed in,
 * starts its view model's initialisation in the background.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CenterPage : ValleLia.Xamarin.Controls.TabPage
    {
        private readonly Velbetro.Shop.MobileApp.ViewModels.CenterViewModel _viewmodel;
        public CenterPage()
        {
            this.ClassId = "CenterPage";
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            // Read once after the XAML loads; if no binding context is set, the field stays null
            // and OnShowing does nothing.
            _viewmodel = (Velbetro.Shop.MobileApp.ViewModels.CenterViewModel)this.BindingContext;
            this.HideNavigationBar();
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so InitAsync may start again on each visit.
            OnShowing();

        }
        public async override Task OnShowing()
        {
            if (_viewmodel != null && App.Instance.LoginStatus == LoginStatus.SignedIn)
            {
                // The task is discarded, so OnShowing returns without waiting for InitAsync to
                // finish.
                _ = Task.Run(() => _viewmodel?.InitAsync());
            }
        }
    }
}
