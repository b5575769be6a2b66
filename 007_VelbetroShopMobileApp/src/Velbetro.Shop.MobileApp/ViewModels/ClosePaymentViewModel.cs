/*
 * Closes a payment popup and leaves the payment flow: the command sets a flag, then an async
 * routine pops the popup, trims the navigation stack, writes a marker file to local app data and
 * opens the trade list. A busy indicator covers the sequence, and it is hidden even when a step
 * throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Views;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class ClosePaymentViewModel : AppViewModelBase
    {
        #region Properties
        /// <summary>
        /// Starts false and is set true only by the close command; nothing in this class reads it.
        /// </summary>
        public bool IsChoseClose;
        #endregion

        public ClosePaymentViewModel()
        {
            IsChoseClose=false;
        }

        #region Methods
        public async void ClosePopup()
        {
            try
            {
                ShowBusyIndicator();
                await System.Threading.Tasks.Task.Delay(50);
                await PopupNavigation.Instance.PopAsync();
                NavigationHandler.RemovePageWithTakeLastButOnePage(false);
                string pathRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AutoCloseXenditInvoice.txt");
                // File.Delete does not throw when the file is absent, so the marker always ends up
                // holding just "1".
                File.Delete(pathRoot);
                File.WriteAllText(pathRoot, "1");
                await NavigationHandler.PushAsync(new TradeListPage("All"));
            }
            catch (Exception)
            {
            }
            finally
            {
                // An exception at any earlier step skips the remaining steps, but this block still
                // runs, so the indicator is hidden.
                await System.Threading.Tasks.Task.Delay(50);
                HideLoading();
            }
        }
        #endregion

        #region Commands
        public ICommand ClosePopupCommand => new Command(() =>
        {
            IsChoseClose = true;
            // ClosePopup is async void, so the command returns at its first await and cannot
            // observe failures.
            ClosePopup();
        });
        #endregion

        #region Validations
        /// <summary>
        /// No validation rules are registered.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
        #endregion
    }
}
