/*
 * Builds the flash-sale page entirely in code: a three-column tab bar, a pull-to-refresh product
 * list with header and footer, a product tab bar and a floating login button, all bound to a new
 * MiaoshaListViewModel. Each tab button passes its filter name to SwitchCommand, and data triggers
 * on the view model's FilterType then recolor that button, move the indicator and swap the header
 * texts. Style lookups check the page dictionary before the application's.
 */
using System;
using System.Collections.Generic;
using FFImageLoading.Forms;
using ValleLia.Mobile.Forms.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ValleLia.Xamarin.Controls;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiaoshaListPage : TabPage
    {
        /// <summary>
        /// Order matters: entry i is the indicator column for that filter, matching the columns
        /// given to CreateTabButton.
        /// </summary>
        private static readonly string[] FilterTypes = { "Underway", "Pending", "Next" };

        private static readonly Color TabHighlightColor = Color.FromHex("#EE0077");

        private MiaoshaListPage MiaoshaListView;

        private void InitializeComponent()
        {
            var nameScope = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("MiaoshaListView", this);
            if (StyleId == null)
            {
                StyleId = "MiaoshaListView";
            }
            MiaoshaListView = this;

            Resources = new ResourceDictionary
            {
                {
                    "NoMiaoshaNoticeStyle", new Style(typeof(Label))
                    {
                        Setters =
                        {
                            new Setter { Property = Label.TextColorProperty, Value = Color.Gray },
                            new Setter { Property = View.MarginProperty, Value = new Thickness(20) },
                            new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center }
                        }
                    }
                },
                {
                    "ButtonTabLabelStyle", new Style(typeof(Button))
                    {
                        Setters =
                        {
                            new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent }
                        }
                    }
                },
                {
                    "SoldPercentFrame", new Style(typeof(Frame))
                    {
                        Setters =
                        {
                            new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#fa6") },
                            new Setter { Property = VisualElement.HeightRequestProperty, Value = 20d },
                            new Setter { Property = Frame.CornerRadiusProperty, Value = 10f },
                            new Setter { Property = VisualElement.WidthRequestProperty, Value = 200d },
                            new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) }
                        }
                    }
                },
                {
                    "MiaoshaBuyButtonFrame", new Style(typeof(Frame))
                    {
                        Setters =
                        {
                            new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#d00") },
                            new Setter { Property = Frame.CornerRadiusProperty, Value = 5f },
                            new Setter { Property = Layout.PaddingProperty, Value = new Thickness(10, 2) }
                        }
                    }
                },
                {
                    "ListHeaderFrame", new Style(typeof(Frame))
                    {
                        Setters =
                        {
                            new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#f50") },
                            new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                            new Setter { Property = Frame.CornerRadiusProperty, Value = 4f },
                            new Setter { Property = Layout.PaddingProperty, Value = new Thickness(6) }
                        }
                    }
                }
            };

            SetValue(ViewModelManager.AutoWireViewModelProperty, false);
            Title = Localize("MiaoshaListPage_Title");
            BindingContext = new MiaoshaListViewModel();

            var rootLayout = new AbsoluteLayout { Padding = new Thickness(0) };

            var contentStack = new StackLayout
            {
                BackgroundColor = (Color)FindResource("PageBackgroundColor")
            };
            AbsoluteLayout.SetLayoutBounds(contentStack, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(contentStack, AbsoluteLayoutFlags.All);

            // Tab bar for switching between the sale states
            var tabGrid = new Grid
            {
                BackgroundColor = (Color)FindResource("ControlBackgroundColor"),
                VerticalOptions = LayoutOptions.Start,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(45) },
                    new RowDefinition { Height = new GridLength(1) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            tabGrid.Children.Add(CreateTabButton("Underway", 0));
            tabGrid.Children.Add(CreateTabButton("Pending", 1));
            tabGrid.Children.Add(CreateTabButton("Next", 2));

            var tabIndicator = new BoxView
            {
                BackgroundColor = TabHighlightColor,
                HeightRequest = 2,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(tabIndicator, 1);
            Grid.SetColumn(tabIndicator, 0);
            for (int column = 0; column < FilterTypes.Length; column++)
            {
                tabIndicator.Triggers.Add(CreateFilterTrigger(typeof(BoxView), FilterTypes[column], Grid.ColumnProperty, column));
            }
            tabGrid.Children.Add(tabIndicator);
            contentStack.Children.Add(tabGrid);

            var listView = new ListView
            {
                HasUnevenRows = true,
                IsPullToRefreshEnabled = true,
                SelectionMode = ListViewSelectionMode.None,
                SeparatorColor = Color.Transparent
            };
            listView.SetBinding(ListView.IsRefreshingProperty, "IsBusy");
            listView.SetBinding(ListView.ItemsSourceProperty, "ProductCollection");
            listView.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");

            // List header: banner image, current tab and countdown
            var headerGrid = new Grid
            {
                MinimumHeightRequest = 50,
                VerticalOptions = LayoutOptions.Start
            };
            headerGrid.SetBinding(VisualElement.IsVisibleProperty, "HasMiaosha");

            var headerImage = new CachedImage();
            headerImage.SetBinding(CachedImage.SourceProperty, "ImageUrl");
            headerGrid.Children.Add(headerImage);

            var headerStack = new StackLayout { Margin = new Thickness(15) };

            var filterLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                TextColor = Color.White
            };
            foreach (var filterType in FilterTypes)
            {
                filterLabel.Triggers.Add(CreateFilterTrigger(typeof(Label), filterType, Label.TextProperty, Localize("MiaoshaListTabText_" + filterType)));
            }
            headerStack.Children.Add(new Frame
            {
                Style = (Style)FindResource("ListHeaderFrame"),
                Content = filterLabel
            });

            var countDownStack = new StackLayout { Orientation = StackOrientation.Horizontal };

            var countDownLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.White
            };
            foreach (var filterType in FilterTypes)
            {
                countDownLabel.Triggers.Add(CreateFilterTrigger(typeof(Label), filterType, Label.TextProperty, Localize("MiaoshaListCountDownLabel_" + filterType)));
            }
            countDownStack.Children.Add(countDownLabel);

            var countDownTextLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.White
            };
            countDownTextLabel.SetBinding(Label.TextProperty, "CountDownText");
            countDownStack.Children.Add(countDownTextLabel);

            headerStack.Children.Add(new Frame
            {
                Style = (Style)FindResource("ListHeaderFrame"),
                Content = countDownStack
            });
            headerGrid.Children.Add(headerStack);
            listView.Header = headerGrid;

            var itemTemplate = CreateProductItemTemplate();
            listView.ItemTemplate = itemTemplate;

            // List footer: notices shown when there is nothing on sale
            var footerGrid = new Grid();

            var noMiaoshaLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = (Style)FindResource("NoMiaoshaNoticeStyle"),
                Text = Localize("MiaoshaListPage_Label_NoMiaosha"),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            noMiaoshaLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasMiaosha", converter: (IValueConverter)FindResource("BooleanInverseConverter")));
            footerGrid.Children.Add(noMiaoshaLabel);

            var noRecordIndicator = new NoRecordIndicator
            {
                IsVisible = false,
                Text = Localize("Common_NoRecordText")
            };
            noRecordIndicator.Triggers.Add(new MultiTrigger(typeof(NoRecordIndicator))
            {
                Conditions =
                {
                    new BindingCondition { Binding = new Binding("HasMiaosha"), Value = "False" },
                    new BindingCondition { Binding = new Binding("ProductCollection.Count"), Value = "0" }
                },
                Setters =
                {
                    new Setter { Property = VisualElement.IsVisibleProperty, Value = false }
                }
            });
            footerGrid.Children.Add(noRecordIndicator);
            listView.Footer = footerGrid;

            contentStack.Children.Add(listView);

            var productTabBar = new ProductTabBar { IsVisible = false };
            productTabBar.SetBinding(ProductTabBar.BuyableProperty, "Buyable");
            productTabBar.SetBinding(ProductTabBar.CommandProperty, "AddToCartCommand");
            productTabBar.Triggers.Add(CreateFilterTrigger(typeof(ProductTabBar), "Underway", VisualElement.IsVisibleProperty, true));
            contentStack.Children.Add(productTabBar);

            rootLayout.Children.Add(contentStack);

            var loginButton = new PaddableButton
            {
                Style = (Style)FindResource("FloatLoginButtonStyle"),
                CommandParameter = "HomePage"
            };
            loginButton.SetBinding(Button.CommandProperty, "GotoLoginPageCommand");
            loginButton.SetBinding(VisualElement.IsVisibleProperty, "ShowLoginButton");
            rootLayout.Children.Add(loginButton);

            Content = rootLayout;
        }

        private Button CreateTabButton(string filterType, int column)
        {
            var button = new Button
            {
                CommandParameter = filterType,
                Style = (Style)FindResource("ButtonTabLabelStyle"),
                Text = Localize("MiaoshaListTabText_" + filterType)
            };
            button.SetBinding(Button.CommandProperty, "SwitchCommand");
            button.Triggers.Add(CreateFilterTrigger(typeof(Button), filterType, Button.TextColorProperty, TabHighlightColor));
            Grid.SetColumn(button, column);
            Grid.SetRow(button, 0);
            return button;
        }

        /// <summary>
        /// Fires only on an exact FilterType match; for example, "Pending" moves the indicator to
        /// Grid column 1.
        /// </summary>
        private static DataTrigger CreateFilterTrigger(Type targetType, string filterType, BindableProperty property, object value)
        {
            return new DataTrigger(targetType)
            {
                Binding = new Binding("FilterType"),
                Value = filterType,
                Setters =
                {
                    new Setter { Property = property, Value = value }
                }
            };
        }

        private object FindResource(string key)
        {
            object value;
            // Page keys such as "ListHeaderFrame" are found here; "PageBackgroundColor" falls
            // through to the application dictionary.
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }

        private static string Localize(string key)
        {
            var localizer = new MobileLocalizerExtension { Text = key };
            return (string)((IMarkupExtension)localizer).ProvideValue(null);
        }
    }
}
