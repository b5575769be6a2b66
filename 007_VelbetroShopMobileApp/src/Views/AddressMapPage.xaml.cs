/*
 * A map page for choosing an address. When it appears, it sizes the map and confirm button, asks
 * the view model for an automatically located address, places a hidden pin there and centres the
 * map on it. Tapping the map replaces the pins with one at the tapped point. That point is
 * reverse-geocoded twice: the first address string becomes the pin text and FullAddress, and the
 * first placemark fills the remaining fields of the view model's ItemCustomerAddressInfo.
 */
using System;
using System.Linq;
using System.Reflection;
using Xamarin.Essentials;
using Plugin.Geolocator;
using ValleLia.Mobile.Forms.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.User.ExchangeData.Models;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressMapPage : ContentPage
    {
        readonly AddressMapViewModel viewModel;

        /// <summary>
        /// Metres, passed to Distance.FromMeters to set the span of the initial view around the
        /// located pin.
        /// </summary>
        const double radius = 1000;

        public AddressMapPage()
        {
            ClassId = nameof(AddressMapPage);
            InitializeComponent();
            // The view model comes from the BindingContext set in the XAML, so this cast must
            // follow InitializeComponent.
            viewModel = (AddressMapViewModel)BindingContext;
            map.UiSettings.MyLocationButtonEnabled = true;
            AddMapStyle();
        }

        protected override async void OnAppearing()
        {
            AbsoluteLayout.SetLayoutBounds(map, new Rectangle(0, 0.5, grdPage.Width, grdPage.Height));
            // The button's top sits at the main page height divided by 1.2: for an 800-unit page
            // that is about 666.7, with the width 50 less than the grid.
            AbsoluteLayout.SetLayoutBounds(btnConfirm, new Rectangle(2, Application.Current.MainPage.Height / 1.2, grdPage.Width - 50, 55));
            await OnShowing();
        }

        public async System.Threading.Tasks.Task OnShowing()
        {
            await InitCurrentLocation();
            // Pins[0] is the pin just added by InitCurrentLocation, which clears all pins first,
            // so exactly one pin exists here.
            MoveMap(MapSpan.FromCenterAndRadius(map.Pins[0].Position, Distance.FromMeters(radius)));
        }

        async System.Threading.Tasks.Task InitCurrentLocation()
        {
            // Clearing first stops repeated appearances from stacking pins and keeps Pins[0]
            // pointing at the new location.
            map.Pins.Clear();
            map.Polylines.Clear();

            var addressInfo = await this.viewModel.GetAddressAutoLocation();

            var pin = new Pin
            {
                Type = PinType.Place,
                Label = "Current Location",
                Address = addressInfo.Address,
                IsDraggable = true,
                Position = new Position(addressInfo.Latitude, addressInfo.Longitude),
                IsVisible = false,
            };

            pin.Tag = $"Latitude: {addressInfo.Latitude}, Longitude: {addressInfo.Longitude}";

            map.Pins.Add(pin);
        }

        void AddMapStyle()
        {
            try
            {
                // Any exception here, such as a missing resource stream, is swallowed and the map
                // keeps its default style.
                var assembly = typeof(NavPage).GetTypeInfo().Assembly;
                var resourceId = GlobalizationSettings.ProjectNameSpace + ".MapStyle.json";

                string styleFile;
                using (var reader = new System.IO.StreamReader(assembly.GetManifestResourceStream(resourceId)))
                {
                    styleFile = reader.ReadToEnd();
                }
                map.MapStyle = MapStyle.FromJson(styleFile);
            }
            catch (Exception)
            {
            }
        }

        void MoveMap(MapSpan mapSpan)
        {
            // The animated move is queued onto the UI thread because callers reach this point
            // after awaits.
            Device.BeginInvokeOnMainThread(() =>
            {
                map.MoveToRegion(mapSpan, true);
            });
        }

        async void map_MapClicked(object sender, MapClickedEventArgs e)
        {
            map.Pins.Clear();
            map.Polylines.Clear();

            Position point = e.Point;

            Geocoder geoCoder = new Geocoder();

            Position pos = new Position(point.Latitude, point.Longitude);
            var pins = await geoCoder.GetAddressesForPositionAsync(pos);
            // If no address is found this is null, which concatenates as empty, so the pin text
            // then starts with a newline.
            var address = pins.FirstOrDefault();

            var pin = new Pin
            {
                Type = PinType.Place,
                Label = "Location Selected",
                Address = address + "\n" + $"Latitude: {point.Latitude}, Longitude: {point.Longitude}",
                IsDraggable = false,
                Position = new Position(point.Latitude, point.Longitude)
            };
            pin.Tag = $"Latitude: {point.Latitude}, Longitude: {point.Longitude}";
            map.Pins.Add(pin);

            //从逆地理编码反查地址
            var placemarks = await Geocoding.GetPlacemarksAsync(point.Latitude, point.Longitude);
            var placemark = placemarks?.FirstOrDefault();
            // Without a placemark the view model keeps its previous address fields even though the
            // pin has moved.
            if (!(placemark is null))
            {
                this.viewModel.ItemCustomerAddressInfo.FullAddress = address;
                this.viewModel.ItemCustomerAddressInfo.regionProvince = placemark.AdminArea;
                this.viewModel.ItemCustomerAddressInfo.districtCity = placemark.SubAdminArea;
                this.viewModel.ItemCustomerAddressInfo.districtCounty = placemark.Locality;
                this.viewModel.ItemCustomerAddressInfo.community = placemark.SubLocality;
                // An empty house number leaves a leading space, for example " Main Street".
                this.viewModel.ItemCustomerAddressInfo.address = placemark.SubThoroughfare + " " + placemark.Thoroughfare;
                // Only an all-digit postal code is stored: "10100" gives 10100, while a code like
                // "SW1A 1AA" leaves posta unchanged.
                if (int.TryParse(placemark.PostalCode, out var posta))
                    this.viewModel.ItemCustomerAddressInfo.posta = posta;
                this.viewModel.ItemCustomerAddressInfo.Latitude = point.Latitude;
                this.viewModel.ItemCustomerAddressInfo.Longitude = point.Longitude;
            }
        }
    }
}
