/*
 * Builds, in code, the view for one traded product of an order: a row with image, name, SKU and
 * any composite items, a price and quantity column, and a total line in points. Every value comes
 * from a binding, so the view only fills in once its BindingContext has properties with these
 * names. Colors, styles and the currency converter come through LookupResource, and captions come
 * through Localize.
 */
using System;
using FFImageLoading.Forms;
using ValleLia.Xamarin.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeDetailPage : ContentPage
    {
		
		
		private View CreateTradeProductView()
		{
			var root = new StackLayout();

			var topLine = new BoxView
			{
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = (Color)LookupResource("BorderColor")
			};
			root.Children.Add(topLine);

			// There are three columns: the image sized to its content, the info taking the
			// remaining width, and the price sized to its content. The right padding of 10 matches
			// the total row below.
			var grid = new Grid { Padding = new Thickness(0, 0, 10, 0) };
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var image = new CachedImage { HeightRequest = 60, WidthRequest = 60 };
			image.SetBinding(CachedImage.SourceProperty, "ImageUrl");
			// No column is set, so the image stays in column 0.
			grid.Children.Add(image);

			var infoLayout = new StackLayout();
			Grid.SetColumn(infoLayout, 1);

			var productNameLabel = new Label { Style = (Style)LookupResource("TradeProductLabelStyle") };
			productNameLabel.SetBinding(Label.TextProperty, "ProductName");
			infoLayout.Children.Add(productNameLabel);

			var skuNameLabel = new Label { Style = (Style)LookupResource("TradeSkuLabelStyle") };
			skuNameLabel.SetBinding(Label.TextProperty, "SkuName");
			infoLayout.Children.Add(skuNameLabel);

			var compositeProducts = new RepeatableStackLayout();
			// The composite list is hidden unless HasOrderCompositeProducts is true. Each item is
			// drawn with the template from CreateCompositeProductTemplate.
			compositeProducts.SetBinding(VisualElement.IsVisibleProperty, "HasOrderCompositeProducts");
			compositeProducts.SetBinding(RepeatableStackLayout.ItemsSourceProperty, "OrderCompositeProducts");
			compositeProducts.SetValue(RepeatableStackLayout.ItemTemplateProperty, CreateCompositeProductTemplate());
			infoLayout.Children.Add(compositeProducts);

			grid.Children.Add(infoLayout);

			var priceLayout = new StackLayout { Spacing = 1 };
			Grid.SetColumn(priceLayout, 2);

			var priceSpan = new Span();
			// SkuPrice goes through CurrencyConverter, and the localized Points caption follows it
			// in the same label.
			priceSpan.SetBinding(Span.TextProperty, new Binding("SkuPrice", converter: (IValueConverter)LookupResource("CurrencyConverter")));
			var priceText = new FormattedString();
			priceText.Spans.Add(priceSpan);
			priceText.Spans.Add(new Span { Text = Localize("Points") });
			var priceLabel = new Label
			{
				HorizontalOptions = LayoutOptions.End,
				FontAttributes = FontAttributes.Bold,
				TextDecorations = TextDecorations.None,
				FormattedText = priceText
			};
			priceLayout.Children.Add(priceLabel);

			var countSpan = new Span();
			countSpan.SetBinding(Span.TextProperty, "ProductCount");
			var countText = new FormattedString();
			// The quantity reads as "x" followed by ProductCount, so a count of 3 shows as "x3".
			countText.Spans.Add(new Span { Text = "x" });
			countText.Spans.Add(countSpan);
			var countLabel = new Label
			{
				HorizontalOptions = LayoutOptions.End,
				FormattedText = countText
			};
			priceLayout.Children.Add(countLabel);

			grid.Children.Add(priceLayout);
			root.Children.Add(grid);

			var bottomLine = new BoxView
			{
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = (Color)LookupResource("BorderColor")
			};
			root.Children.Add(bottomLine);

			var totalLayout = new StackLayout
			{
				Padding = new Thickness(0, 0, 10, 0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical
			};

			var totalSpan = new Span { TextColor = (Color)LookupResource("TradeOrderPriceColor") };
			// TotalCostCredits is bound as is, with no converter, unlike SkuPrice.
			totalSpan.SetBinding(Span.TextProperty, "TotalCostCredits");
			var totalText = new FormattedString();
			totalText.Spans.Add(new Span { Text = Localize("TotalProductOrderPrice") });
			totalText.Spans.Add(new Span { Text = ": " });
			totalText.Spans.Add(totalSpan);
			totalText.Spans.Add(new Span { Text = Localize("Points") });
			var totalLabel = new Label
			{
				HorizontalOptions = LayoutOptions.EndAndExpand,
				FormattedText = totalText
			};
			totalLayout.Children.Add(totalLabel);

			root.Children.Add(totalLayout);
			return root;
		}

		private static string Localize(string key)
		{
			// Runs the localizer markup extension directly with no service provider and casts its
			// result to the caption text.
			return (string)new MobileLocalizerExtension { Text = key }.ProvideValue(null);
		}

		private object LookupResource(string key)
		{
			// Page-level resources take precedence. Otherwise the application dictionary's indexer
			// is used, which throws when the key is absent there too.
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;
			return Application.Current.Resources[key];
		}
		
	}
}
