/*
 * Home tab that hosts a WebView whose link navigations are cancelled and handed to
 * ShelfFilterHelper along with the view model. It also initializes that view model on appearing
 * unless logged out, and pauses page videos when the tab hides.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ValleLia.Xamarin.Controls;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Extensions;
using System;
using System.Threading.Tasks;
using Velbetro.Shop.MobileApp.Helpers;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : TabPage
    {
        private readonly HomeViewModel _viewmodel;
        /// <summary>
        /// Marks the first Navigating event: on iOS that one is allowed through, on other platforms
        /// it is cancelled like every later one.
        /// </summary>
        private bool isInit = true;
        public HomePage()
        {
            ClassId = "HomePage";
            InitializeComponent();
            this.HideNavigationBar();
            // BindingContext is read after InitializeComponent, which assigns it from the XAML.
            _viewmodel = (HomeViewModel)BindingContext;

            WebView.Navigating += async (sender, e) =>
            {
                if (isInit)
                {
                    isInit = false;
                    if (Device.RuntimePlatform == Device.iOS) { return; }
                }
                // Only URL sources are forwarded; other source types are cancelled and dropped.
                e.Cancel = true;
                switch (e.Source)
                {
                    case UrlWebViewSource _:
                        await ShelfFilterHelper.FilterUrl(_viewmodel, e.Url);
                        break;
                }
            };

        }
        protected override void OnAppearing()
        {
            if (App.Instance.LoginStatus != Seedwork.LoginStatus.LoggedOut)
                _viewmodel?.Initialize();
        }

        public async override Task OnHiding()
        {
            // Pauses every video element so playback stops while the tab is hidden.
            string javaScriptFun = @"(function tmp() {
    var videos = document.querySelectorAll('video');
    for (var i in videos) { videos[i].pause(); }
})();
";
            await WebView.EvaluateJavaScriptAsync(javaScriptFun);
        }
    }
}
