/*
 * Shows one shared popup listing payment methods, keeps exactly one selected, and passes the
 * chosen method's type to a caller's action on confirm. Show builds the page once, stores the
 * callback and pushes the page unless it is already displayed. Confirm closes the popup, then
 * invokes the callback; Hide closes it without calling back.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayMethodsPopupPage : PopupPage
    {
        /// <summary>
        /// Built on the first Show and reused, so the selection persists between showings.
        /// </summary>
        static PayMethodsPopupPage instance;
        private static List<PayMethodViewModel> vm;
        private static Action<PayMethodType> callback;

        private PayMethodsPopupPage()
        {
            InitializeComponent();
            // Exactly one entry starts Selected, as both Single calls require; none or several
            // would make them throw.
            vm = new List<PayMethodViewModel>()
            {
                new PayMethodViewModel(){ Type = PayMethodType.Wechat, Name = Localizations.MobileResources.WechatPay, ImgUrl = "wx_pay_logo.png", Description = "亿万用户的选择，更快更安全", Tag = "推荐", Selected = true}
            };
            ListViewMethods.ItemsSource = vm;
            ListViewMethods.ItemTapped += OnMethodTapped;
        }

        public async static Task Show(Action<PayMethodType> callback)
        {
            if(instance == null)
            {
                instance = new PayMethodsPopupPage();
            }
            // When the page is already displayed, this returns without storing the new callback.
            if(instance.Parent == null && PopupNavigation.Instance.PopupStack.LastOrDefault() != instance)
            {
                PayMethodsPopupPage.callback = callback;
                await PopupNavigation.Instance.PushAsync(instance);
            }
        }

        private void OnMethodTapped(object sender, ItemTappedEventArgs e)
        {
            var viewmodel = (PayMethodViewModel)e.Item;
            if (!viewmodel.Selected)
            {
                // Clears the old selection first so only one item stays selected.
                vm.Single(m => m.Selected).Selected = false;
                viewmodel.Selected = true;
            }
        }

        private async void Confirm(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
            callback?.Invoke(vm.Single(m => m.Selected).Type);
        }

        private async void Hide(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
