/*
 * Holds the location picked on the map page and passes it back when the user confirms.
 * GetAddressAutoLocation hands this view model to LocationHelper to resolve the current position.
 * ConfirmCommand publishes ItemCustomerAddressInfo over MessagingCenter and pops the page, but
 * only once both coordinates are set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Client;
using Xamarin.Essentials;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Views;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class AddressMapViewModel : AppViewModelBase
    {
        /// <summary>
        /// The view fills this object, and it is sent as is when the user confirms.
        /// </summary>
        public CustomerAddressInfo ItemCustomerAddressInfo { get; set; } = new CustomerAddressInfo();

        public AddressMapViewModel()
        {
        }

        public async Task<LocationdAddressInfo> GetAddressAutoLocation()
        {
            // The view model itself is passed, so the helper can act on its state or dialogs.
            return await LocationHelper.GetAddressAutoLocation(this);
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }

        public ICommand ConfirmCommand => new Command(async () =>
        {

            // Confirmation needs both Latitude and Longitude. An address with text but no
            // coordinates gets the validation alert instead.
            if (ItemCustomerAddressInfo != null
                && ItemCustomerAddressInfo.Latitude != null && ItemCustomerAddressInfo.Longitude != null)
            {
                // Subscribers to "Confirm_ItemCustomerAddressInfo" from this view model type get
                // the address object before the page is popped.
                MessagingCenter.Send(this, "Confirm_ItemCustomerAddressInfo", ItemCustomerAddressInfo);
                await Handlers.NavigationHandler.PopAsync();
            }
            else
            {
                await DialogService.AlertAsync(MobileResources.Message_Validate_SelectAddress, "Message", "OK");
            }
        });
    }
}
