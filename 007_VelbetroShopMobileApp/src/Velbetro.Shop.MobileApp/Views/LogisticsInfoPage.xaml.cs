/*
 * Shows a trade position's logistics on a map: the constructor passes the given info to the view
 * model, and each marker-list change replaces every pin and, when a marker exists, targets the
 * first one at zoom 13.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LogisticsInfoPage : ContentPage
	{
		LogisticsInfoViewModel _vm = null;

		public LogisticsInfoPage(TradePositionInfo tradePositionInfo)
		{
			ClassId = nameof(LogisticsInfoPage);
			InitializeComponent();

			// Subscribed before Info is assigned, so marker changes raised after that assignment
			// are handled.
			map.OnMarkerListChanged += Map_OnMarkerListChanged;

			 map.Map.MyLocationEnabled = true;
			map.Map.UiSettings.MyLocationButtonEnabled = true;

			// An InvalidCastException results if the binding context is another type.
			_vm = (LogisticsInfoViewModel)BindingContext;
			_vm.Info = tradePositionInfo;

		
			
		}

	

		void Map_OnMarkerListChanged(object sender, MarkersChangeArgs e)
		{
			// Clearing first keeps repeated events from duplicating pins.
			map.Map.Pins.Clear();
			foreach (MarkerInfo item in e.MarkerList)
			{
				var pin = new Pin()
				{
					Icon = BitmapDescriptorFactory.FromBundle(item.AssetIconFileName),
					Type = PinType.Place,
					Label = item.Title,
					Position = new Position(item.Latitude,item.Longitude),
				};

				map.Map.Pins.Add(pin);
			}

			var firstPosition = e.MarkerList.FirstOrDefault();

			if (firstPosition!=null)
			{
				var position = new Position(firstPosition.Latitude, firstPosition.Longitude);

				// An empty marker list leaves the initial camera unchanged.
				map.Map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(position, 13);
			}


		}
	}
}
