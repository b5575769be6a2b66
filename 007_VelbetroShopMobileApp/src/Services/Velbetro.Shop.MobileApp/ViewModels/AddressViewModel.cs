/*
 * Backs the add-address form: it holds the name, address and detail fields, shows inline
 * blank-field errors, opens the map page and submits the address. SubmitAddressCommand checks that
 * Name and Address are filled, asks for confirmation, checks internet access and sends an update
 * request. That request is built mostly from itemAddressResult, plus Name and AddressDetail. On
 * success the user is told and the page is popped.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Client;
using Xamarin.Essentials;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class AddressViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;

        private string _name;
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        private string _address;
        public string Address
        {
            get => _address;
            set => SetProperty(ref _address, value);
        }

        private string _addressDetail;
        public string AddressDetail
        {
            get => _addressDetail;
            set => SetProperty(ref _addressDetail, value);
        }

        private string _errorsName;
        public string ErrorsName
        {
            get => _errorsName;
            set => SetProperty(ref _errorsName, value);
        }

        private string _errorsAddress;
        public string ErrorsAddress
        {
            get => _errorsAddress;
            set => SetProperty(ref _errorsAddress, value);
        }

        private bool _isVisibleName;
        public bool IsVisibleName
        {
            get => _isVisibleName;
            set => SetProperty(ref _isVisibleName, value);
        }

        private bool _isVisibleAddress;
        public bool IsVisibleAddress
        {
            get => _isVisibleAddress;
            set => SetProperty(ref _isVisibleAddress, value);
        }

        /// <summary>
        /// The region, district, community, postal and street fields sent on submit come from this
        /// object rather than from the Address property. The object is filled outside this class.
        /// </summary>
        public AddressResult itemAddressResult { get; set; } = new AddressResult();

        public AddressViewModel()
        {
            _mobileClient = GetClient<AppClient>();
        }

        public async Task<LocationdAddressInfo> GetAddressAutoLocation()
        {
            return await LocationHelper.GetAddressAutoLocation(this);
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }

        /// <summary>
        /// The command argument's string form decides the error. An empty string shows "Name is not
        /// blank", and anything else clears the message and hides it.
        /// </summary>
        public ICommand ValidateInputNameCommand => new Command(args =>
        {
            if (args.ToString().Length == 0)
            {
                ErrorsName = "Name is not blank";
                IsVisibleName = true;
            }
            else
            {
                ErrorsName = string.Empty;
                IsVisibleName = false;
            }
        });

        /// <summary>
        /// Same rule as the name check, applied to the address entry.
        /// </summary>
        public ICommand ValidateInputAddressCommand => new Command(args =>
        {
            if (args.ToString().Length == 0)
            {
                ErrorsAddress = "Address is not blank";
                IsVisibleAddress = true;
            }
            else
            {
                ErrorsAddress = string.Empty;
                IsVisibleAddress = false;
            }
        });

        public ICommand SubmitAddressCommand => new Command(async args =>
        {
            // Address is checked only for emptiness here. The street text actually sent is
            // itemAddressResult.address.
            if (string.IsNullOrEmpty(Name) ||
                string.IsNullOrEmpty(Address))
            {
                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Message_Validate_Address, "OK");
                return;
            }
            if (await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Message_Confirm_SubmitAddress, "Yes", "No"))
            {
                if (Xamarin.Essentials.Connectivity.NetworkAccess != Xamarin.Essentials.NetworkAccess.Internet)
                {
                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Common_Message_NetworkDisconnected, "OK");
                    return;
                }
                else
                {
                    var manualEvent = new System.Threading.AutoResetEvent(false);
                    try
                    {
                        ShowLoadingIndicator();
                        // No Id is set, unlike the update calls in AddressCenterViewModel.
                        var addressParameter = new AddressParameter
                        {
                            regionProvince = itemAddressResult.regionProvince,
                            districtCounty = itemAddressResult.districtCounty,
                            districtCity = itemAddressResult.districtCity,
                            community = itemAddressResult.community,
                            posta = itemAddressResult.posta,
                            title = itemAddressResult.title = Name,
                            address = itemAddressResult.address,
                            note = AddressDetail,
                        };
                        // Only a successful reply alerts the user and pops the form. On failure
                        // the page stays open with its fields as entered.
                        await _mobileClient.TryRequestAsync(this, new UpdateCustomerAddressRequest(addressParameter), async success =>
                        {
                            if (success.Data.IsSuccess)
                            {
                                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Message_Successs_SubmitAddress, "OK");
                                await Handlers.NavigationHandler.PopAsync();
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        Console.Write(ex);
                        HideLoading();
                        // The finally still runs after this return, so the indicator is hidden
                        // again after the 100 ms delay.
                        return;
                    }
                    finally
                    {
                        // Waiting 100 ms with Task.Delay does not block the thread, unlike the
                        // WaitOne pattern in the other commands.
                        await Task.Delay(100);
                        HideLoading();
                    }
                }
            }
        });

        public ICommand GotoOpenMapCommand => new Command(async () =>
        {
            // The event is local and never set, so WaitOne always waits the full 0.5 s, blocking
            // the thread before the indicator is hidden.
            var manualEvent = new System.Threading.AutoResetEvent(false);
            try
            {
                ShowLoadingIndicator();
                // Navigation failures go to the catch, which hides the indicator and shows the
                // page-render error alert.
                await Handlers.NavigationHandler.PushAsync(new AddressMapPage());
            }
            catch (Exception e)
            {
                Console.Write(e);
                HideLoading();
                await DialogService.AlertAsync(MobileResources.Common_Error_PageRender);
            }
            finally
            {
                manualEvent.WaitOne(TimeSpan.FromSeconds(0.5));
                manualEvent.Reset();
                HideLoading();
            }
        });
    }
}
