/*
 * Shows a Google map with a single pin for the customer's address and keeps the view model's
 * address fields in step with addresses picked elsewhere in the app. Each time the page appears,
 * it draws the pin from addressInfo (or from the view model's automatic location when addressInfo
 * is null) and centres the map on it. It then registers for two MessagingCenter messages that
 * carry a CustomerAddressInfo. Each handler stores the address in addressInfo and copies its
 * fields into viewModel.itemAddressResult. Only the search message also redraws the pin and
 * recentres the map.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Localizations;
using Rg.Plugins.Popup.Services;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Seedwork;
using System.Reflection;
using Xamarin.Forms.GoogleMaps;
using System.Threading.Tasks;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressPage : ContentPage
    {
        /// <summary>
        /// Taken from the BindingContext that InitializeComponent sets up, so it is only available
        /// after that call in the constructor.
        /// </summary>
        readonly AddressViewModel viewModel;
        /// <summary>
        /// Distance in metres from the pin to the edge of the visible region when the map is
        /// centred in OnShowing.
        /// </summary>
        const double radius = 1000;
        const string currentLocation = "Location";

        /// <summary>
        /// Chooses the pin source in InitCurrentLocation: null means the view model's automatic
        /// location is used. The message handlers replace it with the received address.
        /// </summary>
        public CustomerAddressInfo addressInfo { get; set; }
        public AddressPage()
        {
            ClassId = "AddressPage";
            this.InitializeComponent();
             // The cast fails at construction if the XAML does not bind an AddressViewModel.
             viewModel = (AddressViewModel)this.BindingContext;
            map.UiSettings.MyLocationButtonEnabled = true;
            this.AddMapStyle();
        }
        protected override async void OnAppearing()
        {
            await this.OnShowing();
            this.SubscribeMessageConfirm_AddNew_Address();
            this.SubscribeMessageConfirm_Search_Address();
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            
        
            this.SubscribeMessageConfirm_AddNew_Address();
            this.SubscribeMessageConfirm_Search_Address();
        }

        /// <summary>
        /// Relies on InitCurrentLocation leaving exactly one pin, because Pins was just cleared, so
        /// Pins[0] is the pin for the current address.
        /// </summary>
        public async Task OnShowing()
        {

            await this.InitCurrentLocation(addressInfo);
            MoveMap(MapSpan.FromCenterAndRadius(map.Pins[0].Position, Distance.FromMeters(radius)));
            await Task.Delay(100);
        }


        /// <summary>
        /// Clears earlier pins and polylines before adding the new pin, so repeated calls never
        /// stack markers.
        /// </summary>
        async Task InitCurrentLocation(CustomerAddressInfo customerAddressInfo)
        {
            map.Pins.Clear();
            map.Polylines.Clear();


            Pin pin = new Pin()
            {
                Type = PinType.Place,
                Label = currentLocation,
                IsDraggable = false,

            };

            // The automatically found location is placed but hidden, so the map still centres on
            // it without showing a marker. A saved address gets a visible pin.
            if (customerAddressInfo == null)
            {
                var data = await this.viewModel.GetAddressAutoLocation();
                pin.Address = data.Address;
                pin.Position = new Position(data.Latitude, data.Longitude);
                pin.IsVisible = false;
                // For example, latitude 10.5 and longitude 20.25 give the tag "Latitude: 10.5,
                // Longitude: 20.25".
                pin.Tag = string.Format("Latitude: {0}, Longitude: {1}", data.Latitude,data.Longitude);

            }
            else
            {
                pin.Address = customerAddressInfo.FullAddress;
                // Latitude and Longitude are nullable here. Value throws InvalidOperationException
                // if either is missing.
                pin.Position = new Position(customerAddressInfo.Latitude.Value, customerAddressInfo.Longitude.Value);
                pin.IsVisible = true;
                pin.Tag = string.Format("Latitude: {0}, Longitude: {1}", customerAddressInfo.Latitude, customerAddressInfo.Longitude);

            }



            map.Pins.Add(pin);



        }

        void AddMapStyle()
        {
            try
            {
                // The style is an embedded resource named "<ProjectNameSpace>.MapStyle.json" in
                // the assembly that contains NavPage.
                var assembly = typeof(NavPage).GetTypeInfo().Assembly;
                var mapStyleResourceName = $"{GlobalizationSettings.ProjectNameSpace}.MapStyle.json";
            
                string text;
                using (var reader = new System.IO.StreamReader(assembly.GetManifestResourceStream(mapStyleResourceName)))
                {
                    text = reader.ReadToEnd();
                }
                // Any failure, such as a missing resource making the stream null, is caught, and
                // the map keeps its default style.
                this.map.MapStyle = MapStyle.FromJson(text);
            }
            catch (Exception)
            {
            }
        }
        void MoveMap(MapSpan mapSpan)
        {
            // MoveToRegion is marshalled to the UI thread because OnShowing can continue on
            // another thread after its awaits.
            Device.BeginInvokeOnMainThread(() =>
            {
                map.MoveToRegion(mapSpan, true);
            });
        }

        async void SubscribeMessageConfirm_AddNew_Address()
        {
            try
            {

                MessagingCenter.Subscribe<AddressMapViewModel, CustomerAddressInfo>(this, "Confirm_ItemCustomerAddressInfo", async (sender, arg) =>
                {

                    // Unsubscribing first and subscribing again at the end leaves this page with
                    // one registration for the message after each delivery.
                    MessagingCenter.Unsubscribe<AddressMapViewModel, CustomerAddressInfo>(this, "Confirm_ItemCustomerAddressInfo");
                    if (arg != null)
                    {
                        this.addressInfo = new CustomerAddressInfo();
                        this.addressInfo = arg;
                        // Sets the view model's Address and the result's FullAddress from the same
                        // value. The map is not redrawn for this message.
                        this.viewModel.itemAddressResult.FullAddress = viewModel.Address = arg.FullAddress;
                        this.viewModel.itemAddressResult.address = arg.address;
                        this.viewModel.itemAddressResult.community = arg.community;
                        this.viewModel.itemAddressResult.districtCity = arg.districtCity;
                        this.viewModel.itemAddressResult.districtCounty= arg.districtCounty;
                        this.viewModel.itemAddressResult.regionProvince = arg.regionProvince;
                        this.viewModel.itemAddressResult.posta = arg.posta;

                    }
                    this.SubscribeMessageConfirm_AddNew_Address();
                });
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Subscribe only registers the handler, so this runs right after registration, not
                // after a message arrives.
                IsBusy = false;
                await Task.Delay(50);
            }
        }


        async void SubscribeMessageConfirm_Search_Address()
        {
            try
            {

                MessagingCenter.Subscribe<PopupSearchAddress, CustomerAddressInfo>(this, "Search_ItemCustomerAddressInfo", async (sender, arg) =>
                {

                    MessagingCenter.Unsubscribe<PopupSearchAddress, CustomerAddressInfo>(this, "Search_ItemCustomerAddressInfo");
                    if (arg != null)
                    {
                        this.addressInfo = new CustomerAddressInfo();
                        this.addressInfo = arg;
                        this.viewModel.itemAddressResult.FullAddress = viewModel.Address = arg.FullAddress;
                        this.viewModel.itemAddressResult.address = arg.address;
                        this.viewModel.itemAddressResult.community = arg.community;
                        this.viewModel.itemAddressResult.districtCity = arg.districtCity;
                        this.viewModel.itemAddressResult.districtCounty = arg.districtCounty;
                        this.viewModel.itemAddressResult.regionProvince = arg.regionProvince;
                        this.viewModel.itemAddressResult.posta = arg.posta;

                        // Unlike the add-new handler, this redraws the now visible pin at the
                        // searched address and recentres the map.
                        await this.OnShowing();


                    }
                    this.SubscribeMessageConfirm_Search_Address();
                });
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusy = false;
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// Opens the search popup. Its result is only handled by the subscription typed to
        /// PopupSearchAddress senders.
        /// </summary>
        async void btnSearchAddress_Clicked(System.Object sender, System.EventArgs e)
        {
            PopupSearchAddress popup = new PopupSearchAddress();
            await PopupNavigation.Instance.PushAsync(popup);
        }
    }
}
