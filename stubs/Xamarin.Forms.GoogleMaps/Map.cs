// Headless stand-in for Xamarin.Forms.GoogleMaps, written from the app's uses: the map view. Nothing is
// drawn; the map holds its pins, lines, style, settings and the region it was moved to, and
// SendMapClicked lets the text screen or a test click it at a position; Text shows the pins on the text screen.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms.GoogleMaps
{
    public enum MapType
    {
        Street
    }

    public class UiSettings
    {
        public bool MyLocationButtonEnabled { get; set; }
    }

    // Only named as the element type of Map.Polylines.
    public class Polyline
    {
    }

    public class MapClickedEventArgs : EventArgs
    {
        public MapClickedEventArgs(Position point)
        {
            Point = point;
        }

        public Position Point { get; }
    }

    public class Map : View
    {
        public static readonly BindableProperty MapTypeProperty =
            BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);
        public static readonly BindableProperty IsShowingUserProperty =
            BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);
        public static readonly BindableProperty MyLocationEnabledProperty =
            BindableProperty.Create(nameof(MyLocationEnabled), typeof(bool), typeof(Map), false);

        MapSpan _visibleRegion;

        public MapType MapType { get => (MapType)GetValue(MapTypeProperty); set => SetValue(MapTypeProperty, value); }
        public bool IsShowingUser { get => (bool)GetValue(IsShowingUserProperty); set => SetValue(IsShowingUserProperty, value); }
        public bool MyLocationEnabled { get => (bool)GetValue(MyLocationEnabledProperty); set => SetValue(MyLocationEnabledProperty, value); }

        public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();
        public IList<Polyline> Polylines { get; } = new ObservableCollection<Polyline>();
        public UiSettings UiSettings { get; } = new UiSettings();
        public MapStyle MapStyle { get; set; }
        // Where the camera starts when the map is first shown.
        public CameraUpdate InitialCameraUpdate { get; set; }

        // The region last moved to (null until MoveToRegion).
        public MapSpan VisibleRegion
        {
            get => _visibleRegion;
            private set
            {
                _visibleRegion = value;
                OnPropertyChanged();
            }
        }

        // The pins, each with its label and position, as the text screen shows the map.
        public string Text => string.Join("; ", Pins.Where(p => p.IsVisible).Select(p =>
            string.Format(CultureInfo.InvariantCulture, "{0} ({1:F5}, {2:F5})", p.Label, p.Position.Latitude, p.Position.Longitude)));

        public event EventHandler<MapClickedEventArgs> MapClicked;

        public void MoveToRegion(MapSpan mapSpan, bool animate = true)
        {
            VisibleRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));
        }

        // A click on the map at a position, as a user's tap would send it.
        public void SendMapClicked(Position point) => MapClicked?.Invoke(this, new MapClickedEventArgs(point));
    }
}
