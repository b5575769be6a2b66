/*
 * Turns free-text search input into a list of candidate customer addresses for the view to bind
 * to. SearchAddress forward-geocodes the text and keeps only the first coordinate found. It then
 * reverse-geocodes that point twice. The Google Maps geocoder gives one address string per
 * candidate. The Xamarin.Essentials placemark gives the structured region, district, community,
 * street and postal fields, which every candidate shares.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Acr.UserDialogs;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.ViewModels;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Request.Search;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class SearchAddressViewModel : AppViewModelBase
    {
        private string _address;
        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                SetProperty(ref _address, value);
            }
        }

        /// <summary>
        /// Only SearchAddress fills this. Each non-empty search clears it first, so a search that
        /// finds no location or placemark leaves it empty. An empty search leaves earlier results
        /// in place.
        /// </summary>
        public ObservableCollection<CustomerAddressInfo> ItemsCustomerAddress { get; set; }
            = new ObservableCollection<CustomerAddressInfo>();

        public CustomerAddressInfo itemCustomerAddressInfoSelected { get; set; }
            = new CustomerAddressInfo();

        public SearchAddressViewModel()
        {
        }


        public async Task SearchAddress(string strSearch)
        {
            if (!string.IsNullOrEmpty(strSearch))
            {
                ItemsCustomerAddress.Clear();

                // Only the first forward-geocoding match is used. A null or empty result ends the
                // search with the list already cleared.
                var searchResult = (await Geocoding.GetLocationsAsync(strSearch))?.FirstOrDefault(); 

                if (searchResult != null)
                {
                    var addressInfo = new CustomerAddressInfo
                    {
                        Longitude = searchResult.Longitude,
                        Latitude = searchResult.Latitude
                    };
                    // GetAddressesForPositionAsync
                    var geocoder = new Xamarin.Forms.GoogleMaps.Geocoder();
                    var position = new Position(searchResult.Latitude, searchResult.Longitude);

                    var possibleAddresses = await geocoder.GetAddressesForPositionAsync(position);

                    // Latitude and Longitude were just assigned from the search result, so Value
                    // is always set here.
                    var placemark = (await Geocoding.GetPlacemarksAsync(addressInfo.Latitude.Value, addressInfo.Longitude.Value))?.FirstOrDefault();

                    if (placemark != null)
                    {
                        addressInfo.regionProvince = placemark.AdminArea;
                        addressInfo.districtCity = placemark.SubAdminArea;
                        addressInfo.districtCounty = placemark.Locality;
                        addressInfo.community = placemark.SubLocality;
                        addressInfo.address = placemark.SubThoroughfare + " " + placemark.Thoroughfare;
                        // A missing or non-numeric postal code becomes 0.
                        addressInfo.posta = int.TryParse(placemark.PostalCode, out var postalCode) ? postalCode : 0;

                        // Candidates are numbered from 0 in the order the Google geocoder returns
                        // them.
                        int Id = 0;
                        foreach (var stringAdd in possibleAddresses)
                        {
                            var _itemAddress = new CustomerAddressInfo
                            {
                                IdSelected = Id,
                                FullAddress = stringAdd,
                                address = addressInfo.address,
                                community = addressInfo.community,
                                districtCity = addressInfo.districtCity,
                                districtCounty = addressInfo.districtCounty,
                                regionProvince =  addressInfo.regionProvince,
                                posta = addressInfo.posta,
                                Latitude = addressInfo.Latitude,
                                Longitude = addressInfo.Longitude
                            };
                            // A string with one to four comma-separated parts gets the search text
                            // as its street and as a prefix of the full address. For example,
                            // "Main 5" with "City, Country" gives "Main 5, City, Country". A
                            // string with no comma, or with five or more parts, keeps the
                            // placemark street.
                            if (stringAdd.Contains(',') && stringAdd.Split(',').Count() < 5)
                            {
                                _itemAddress.address = strSearch;
                                _itemAddress.FullAddress = strSearch + ", " + stringAdd;

                            }
                            ItemsCustomerAddress.Add(_itemAddress);
                            Id++;
                        }
                    }
                }
            }


        }
        protected override void AddValidity(IList<IValidity> validities)
        {
        }      
    }
}
