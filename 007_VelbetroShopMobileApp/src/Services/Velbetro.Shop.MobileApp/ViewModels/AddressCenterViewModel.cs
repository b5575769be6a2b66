/*
 * Loads the signed-in customer's saved addresses into a bindable list and lets the user refresh
 * it, open the add-address page, set a default address or delete one. InitAsync is the one loader:
 * it clears the list, fetches the addresses, builds a display string for each and shows the
 * default first. ChangeDefaultAddress and DeleteAddress each ask for confirmation, check for
 * internet access, look up the address by Id in the loaded list and send an update request. When
 * that request succeeds, they call InitAsync again, so the list always reflects the last
 * successful load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Client;
using Xamarin.Forms;
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class AddressCenterViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;
        private bool _isRefreshing;
        private bool _isShowExclamation;

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public bool IsShowExclamation
        {
            get => _isShowExclamation;
            set => SetProperty(ref _isShowExclamation, value);
        }

        /// <summary>
        /// InitAsync clears and refills this list. ChangeDefaultAddress and DeleteAddress look
        /// addresses up here by Id, so they only see entries from the most recent load.
        /// </summary>
        public ObservableCollection<AddressResult> ItemsCustomerAddress { get; set; } = new ObservableCollection<AddressResult>();

        public AddressCenterViewModel()
        {
            _mobileClient = GetClient<AppClient>();
        }

        public async Task InitAsync()
        {
            // Clearing happens before the request, so the list stays empty when the request fails
            // or returns nothing.
            ItemsCustomerAddress.Clear();
            try
            {
                UserDialogs.Instance.ShowLoading(MobileResources.Waiting);
                await Task.Delay(50);
                await _mobileClient.ProcessRequestAsync(new GetCustomerAddressRequest(), async response =>
                {
                    var address = response.Data;
                    // The null-conditional makes a null Data compare as false, so a null result
                    // and an empty result both skip the loop.
                    if (address?.Count > 0)
                    {
                        // This flag is set only when addresses arrive. An empty or null result
                        // leaves it at its previous value.
                        IsShowExclamation = (address.Count > 0);
                        // Addresses with isDefault true come first. LINQ ordering is stable, so
                        // the rest keep the order the server sent.
                        foreach (var item in address.OrderByDescending(data => data.isDefault).ThenBy(data => data.isDefault).ToList())
                        {
                            // The parts are joined with single spaces and a trailing space. For
                            // example, "P", "C", "Co", "Cm" and "12 St" give "P C Co Cm 12 St ". A
                            // null part becomes an empty string, which leaves two spaces next to
                            // each other.
                            item.FullAddress = item.regionProvince + " " +
                                               item.districtCity + " " +
                                               item.districtCounty + " " +
                                               item.community + " " +
                                               item.address + " ";
                            ItemsCustomerAddress.Add(item);
                        }
                    }
                    await Task.CompletedTask;
                }, null, async response =>
                {
                    // The lambda passed last to ProcessRequestAsync only clears IsBusy. It touches
                    // neither the list nor the loading dialog.
                    IsBusy = false;
                    await Task.CompletedTask;
                });
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                // Exceptions are swallowed by the empty catch. The finally still waits 100 ms and
                // hides the loading dialog.
                await Task.Delay(100);
                UserDialogs.Instance.HideLoading();
            }
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }

        /// <summary>
        /// Each read of this property builds a new Command instance.
        /// </summary>
        public ICommand GotoAddAddressCommand => new Command(async () =>
        {
            var manualEvent = new System.Threading.AutoResetEvent(false);
            try
            {
                ShowLoadingIndicator();
                await Handlers.NavigationHandler.PushAsync(new AddressPage());
            }
            catch (Exception e)
            {
                Console.Write(e);
                HideLoading();
                await DialogService.AlertAsync(MobileResources.Common_Error_PageRender);
            }
            finally
            {
                // The event is local, starts unsignaled and is never set, so WaitOne always runs
                // to its timeout. This blocks the current thread for half a second before the
                // indicator is hidden.
                manualEvent.WaitOne(TimeSpan.FromSeconds(0.5));
                manualEvent.Reset();
                HideLoading();
            }
        });

        public ICommand RefreshCommand => new Command(async () =>
        {
            // The refresh flag is cleared at once, before loading starts. Progress is shown
            // through the loading indicator instead.
            IsRefreshing = false;
            var manualEvent = new System.Threading.AutoResetEvent(false);
            try
            {
                ShowLoadingIndicator();
                // InitAsync catches its own exceptions and shows and hides its own loading dialog,
                // so this catch rarely sees a failure from the reload.
                await InitAsync();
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

        public async Task<bool> ChangeDefaultAddress(int id)
        {
            // Returns false without a request if the user picks "No".
            if (await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Message_Confirm_SetDefaultAddress, "Yes", "No"))
            {
                if (Xamarin.Essentials.Connectivity.NetworkAccess != Xamarin.Essentials.NetworkAccess.Internet)
                {
                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Common_Message_NetworkDisconnected, "OK");
                    return false;
                }
                else
                {
                    var manualEvent = new System.Threading.AutoResetEvent(false);
                    try
                    {
                        ShowLoadingIndicator();
                        // An unknown id gives a null item. The property access that follows then
                        // throws, and the catch returns false.
                        var item = ItemsCustomerAddress.Where(e => e.Id == id).FirstOrDefault();
                        var addressParameter = new AddressParameter
                        {
                            Id = item.Id,
                            cusId = item.cusId,
                            isDefault = true
                        };
                        // Only Id, cusId and isDefault are set on the parameter. On success the
                        // user is told and the whole list is reloaded, so the new default moves to
                        // the top.
                        await _mobileClient.TryRequestAsync(this, new UpdateCustomerAddressRequest(addressParameter), async success =>
                        {
                            if (success.Data.IsSuccess)
                            {
                                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Message_Success_SetDefaultAddress, "OK");
                                await InitAsync();
                            }
                        });
                        // True means the request call finished without throwing. It does not
                        // depend on success.Data.IsSuccess.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Console.Write(ex);
                        HideLoading();
                        return false;
                    }
                    finally
                    {
                        // The finally runs after either return, so every outcome holds the thread
                        // for 0.5 s and hides the indicator.
                        manualEvent.WaitOne(TimeSpan.FromSeconds(0.5));
                        manualEvent.Reset();
                        HideLoading();
                    }
                }
            }
            return false;
        }

        public async Task DeleteAddress(int id)
        {
            if (await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Message_Confirm_DeleteAddress, "Yes", "No"))
            {
                if (Xamarin.Essentials.Connectivity.NetworkAccess != Xamarin.Essentials.NetworkAccess.Internet)
                {
                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Common_Message_NetworkDisconnected, "OK");
                    return;
                }
                else
                {
                    // A default address is refused before any request is sent. The user must make
                    // another address the default first.
                    if (ItemsCustomerAddress.Any(e => e.isDefault == true && e.Id == id))
                    {
                        await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Message_Warning_DeleteAddress, "OK");
                        return;
                    }
                    var manualEvent = new System.Threading.AutoResetEvent(false);
                    try
                    {
                        ShowLoadingIndicator();
                        // As in ChangeDefaultAddress, an unknown id throws on the property access
                        // below. Here the exception is only logged.
                        var item = ItemsCustomerAddress.Where(e => e.Id == id).FirstOrDefault();
                        var addressParameter = new AddressParameter
                        {
                            Id = item.Id,
                            cusId = item.cusId,
                            isDeleted = true
                        };
                        // Deletion is an update carrying isDeleted = true for the Id and cusId. A
                        // successful reply triggers a reload.
                        await _mobileClient.TryRequestAsync(this, new UpdateCustomerAddressRequest(addressParameter), async success =>
                        {
                            if (success.Data.IsSuccess)
                            {
                                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Message", MobileResources.Message_Success_DeleteAddress, "OK");
                                await InitAsync();
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        Console.Write(ex);
                        HideLoading();

                    }
                    finally
                    {
                        manualEvent.WaitOne(TimeSpan.FromSeconds(0.5));
                        manualEvent.Reset();
                        HideLoading();
                    }
                }
            }
        }
    }
}
