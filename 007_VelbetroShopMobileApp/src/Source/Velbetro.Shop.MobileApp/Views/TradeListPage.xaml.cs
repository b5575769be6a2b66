/*
 * Builds, in code, the list cell that shows one trade, and looks up the colors, styles, converters
 * and templates it needs through FindResource, first in the page's resources and then in the
 * application's. Text fixed at build time comes from Localize. Everything that changes per trade
 * is a binding against the cell's item, whose Trade and Orders members are read. Triggers pick the
 * order-line template and the price text, and show either action button. Taps and buttons reach
 * commands on the BindingContext of TradeListView, so that list must exist before the template is
 * built.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using ValleLia.Xamarin.Controls;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Localizations;
namespace Velbetro.Shop.MobileApp.Views { 
	public partial class TradeListPage : global::Xamarin.Forms.ContentPage {
		/// <summary>
		/// Every element is built and bound once here, and the resulting cell is later bound to
		/// each item in turn. Resource keys missing from both dictionaries yield default values
		/// rather than errors.
		/// </summary>
		private ViewCell LoadTradeCellTemplate() {
			var cell = new ViewCell();

			var rootLayout = new StackLayout {
				Margin = new Thickness(0, 0, 0, 10),
				BackgroundColor = FindResource<Color>("ControlBackgroundColor")
			};
			var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			// The cell's own BindingContext is the list item, so the command is taken from
			// TradeListView's BindingContext instead.
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GotoDetailCommand", source: TradeListView));
			// The path "." passes the whole item, not only its Trade, as the command parameter.
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			rootLayout.GestureRecognizers.Add(tapGesture);

			rootLayout.Children.Add(new BoxView {
				BackgroundColor = FindResource<Color>("BorderColor"),
				HeightRequest = 1
			});

			var contentLayout = new StackLayout { Padding = new Thickness(10, 0, 0, 0) };

			// Header: order number and status
			var headerLayout = new StackLayout {
				Padding = new Thickness(0, 5, 10, 5),
				Orientation = StackOrientation.Horizontal
			};
			headerLayout.Children.Add(new IconLabel {
				HorizontalOptions = LayoutOptions.Start,
				Text = "\uF00A",
				TextColor = FindResource<Color>("TradeListIconColor")
			});
			var tradeIdLabel = new Label { HorizontalOptions = LayoutOptions.StartAndExpand };
			// D8 pads the integer id with leading zeros to eight digits, so an id of 42 is shown
			// as 00000042.
			tradeIdLabel.SetBinding(Label.TextProperty, new Binding("Trade.Id", stringFormat: "{0:D8}"));
			headerLayout.Children.Add(tradeIdLabel);
			var tradeStatusLabel = new Label {
				HorizontalOptions = LayoutOptions.End,
				TextColor = FindResource<Color>("TradeStatusDescColor")
			};
			// The converter turns the raw status into display text.
			tradeStatusLabel.SetBinding(Label.TextProperty, new Binding("Trade.TradeStatus", converter: FindResource<IValueConverter>("TradeStatusDisplayConverter")));
			headerLayout.Children.Add(tradeStatusLabel);
			headerLayout.Children.Add(new IconLabel {
				HorizontalOptions = LayoutOptions.End,
				Text = "\uF054"
			});
			contentLayout.Children.Add(headerLayout);

			contentLayout.Children.Add(new BoxView {
				BackgroundColor = FindResource<Color>("BorderColor"),
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand
			});

			// Order lines
			var ordersLayout = new RepeatableStackLayout { ItemTemplate = FindResource<DataTemplate>("GeneralTemplate") };
			// One child is created per entry in Orders, using GeneralTemplate unless the trigger
			// below replaces it.
			ordersLayout.SetBinding(RepeatableStackLayout.ItemsSourceProperty, new Binding("Orders"));
			// When Trade.TradeSellType matches "1", the item template becomes IntegralTemplate,
			// and it returns to GeneralTemplate when the value no longer matches.
			var integralTrigger = new DataTrigger(typeof(RepeatableStackLayout)) {
				Binding = new Binding("Trade.TradeSellType"),
				Value = "1"
			};
			integralTrigger.Setters.Add(new Setter {
				Property = RepeatableStackLayout.ItemTemplateProperty,
				Value = FindResource<DataTemplate>("IntegralTemplate")
			});
			ordersLayout.Triggers.Add(integralTrigger);
			contentLayout.Children.Add(ordersLayout);

			// Summary: product count and price
			var summaryLayout = new StackLayout {
				Padding = new Thickness(0, 5, 10, 5),
				Orientation = StackOrientation.Horizontal,
				Spacing = 0
			};
			var productCountSpan = new Span {
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
			};
			// The converter parameter is a resource key naming the format into which ProductCount
			// is placed.
			productCountSpan.SetBinding(Span.TextProperty, new Binding("Trade.TradeExpand.ProductCount", converter: FindResource<IValueConverter>("StringFormatConverter"), converterParameter: "TotalXProductCountDesc"));
			var summaryText = new FormattedString();
			summaryText.Spans.Add(productCountSpan);
			summaryText.Spans.Add(new Span { Text = "  " });
			summaryText.Spans.Add(new Span { Text = Localize("Common_Label_ActualPay") });
			summaryLayout.Children.Add(new Label {
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.Center,
				FormattedText = summaryText
			});
			var priceLabel = new Label {
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
				HorizontalOptions = LayoutOptions.End,
				Style = FindResource<Style>("TradePriceLabelStyle")
			};
			// The price text is only ever set by one of these two triggers. For a TradeSellType
			// other than "0" or "1", the label keeps its default text.
			var pointsPriceTrigger = new DataTrigger(typeof(Label)) {
				Binding = new Binding("Trade.TradeSellType"),
				Value = "1"
			};
			pointsPriceTrigger.Setters.Add(new Setter {
				Property = Label.TextProperty,
				Value = new Binding("TotalUsedCredits", converter: FindResource<IValueConverter>("StringFormatConverter"), converterParameter: "PointsPrice")
			});
			priceLabel.Triggers.Add(pointsPriceTrigger);
			var moneyPriceTrigger = new DataTrigger(typeof(Label)) {
				Binding = new Binding("Trade.TradeSellType"),
				Value = "0"
			};
			moneyPriceTrigger.Setters.Add(new Setter {
				Property = Label.TextProperty,
				Value = new Binding("Trade.TradeExpand.TotalPrice", converter: FindResource<IValueConverter>("CurrencyConverter"))
			});
			priceLabel.Triggers.Add(moneyPriceTrigger);
			summaryLayout.Children.Add(priceLabel);
			contentLayout.Children.Add(summaryLayout);

			contentLayout.Children.Add(new BoxView {
				BackgroundColor = FindResource<Color>("BorderColor"),
				HeightRequest = 1
			});

			// Footer: creation time and actions
			var footerLayout = new StackLayout {
				Padding = new Thickness(0, 5, 10, 0),
				Orientation = StackOrientation.Horizontal
			};
			var timeLayout = new StackLayout {
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.Center
			};
			timeLayout.Children.Add(new IconLabel {
				HorizontalOptions = LayoutOptions.Start,
				Text = "\uF017"
			});
			var createTimeLabel = new Label { HorizontalOptions = LayoutOptions.StartAndExpand };
			createTimeLabel.SetBinding(Label.TextProperty, new Binding("Trade.CreateTime", converter: FindResource<IValueConverter>("DateTimeConverter")));
			timeLayout.Children.Add(createTimeLabel);
			footerLayout.Children.Add(timeLayout);

			// The button starts hidden, and only the multi-trigger below makes it visible.
			var confirmReceiveButton = new PaddableButton {
				HorizontalOptions = LayoutOptions.End,
				IsVisible = false,
				Style = FindResource<Style>("TradeConfirmReciveButtonStyle"),
				Text = Localize("ConfirmReciveTrade")
			};
			// This button is bound to GotoDetailCommand, the same command as the tap on the whole
			// cell.
			confirmReceiveButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.GotoDetailCommand", source: TradeListView));
			confirmReceiveButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
			var confirmReceiveTrigger = new MultiTrigger(typeof(Button));
			// A MultiTrigger applies its setter only while every condition matches. Here that
			// means TotalPrice matches "0" and TradeStatus matches "3" at the same time.
			confirmReceiveTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("Trade.TradeExpand.TotalPrice"), Value = "0" });
			confirmReceiveTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("Trade.TradeStatus"), Value = "3" });
			confirmReceiveTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
			confirmReceiveButton.Triggers.Add(confirmReceiveTrigger);
			footerLayout.Children.Add(confirmReceiveButton);

			var evaluateButton = new PaddableButton {
				HorizontalOptions = LayoutOptions.End,
				IsVisible = false,
				Style = FindResource<Style>("TradeConfirmEvaluateButtonStyle"),
				Text = Localize("ConfirmEvaluateTrade")
			};
			evaluateButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.GotoEvaluateCommand", source: TradeListView));
			evaluateButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
			var evaluateTrigger = new MultiTrigger(typeof(Button));
			// The evaluate button appears only while TradeStatus matches "0" and EvaluationStatus
			// matches "1".
			evaluateTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("Trade.TradeStatus"), Value = "0" });
			evaluateTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("Trade.EvaluationStatus"), Value = "1" });
			evaluateTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
			evaluateButton.Triggers.Add(evaluateTrigger);
			footerLayout.Children.Add(evaluateButton);

			contentLayout.Children.Add(footerLayout);
			rootLayout.Children.Add(contentLayout);

			rootLayout.Children.Add(new BoxView {
				BackgroundColor = FindResource<Color>("BorderColor"),
				HeightRequest = 1
			});

			cell.View = rootLayout;
			return cell;
		}

		/// <summary>
		/// Page resources take precedence over application resources with the same key. If neither
		/// holds the key, default(T) is returned, so a reference type such as Style comes back
		/// null. A value of the wrong type makes the cast throw InvalidCastException.
		/// </summary>
		private T FindResource<T>(string key) {
			object value;
			// The Resources null check covers a page that has no dictionary of its own.
			if (Resources != null && Resources.TryGetValue(key, out value))
				return (T)value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return (T)value;
			return default(T);
		}

		private static string Localize(string key) {
			// The markup extension is used directly, outside XAML, with a null service provider,
			// and its result is cast to string.
			return (string)((IMarkupExtension)new MobileLocalizerExtension { Text = key }).ProvideValue(null);
		}
	}
}
