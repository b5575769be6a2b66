/*
 * Shows a full-page styled map that, each time the page appears, frames the pins already on it and
 * then, if a position is available, recenters on the user. Pin framing is queued before the
 * location move, so a successful lookup replaces the pin view and a failed one leaves it. Every
 * region change goes through MoveMap, which queues an animated move on the main thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Velbetro.Shop.MobileApp.Seedwork;

namespace Velbetro.Shop.MobileApp.Views
{
    public class NavPage : ContentPage
    {
        /// <summary>
        /// Radius in meters used when exactly one pin is framed.
        /// </summary>
        private const double radius = 1000.0;
        readonly Map map;

        private bool multiple;
        private List<Position> targets;

        public NavPage()
        {
            Title = "Hortcart";
            map = new Map
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                MyLocationEnabled = true
            };
            map.UiSettings.MyLocationButtonEnabled = true;
            AddMapStyle();
            Content = map;
        }

        protected override async void OnAppearing()
        {
            // Takes the pins present at this moment; with zero pins neither branch below moves the
            // map.
            targets = map.Pins.Select((p) => { return p.Position; }).ToList();
            multiple = targets.Count > 1;

            if (multiple)
            {
                MoveMap(MapSpan.FromPositions(targets).WithZoom(0.3));
            }
            else if (targets.Count == 1) {
                MoveMap(MapSpan.FromCenterAndRadius(map.Pins[0].Position, Distance.FromMeters(radius)));
            }

            try
            {
                await GetLocationCurrent();
            }
            catch (Exception)
            {
                // Current location is optional; the map keeps its pin region.
            }

            base.OnAppearing();
        }

        private void MoveMap(MapSpan mapSpan) {
            Device.BeginInvokeOnMainThread(() => map.MoveToRegion(mapSpan, true));
        }


        private async Task GetLocationCurrent() {
            var locator = CrossGeolocator.Current;
            locator.DesiredAccuracy = 100;

            // When geolocation is unavailable or disabled, the method returns without moving the
            // map.
            if (locator.IsGeolocationAvailable && locator.IsGeolocationEnabled)
            {
                // A cached fix is used first, and only when none exists does it wait up to 20
                // seconds for a fresh one.
                var position = await locator.GetLastKnownLocationAsync();
                if (position == null)
                {
                    position = await locator.GetPositionAsync(TimeSpan.FromSeconds(20), null, true);
                }
                MoveMap(MapSpan.FromCenterAndRadius(new Position(position.Latitude, position.Longitude),
                             Distance.FromMiles(1.0)));
            }
            
        }


        private void AddMapStyle()
        {

            var assembly = typeof(NavPage).GetTypeInfo().Assembly;
            var resourceName = GlobalizationSettings.ProjectNameSpace + ".MapStyle.json";
            string styleJson;
            // If no resource has this name, the stream is null and the StreamReader constructor
            // throws, which fails page construction.
            using (var stream = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
            {
                styleJson = stream.ReadToEnd();
            }
            map.MapStyle = MapStyle.FromJson(styleJson);
        }


    }
}
