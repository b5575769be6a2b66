/*
 * Builds the voucher selection page in code. It registers two page-local styles, enables
 * view-model auto-wiring and binds the busy state. It then lays out a pull-to-refresh voucher list
 * above a bottom bar with a prompt, an amount and a confirm button. Every binding uses a relative
 * path on the page's binding context. Colors, fonts and converters come from application
 * resources, and texts from the localizer.
 */
using ValleLia.Mobile.Forms.Behaviors;
using ValleLia.Mobile.Forms.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Localizations;


namespace Velbetro.Shop.MobileApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VoucherChoosePage : ContentPage
	{
		private void InitializeComponent ()
		{
			voucherChoosePage = this;

			// Replacing the dictionary makes the styles below page-local; application-level values
			// are read through GetStaticResource instead.
			Resources = new ResourceDictionary ();

			// ApplyToDerivedTypes lets this keyed style also fit Button subclasses such as
			// PaddableButton.
			var iconButtonStyle = new Style (typeof (Button)) { ApplyToDerivedTypes = true };
			iconButtonStyle.Setters.Add (new Setter { Property = Button.BorderColorProperty, Value = Color.Transparent });
			iconButtonStyle.Setters.Add (new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
			iconButtonStyle.Setters.Add (new Setter { Property = View.MarginProperty, Value = new Thickness (0) });
			iconButtonStyle.Setters.Add (new Setter { Property = Button.PaddingProperty, Value = new Thickness (0) });
			iconButtonStyle.Setters.Add (new Setter { Property = Button.FontSizeProperty, Value = 24d });
			iconButtonStyle.Setters.Add (new Setter { Property = Button.TextColorProperty, Value = Color.FromHex ("#f50") });
			iconButtonStyle.Setters.Add (new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
			iconButtonStyle.Setters.Add (new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
			// The font family is read once, while the page is built.
			iconButtonStyle.Setters.Add (new Setter { Property = Button.FontFamilyProperty, Value = GetStaticResource ("IconFontFamily") });
			Resources.Add ("IconButtonStyle", iconButtonStyle);

			var labelDisabledStyle = new Style (typeof (Label)) { ApplyToDerivedTypes = true };
			labelDisabledStyle.Setters.Add (new Setter { Property = Label.TextColorProperty, Value = Color.FromHex ("#a9a9a9") });
			labelDisabledStyle.Setters.Add (new Setter { Property = Label.FontSizeProperty, Value = 12d });
			labelDisabledStyle.Setters.Add (new Setter { Property = View.MarginProperty, Value = new Thickness (0) });
			// The key is spelled as it stands, and any lookup must use that exact string.
			Resources.Add ("LableDisabledColor", labelDisabledStyle);

			SetValue (Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
			SetValue (ViewModelManager.AutoWireViewModelProperty, true);
			// Page IsBusy and the list's IsRefreshing share one source, so the page busy state and
			// the refresh spinner switch together.
			SetBinding (IsBusyProperty, new Binding ("IsBusy"));
			Title = Localize ("CenterPage_MenuText_VoucherChoose");

			var content = new StackLayout {
				BackgroundColor = (Color)GetStaticResource ("PageBackgroundColor"),
				Margin = new Thickness (0, 0, 0, 0)
			};

			var listView = new ListView {
				HasUnevenRows = true,
				SelectionMode = ListViewSelectionMode.None,
				SeparatorColor = Color.FromHex ("#efeff4"),
				SeparatorVisibility = SeparatorVisibility.None,
				BackgroundColor = Color.White,
				IsPullToRefreshEnabled = true,
				RefreshAllowed = true
			};
			listView.SetBinding (ListView.ItemsSourceProperty, new Binding ("VoucherAwardList", BindingMode.TwoWay));
			listView.SetBinding (ListView.IsRefreshingProperty, new Binding ("IsBusy"));
			// A pull-down runs PullDownLoadData, and the spinner stops only when the view model
			// clears IsBusy.
			listView.SetBinding (ListView.RefreshCommandProperty, new Binding ("PullDownLoadData"));

			var loadMoreBehavior = new EventToCommandBehavior ();
			// ItemAppearing fires for every row that scrolls into view, so LoadDataCommand runs
			// once per appearing item, and deciding when to fetch more is left to the command.
			loadMoreBehavior.SetValue (EventToCommandBehavior.EventNameProperty, "ItemAppearing");
			loadMoreBehavior.SetBinding (EventToCommandBehavior.CommandProperty, new Binding ("LoadDataCommand"));
			listView.Behaviors.Add (loadMoreBehavior);

			listView.ItemTemplate = CreateVoucherTemplate ();

			var footer = new StackLayout {
				BackgroundColor = Color.Transparent,
				Margin = new Thickness (0, 10),
				HeightRequest = 30,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			// The "NoneMore" footer is shown only while IsLoad is true.
			footer.SetBinding (IsVisibleProperty, new Binding ("IsLoad"));
			footer.Children.Add (new Label {
				Text = Localize ("NoneMore"),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center
			});
			listView.Footer = footer;
			content.Children.Add (listView);

			var bottomBar = new StackLayout {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = (Color)GetStaticResource ("ControlBackgroundColor")
			};
			// A BoxView one unit high draws a divider line across the top of the bottom bar.
			bottomBar.Children.Add (new BoxView {
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = (Color)GetStaticResource ("BorderColor")
			});

			var bottomPanel = new StackLayout { Padding = new Thickness (10, 2, 5, 6) };
			var grid = new Grid ();
			// One row 50 units high; column 0 takes the remaining width, and column 1 sizes to the
			// confirm button.
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (50) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });

			var promptSpan = new Span ();
			// The prompt text is derived from IsChecked by a converter from application resources.
			promptSpan.SetBinding (Span.TextProperty, new Binding ("IsChecked",
				converter: (IValueConverter)GetStaticResource ("VoucherCheckedPromptToStringConverter")));
			var amountSpan = new Span { TextColor = Color.Red };
			amountSpan.SetBinding (Span.TextProperty, new Binding ("ValueAmount",
				converter: (IValueConverter)GetStaticResource ("CurrencyConverter"), converterParameter: "1"));
			var prompt = new FormattedString ();
			prompt.Spans.Add (promptSpan);
			// A literal space span separates the prompt from the red amount.
			prompt.Spans.Add (new Span { Text = " " });
			prompt.Spans.Add (amountSpan);

			var promptLabel = new Label {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Center,
				FontSize = 14,
				FormattedText = prompt
			};
			Grid.SetColumn (promptLabel, 0);
			grid.Children.Add (promptLabel);

			var affirmButton = new PaddableButton {
				Text = Localize ("VoucherAffirm"),
				FontSize = 14,
				BackgroundColor = Color.FromHex ("#f50"),
				TextColor = Color.White,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center
			};
			// The confirm button raises AffirmVoucherCommand.
			affirmButton.SetBinding (Button.CommandProperty, new Binding ("AffirmVoucherCommand"));
			Grid.SetColumn (affirmButton, 1);
			grid.Children.Add (affirmButton);

			bottomPanel.Children.Add (grid);
			bottomBar.Children.Add (bottomPanel);
			content.Children.Add (bottomBar);

			// The content is assigned only after the whole tree is assembled.
			Content = content;
		}

		private static object GetStaticResource (string key)
		{
			// This reads only the application dictionary, so the page-local styles above cannot be
			// found through it, and a missing key makes the indexer throw KeyNotFoundException.
			return Application.Current.Resources[key];
		}

		private static string Localize (string key)
		{
			// Calls the localizer markup extension from code by setting its Text to the key and
			// calling ProvideValue with a null service provider, then casts the result to string.
			return (string)((IMarkupExtension)new MobileLocalizerExtension { Text = key }).ProvideValue (null);
		}
	}
}
