using System;
using System.Collections.Generic;
using Velbetro.Shop.MobileApp.Modles;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A map (AMap on Android) showing the markers of <see cref="MarkerList"/>; setting the list raises
    /// <see cref="OnMarkerListChanged"/>, which the platform's map redraws its markers from.
    /// </summary>
    public class AMapView : View
    {
        public static readonly BindableProperty MarkerListProperty = BindableProperty.Create(nameof(MarkerList), typeof(List<MarkerInfo>), typeof(AMapView), null,
            propertyChanged: (b, o, n) => ((AMapView)b).OnMarkerListChanged?.Invoke(b, new MarkersChangeArgs { MarkerList = (List<MarkerInfo>)n }));

        public List<MarkerInfo> MarkerList
        {
            get => (List<MarkerInfo>)GetValue(MarkerListProperty);
            set => SetValue(MarkerListProperty, value);
        }

        public event EventHandler<MarkersChangeArgs> OnMarkerListChanged;
    }
}
