/*
 * Hosts a native AMap map view for the shared map control on Android and keeps its markers in step
 * with the control's marker list. When an element is attached, the renderer subscribes to its
 * marker-list event, creates the map view once, draws the current markers and installs the view as
 * the native control. Each later list change clears the map and re-adds every marker. Dispose
 * drops the subscription and releases the map view.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Com.Amap.Api.Maps;
using Com.Amap.Api.Maps.Model;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Modles;

[assembly: ExportRenderer(typeof(Velbetro.Shop.MobileApp.Controls.AMapView), typeof(Velbetro.Shop.MobileApp.Droid.Renderers.AMapViewRenderer))]
namespace Velbetro.Shop.MobileApp.Droid.Renderers
{
    public class AMapViewRenderer : ViewRenderer<AMapView, Com.Amap.Api.Maps.MapView>
    {
        private Com.Amap.Api.Maps.MapView _mapView;

        public AMapViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<AMapView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                e.NewElement.OnMarkerListChanged += OnMarkerListChanged;

                if (Control == null)
                {
                    var mapView = new Com.Amap.Api.Maps.MapView(Context);
                    // The field must be set before the initial marker draw, because the handler
                    // reads the map through it.
                    _mapView = mapView;

                    OnMarkerListChanged(e.NewElement, new MarkersChangeArgs {MarkerList = e.NewElement.MarkerList});

                    mapView.OnCreate(null);
                    SetNativeControl(mapView);
                }
            }
        }

        private void OnMarkerListChanged(object sender, MarkersChangeArgs e)
        {
            var _map = _mapView.Map;
            // Clearing first makes each change replace the whole marker set instead of adding to
            // it, so a null list leaves the map empty.
            _map.Clear();

            if (e.MarkerList != null)
            {
                _map.AddMarkers(MarkerConvert(e.MarkerList), true);
            }
        }

        /// <summary>
        /// Builds one marker option per entry, in list order, with the icon loaded from an app
        /// asset by file name. An empty list gives an empty result. The only caller skips null
        /// lists.
        /// </summary>
        private List<MarkerOptions> MarkerConvert(List<MarkerInfo> markerInfos)
        {
            var markerOptionList = new List<MarkerOptions>();

            foreach (var markerInfo in markerInfos)
            {
                var latLng = new LatLng(markerInfo.Latitude, markerInfo.Longitude);

                var markerOption = new MarkerOptions().InvokePosition(latLng);
                markerOption.InvokeIcon(BitmapDescriptorFactory.FromAsset(markerInfo.AssetIconFileName));
                markerOption.InvokeTitle(markerInfo.Title);

                markerOptionList.Add(markerOption);
            }

            return markerOptionList;
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing stops the element from holding a reference to this disposed renderer.
            if (disposing && Element != null)
                Element.OnMarkerListChanged -= OnMarkerListChanged;

            // The null check is needed because the field is set only after a native view has been
            // created.
            _mapView?.Dispose();
            base.Dispose(disposing);
        }
    }
}
