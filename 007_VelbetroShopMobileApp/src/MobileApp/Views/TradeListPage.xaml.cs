/*
 * Builds a data template that shows each bound item as a single small label made of spans bound to
 * its product name, SKU name and count. The label's style is looked up by key, first in the page's
 * resources and then in the application's.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;
using ValleLia.Mobile.Security.Request;
using ValleLia.Mobile.Device;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Store;
using Velbetro.Shop.MobileApp.Services;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.Base.ExchangeData;
using Acr.UserDialogs;

namespace Velbetro.Shop.MobileApp.Views
{	
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TradeListPage : ContentPage
	{
		public TradeListPage ()
		{
			InitializeComponent ();
		}

		private DataTemplate CreateCompositeProductTemplate ()
		{
			// The factory runs once per displayed item, so each item gets its own label and spans,
			// bound to that item's binding context.
			return new DataTemplate (() =>
			{
				var label = new Label ();
				label.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Label));
				label.Style = FindStyle ("TradeCompositeProductLabelStyle");

				var formattedText = new FormattedString ();

				var productNameSpan = new Span ();
				productNameSpan.SetBinding (Span.TextProperty, "ProductName");
				formattedText.Spans.Add (productNameSpan);

				formattedText.Spans.Add (new Span { Text = " " });

				var skuNameSpan = new Span ();
				skuNameSpan.SetBinding (Span.TextProperty, "SkuName");
				formattedText.Spans.Add (skuNameSpan);

				// Example: ProductName "Tea", SkuName "Green" and ProductCount 3 render as "Tea
				// Green x3".
				formattedText.Spans.Add (new Span { Text = " x" });

				var productCountSpan = new Span ();
				productCountSpan.SetBinding (Span.TextProperty, "ProductCount");
				formattedText.Spans.Add (productCountSpan);

				label.FormattedText = formattedText;
				return label;
			});
		}

		/// <summary>
		/// Page resources take priority over application resources for the same key; returns null
		/// when neither holds the key or the value is not a Style.
		/// </summary>
		private Style FindStyle (string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue (key, out value))
				return value as Style;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value as Style;
			return null;
		}
	}
}
