using System.Collections.Generic;
using Velbetro.Shop.MobileApp.Modles;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A Google map (<see cref="Map"/>) with a list of markers: a new <see cref="MarkerList"/> raises
    /// <see cref="OnMarkerListChanged"/>, whose handler puts the markers on the map.
    /// </summary>
    public class GMapView : ContentView
    {
        public static readonly BindableProperty MarkerListProperty = BindableProperty.Create(nameof(MarkerList), typeof(List<MarkerInfo>), typeof(GMapView), null,
            propertyChanged: (b, o, n) => ((GMapView)b).OnMarkerListChanged?.Invoke(b, new MarkersChangeArgs { MarkerList = (List<MarkerInfo>)n ?? new List<MarkerInfo>() }));

        public GMapView()
        {
            Content = Map = new Map();
        }

        public event System.EventHandler<MarkersChangeArgs> OnMarkerListChanged;

        public Map Map { get; }

        public List<MarkerInfo> MarkerList
        {
            get => (List<MarkerInfo>)GetValue(MarkerListProperty);
            set => SetValue(MarkerListProperty, value);
        }
    }
}
