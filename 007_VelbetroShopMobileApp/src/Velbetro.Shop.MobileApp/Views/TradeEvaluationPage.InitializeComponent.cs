/*
 * Builds the trade evaluation page in code: a scrolling stack with an order header, five
 * tap-to-rate stars, an image strip, a text editor and a collapsible complaints list, plus a
 * submit button outside the scroll area, all bound to an auto-wired view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;
using ValleLia.Mobile.Forms.ViewModels;
using ValleLia.Xamarin.Controls;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Converters;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Views
{
	public partial class TradeEvaluationPage : ContentPage
	{
		private TradeEvaluationPage TradeEvaluationEditPage;

		private void InitializeComponent()
		{
			var nameScope = new NameScope();
			NameScope.SetNameScope(this, nameScope);
			((INameScope)nameScope).RegisterName("TradeEvaluationEditPage", this);
			if (StyleId == null)
				StyleId = "TradeEvaluationEditPage";
			TradeEvaluationEditPage = this;

			Resources = new ResourceDictionary();
			Resources.Add("RatingColorConverter", new RatingColorConverter());
			Resources.Add("showStateToIcon", new ShowStateToArrowIconConverter());
			var iconLabelStyle = new Style(typeof(IconLabel));
			iconLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
			Resources.Add(iconLabelStyle);

			Title = Localize("Evaluation");
			SetValue(global::Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
			SetValue(ViewModelManager.AutoWireViewModelProperty, true);
			SetBinding(IsBusyProperty, new Binding("IsBusy"));

			BoxView CreateSeparator() => new BoxView
			{
				BackgroundColor = (Color)GetResource("BorderColor"),
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			TapGestureRecognizer CreateToggleComplaintsGesture()
			{
				var gesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
				gesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ToggleComplaintsCommand"));
				return gesture;
			}

			var rootLayout = new StackLayout
			{
				BackgroundColor = (Color)GetResource("PageBackgroundColor"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			var scrollView = new ScrollView
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			var contentLayout = new StackLayout
			{
				BackgroundColor = (Color)GetResource("PageBackgroundColor"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			var evaluationSection = new StackLayout
			{
				Margin = new Thickness(0, 0, 0, 5),
				BackgroundColor = (Color)GetResource("ControlBackgroundColor"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			var evaluationLayout = new StackLayout
			{
				Padding = new Thickness(10, 0, 0, 0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(evaluationLayout, 1);
			var evaluationGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(1) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(1) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(1) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(1) },
					new RowDefinition { Height = GridLength.Star }
				}
			};
			var imagesSection = new StackLayout
			{
				Padding = new Thickness(0, 10, 0, 10),
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			var imagesScrollView = new ScrollView
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
				Orientation = ScrollOrientation.Horizontal
			};
			var imagesLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal
			};
			var imagesList = new RepeatableStackLayout { HorizontalOptions = LayoutOptions.Start };
			var imageTemplate = CreateImageItemTemplate();
			var complaintsSection = new StackLayout
			{
				BackgroundColor = (Color)GetResource("ControlBackgroundColor"),
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			var complaintsLayout = new StackLayout
			{
				Padding = new Thickness(10, 0, 0, 0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			var complaintsList = new RepeatableStackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
			var complaintTemplate = CreateOptionItemTemplate();

			evaluationSection.Children.Add(CreateSeparator());

			// Order number and date
			var headerGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(1) }
				}
			};
			var headerLayout = new StackLayout
			{
				Padding = new Thickness(0, 5, 10, 0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal
			};
			headerLayout.Children.Add(new IconLabel
			{
				HorizontalOptions = LayoutOptions.Start,
				Text = "\uF00A",
				TextColor = (Color)GetResource("TradeListIconColor")
			});
			var tradeIdLabel = new Label { HorizontalOptions = LayoutOptions.StartAndExpand };
			tradeIdLabel.SetBinding(Label.TextProperty, new Binding("Trade.Trade.Id", stringFormat: "{0:D8}"));
			headerLayout.Children.Add(tradeIdLabel);
			var createTimeLabel = new Label { HorizontalOptions = LayoutOptions.End };
			createTimeLabel.SetBinding(Label.TextProperty, new Binding("Trade.Trade.CreateTime", converter: (IValueConverter)GetResource("DateTimeConverter")));
			headerLayout.Children.Add(createTimeLabel);
			headerGrid.Children.Add(headerLayout);
			evaluationGrid.Children.Add(headerGrid);

			evaluationGrid.Children.Add(CreateSeparator(), 0, 1);

			// Product count and total price
			var summaryLayout = new StackLayout
			{
				Padding = new Thickness(0, 5, 10, 5),
				Orientation = StackOrientation.Horizontal
			};
			var productCountLabel = new Label { HorizontalOptions = LayoutOptions.StartAndExpand };
			productCountLabel.SetBinding(Label.TextProperty, new Binding("Trade.Trade.TradeExpand.ProductCount", converter: (IValueConverter)GetResource("StringFormatConverter"), converterParameter: "TotalX"));
			summaryLayout.Children.Add(productCountLabel);
			var totalPriceLabel = new Label { HorizontalOptions = LayoutOptions.End };
			totalPriceLabel.SetBinding(Label.TextProperty, new Binding("TotalPayPrice"));
			summaryLayout.Children.Add(totalPriceLabel);
			evaluationGrid.Children.Add(summaryLayout, 0, 2);

			evaluationGrid.Children.Add(CreateSeparator(), 0, 3);

			// Star rating
			var ratingGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				RowDefinitions = { new RowDefinition { Height = GridLength.Auto } },
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Star }
				}
			};
			var ratingCaptionLayout = new StackLayout { Padding = new Thickness(0, 5, 0, 5) };
			ratingCaptionLayout.Children.Add(new Label { Text = Localize("EvaluationStar", "{0}:") });
			ratingGrid.Children.Add(ratingCaptionLayout);
			var starsLayout = new StackLayout
			{
				Padding = new Thickness(0, 5, 0, 5),
				Orientation = StackOrientation.Horizontal
			};
			var ratingColorConverter = (IValueConverter)GetResource("RatingColorConverter");
			for (int score = 1; score <= 5; score++)
			{
				var star = new IconLabel
				{
					Margin = score == 4 ? new Thickness(5, 0, 5, 0) : new Thickness(3, 0, 3, 0),
					FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(IconLabel)),
					HorizontalOptions = LayoutOptions.Start,
					Text = "\uF005"
				};
				star.SetBinding(Label.TextColorProperty, new Binding("RateScore", converter: ratingColorConverter, converterParameter: score.ToString()));
				var rateGesture = new TapGestureRecognizer { CommandParameter = score.ToString() };
				rateGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("RatingCommand"));
				star.GestureRecognizers.Add(rateGesture);
				starsLayout.Children.Add(star);
			}
			ratingGrid.Children.Add(starsLayout, 1, 0);
			evaluationGrid.Children.Add(ratingGrid, 0, 4);

			evaluationGrid.Children.Add(CreateSeparator(), 0, 5);

			// Images
			imagesList.SetBinding(RepeatableStackLayout.ItemsSourceProperty, new Binding("Images"));
			imagesList.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
			imagesList.SetValue(RepeatableStackLayout.ItemTemplateProperty, imageTemplate);
			imagesLayout.Children.Add(imagesList);

			var addImageFrame = new Frame
			{
				Padding = new Thickness(0),
				BackgroundColor = Color.FromHex("#DDDDDD"),
				BorderColor = Color.FromHex("#EEEEEE"),
				HeightRequest = 80,
				WidthRequest = 80,
				HorizontalOptions = LayoutOptions.Start
			};
			addImageFrame.SetBinding(IsVisibleProperty, new Binding("Images.Count", converter: (IValueConverter)GetResource("NumberLessThanConverter"), converterParameter: "2"));
			var chooseGesture = new TapGestureRecognizer();
			chooseGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ChooseCommand"));
			addImageFrame.GestureRecognizers.Add(chooseGesture);
			addImageFrame.Content = new Label
			{
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				Text = "+",
				VerticalTextAlignment = TextAlignment.Center
			};
			imagesLayout.Children.Add(addImageFrame);
			imagesScrollView.Content = imagesLayout;
			imagesSection.Children.Add(imagesScrollView);
			evaluationGrid.Children.Add(imagesSection, 0, 6);

			evaluationGrid.Children.Add(CreateSeparator(), 0, 7);

			// Evaluation text
			var editorBorder = new StackLayout
			{
				Margin = new Thickness(0, 0, 10, 0),
				Padding = new Thickness(1),
				BackgroundColor = Color.FromHex("#777777"),
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			var contentEditor = new ExtEditor
			{
				BackgroundColor = Color.White,
				MinimumHeightRequest = 300,
				Placeholder = Localize("TradeEvaluationPage_EvaluationContentPlaceHolder"),
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			contentEditor.SetBinding(ExtEditor.TextProperty, new Binding("Content"));
			editorBorder.Children.Add(contentEditor);
			evaluationGrid.Children.Add(editorBorder, 0, 8);

			evaluationLayout.Children.Add(evaluationGrid);
			evaluationSection.Children.Add(evaluationLayout);
			var evaluationBottomSeparator = CreateSeparator();
			evaluationBottomSeparator.VerticalOptions = LayoutOptions.EndAndExpand;
			evaluationSection.Children.Add(evaluationBottomSeparator);
			contentLayout.Children.Add(evaluationSection);

			// Complaints
			complaintsSection.Children.Add(CreateSeparator());
			var complaintHeader = new StackLayout
			{
				Padding = new Thickness(0, 0, 10, 0),
				BackgroundColor = (Color)GetResource("ControlBackgroundColor"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal
			};
			complaintHeader.GestureRecognizers.Add(CreateToggleComplaintsGesture());
			complaintHeader.Children.Add(new Label
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Text = Localize("IWillBeComplaint")
			});
			var complaintArrow = new IconLabel
			{
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(IconLabel)),
				HorizontalOptions = LayoutOptions.End,
				TextColor = Color.Orange
			};
			complaintArrow.SetBinding(Label.TextProperty, new Binding("ShowComplaint", BindingMode.OneWay, (IValueConverter)GetResource("showStateToIcon")));
			complaintArrow.GestureRecognizers.Add(CreateToggleComplaintsGesture());
			complaintHeader.Children.Add(complaintArrow);
			complaintsLayout.Children.Add(complaintHeader);

			var complaintsSeparator = CreateSeparator();
			complaintsSeparator.SetBinding(IsVisibleProperty, new Binding("ShowComplaint"));
			complaintsLayout.Children.Add(complaintsSeparator);

			complaintsList.SetBinding(IsVisibleProperty, new Binding("ShowComplaint"));
			complaintsList.SetBinding(RepeatableStackLayout.ItemsSourceProperty, new Binding("Complaints"));
			complaintsList.SetValue(RepeatableStackLayout.ItemTemplateProperty, complaintTemplate);
			complaintsLayout.Children.Add(complaintsList);
			complaintsSection.Children.Add(complaintsLayout);
			complaintsSection.Children.Add(CreateSeparator());
			contentLayout.Children.Add(complaintsSection);

			scrollView.Content = contentLayout;
			rootLayout.Children.Add(scrollView);

			// Submit
			var submitLayout = new StackLayout { Padding = new Thickness(10, 0, 10, 10) };
			var submitButton = new Button();
			submitButton.SetBinding(Button.CommandProperty, new Binding("SubmitCommand"));
			submitButton.Style = (Style)GetResource("BtnPrimary");
			submitButton.Text = Localize("SubmitTradeEvaluation");
			submitLayout.Children.Add(submitButton);
			rootLayout.Children.Add(submitLayout);

			Content = rootLayout;
		}

		private object GetResource(string key)
		{
			// Page resources are checked first, so keys registered in InitializeComponent take
			// precedence. Any other key falls back to the application's resources.
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;
			return Application.Current.Resources[key];
		}

		private static string Localize(string text, string format = null)
		{
			var localizer = new MobileLocalizerExtension { Text = text };
			if (format != null)
				localizer.Format = format;
			// When a format is given, it is applied to the localized text, for example "{0}:" for
			// the rating caption.
			return (string)((IMarkupExtension)localizer).ProvideValue(new XamlServiceProvider());
		}
	}
}
