/*
 * A popup for choosing a bank account: the view model loads its data the first time the page
 * appears, Confirm closes the popup and hands the chosen account to the caller's callback, and
 * Hide closes it without calling back.
 */
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BankAccountsPopupPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// 确认回调
        /// </summary>
        Action<AgencyBankAccountResult> callback;

        /// <summary>
        /// Serves as the binding context and is read again by Confirm.
        /// </summary>
        SelectBankAccountViewModel vm;

        public BankAccountsPopupPage(Action<AgencyBankAccountResult> callback, AgencyBankAccountResult selected = null)
        {
            this.callback = callback;

            InitializeComponent();

            BindingContext = vm = new SelectBankAccountViewModel(selected);
        }

        protected override void OnAppearing()
        {
            // Data loads only once, so reopening does not reload it.
            if (!vm.Loaded)
            {
                vm.LoadDataAsync();
            }
            base.OnAppearing();
        }

        async void Confirm(object sender, EventArgs e)
        {
            // The popup closes before the callback runs, and no callback happens without a
            // selection.
            await PopupNavigation.Instance.PopAsync(true);
            if (vm.Selected != null)
            {
                callback?.Invoke(vm.Selected.BankAccount);
            }
        }

        async void Hide(object sender, EventArgs e)
        {
            // Closing here never invokes the callback.
            await PopupNavigation.Instance.PopAsync(true);
        }
    }
}
