/*
 * Builds, in code, the row template for a list of sale products. Each row shows a selection
 * checkbox, an image, the name and SKU, a sold-percentage bar with sold and total counts, a
 * per-customer limit, current and struck-through original prices, and buy or detail buttons, with
 * a quantity stepper below. Item values come from each row's own BindingContext, while the buttons
 * and the visibility triggers bind to the BindingContext of the list referenced as
 * MiaoshaListView. That lets the page-level FilterType and Buyable values switch controls on every
 * row at once. Styles and converters come from GetResourceValue, and the Bind helper keeps each
 * binding inline inside the nested initializers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiaoshaListPage : ValleLia.Xamarin.Controls.TabPage
    {
        /// <summary>
        /// Returns a new DataTemplate whose factory lambda runs once for each cell the list
        /// creates, so every row gets its own set of controls, triggers and bindings. Because
        /// GetResourceValue is called inside the lambda, the resource lookups and casts also happen
        /// per cell rather than once when the template is built.
        /// </summary>
        private DataTemplate CreateProductItemTemplate()
        {
            return new DataTemplate(() =>
            {
                // Built outside the large initializer and added as the last child of the row,
                // below the divider, so it sits under the product details. Its margin and end
                // alignment push it to the right edge.
                var stepper = new Controls.EntryStepper
                {
                    Margin = new Thickness(10, 0),
                    HorizontalOptions = LayoutOptions.End,
                    IsTabStop = false,
                };
                // Set through SetValue on the bindable property, so each press of the stepper
                // changes the value by exactly 1.
                stepper.SetValue(Controls.EntryStepper.IncrementProperty, 1d);
                // Shown only while the row's Selected value is true. The divider below the grid
                // binds to the same path, so the divider and the stepper appear and disappear
                // together.
                stepper.SetBinding(VisualElement.IsVisibleProperty, new Binding("Selected"));
                // The item's QuantityRange supplies the limits the stepper allows, and BuyCount on
                // the next line carries the chosen quantity.
                stepper.SetBinding(Controls.EntryStepper.RangeProperty, new Binding("QuantityRange"));
                stepper.SetBinding(Controls.EntryStepper.ValueProperty, new Binding("BuyCount"));

                // Each row is a white card with 5 units of vertical margin, which leaves a visible
                // gap between neighbouring rows.
                var layout = new StackLayout
                {
                    Margin = new Thickness(0, 5),
                    Padding = new Thickness(10, 5),
                    BackgroundColor = Color.White,
                    Children =
                    {
                        new Grid
                        {
                            // Three columns: an auto-sized one for the checkbox, a fixed 60-unit
                            // one matching the 60x60 image, and a star column that takes the
                            // remaining width for the details. The checkbox is added without
                            // coordinates, so it lands in column 0, row 0, while the { view, left,
                            // top } entries place the image in column 1 and the details in column
                            // 2.
                            ColumnDefinitions = {
                                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                                new ColumnDefinition { Width = new GridLength(60, GridUnitType.Absolute) },
                                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) } },
                            Children =
                            {
                                Bind(new Controls.CheckBox
                                {
                                    Margin = new Thickness(0),
                                    Padding = new Thickness(0),
                                    Triggers = {
                                        new MultiTrigger(typeof(Controls.CheckBox)) {
                                            // Both conditions must hold for the Setter to apply:
                                            // the list's FilterType must equal "Underway" and its
                                            // Buyable must equal "True". Whenever either condition
                                            // fails, the checkbox falls back to its base IsVisible
                                            // = false and stays hidden.
                                            Conditions =
                                            {
                                                new BindingCondition { Binding = new Binding("BindingContext.FilterType", source: MiaoshaListView), Value = "Underway" },
                                                new BindingCondition { Binding = new Binding("BindingContext.Buyable", source: MiaoshaListView), Value = "True" }
                                            },
                                            Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
                                        },
                                    },
                                    HeightRequest = 30,
                                    HorizontalOptions = LayoutOptions.Start,
                                    IsVisible = false,
                                    WidthRequest = 30,
                                }, Controls.CheckBox.CheckedProperty, new Binding("Selected")),
                                {
                                    Bind(new FFImageLoading.Forms.CachedImage
                                    {
                                        HeightRequest = 60,
                                        WidthRequest = 60,
                                    }, FFImageLoading.Forms.CachedImage.SourceProperty, new Binding("ImageUrl")),
                                    1, 0
                                },
                                {
                                    new Grid
                                    {
                                        // Holds a single vertical stack of four lines: name, sold
                                        // bar, per-customer limit, and prices with buttons.
                                        Children =
                                        {
                                            new StackLayout
                                            {
                                                Children =
                                                {
                                                    new Label
                                                    {
                                                        // Gives the product name the medium named size in
                                                        // black, followed by a literal space and then the
                                                        // SKU name in the default span style, all inside one
                                                        // label.
                                                        FormattedText = new FormattedString
                                                        {
                                                            Spans =
                                                            {
                                                                Bind(new Span
                                                                {
                                                                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                                                                    TextColor = Color.Black
                                                                }, Span.TextProperty, new Binding("ProductName")),
                                                                new Span { Text = " " },
                                                                Bind(new Span(), Span.TextProperty, new Binding("SkuName")),
                                                            }
                                                        },
                                                    },
                                                    new Grid
                                                    {
                                                        ColumnDefinitions =
                                                        {
                                                            new ColumnDefinition { Width = new GridLength(200, GridUnitType.Absolute) },
                                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                                                        },
                                                        Children =
                                                        {
                                                            new Frame
                                                            {
                                                                // The cast requires the "SoldPercentFrame" key to
                                                                // hold a Style. If the key is in neither the page's
                                                                // nor the application's resources, the
                                                                // Application.Current.Resources indexer throws while
                                                                // the cell is being created.
                                                                Style = (Style)GetResourceValue("SoldPercentFrame"),
                                                                Content = Bind(new Label
                                                                {
                                                                    HorizontalOptions = LayoutOptions.Center,
                                                                    TextColor = Color.White,
                                                                    VerticalOptions = LayoutOptions.Center,
                                                                }, Label.TextProperty, new Binding("SoldPercent"))
                                                            },
                                                            {
                                                                new Label
                                                                {
                                                                    // Placed in the auto-width column to the right of
                                                                    // the 200-unit bar and shown as sold over total. For
                                                                    // example, SoldQuantity 30 and TotalQuantity 100
                                                                    // display as "30/100".
                                                                    FormattedText = new FormattedString
                                                                    {
                                                                        Spans =
                                                                        {
                                                                            Bind(new Span(), Span.TextProperty, new Binding("SoldQuantity")),
                                                                            new Span { Text = "/" },
                                                                            Bind(new Span(), Span.TextProperty, new Binding("TotalQuantity")),
                                                                        }
                                                                    }
                                                                },
                                                                1, 0
                                                            }
                                                        },
                                                    },
                                                    new Label
                                                    {
                                                        FormattedText = new FormattedString
                                                        {
                                                            Spans =
                                                            {
                                                                new Span { Text = MobileLocalizer.Instance.GetString("MiaoshaListPage_Label_LimitPerCustomer") },
                                                                Bind(new Span(), Span.TextProperty, new Binding("LimitPerCustomer")),
                                                            }
                                                        },
                                                    },
                                                    new Grid
                                                    {
                                                        ColumnDefinitions =
                                                        {
                                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                                                        },
                                                        Children =
                                                        {
                                                            new Label
                                                            {
                                                                // The current price is drawn in red and the original
                                                                // price is struck through. Both pass through the
                                                                // same "PriceDisplayConverter" resource, so the two
                                                                // prices always share one format.
                                                                FormattedText = new FormattedString
                                                                {
                                                                    Spans =
                                                                    {
                                                                        Bind(new Span { TextColor = Color.Red }, Span.TextProperty, new Binding("Price", converter: (IValueConverter)GetResourceValue("PriceDisplayConverter"))),
                                                                        new Span { Text = " " },
                                                                        Bind(new Span { TextDecorations = TextDecorations.Strikethrough }, Span.TextProperty, new Binding("OriginalPrice", converter: (IValueConverter)GetResourceValue("PriceDisplayConverter"))),
                                                                    }
                                                                }
                                                            },
                                                            {
                                                                new Frame
                                                                {
                                                                    // Hidden by default, so the buy-now frame only
                                                                    // appears while the DataTrigger below matches. It
                                                                    // shares column 1 with the detail button further
                                                                    // down.
                                                                    IsVisible = false,
                                                                    Style = (Style)GetResourceValue("MiaoshaBuyButtonFrame"),
                                                                    VerticalOptions = LayoutOptions.End,
                                                                    Triggers =
                                                                    {
                                                                        new DataTrigger(typeof(Frame))
                                                                        {
                                                                            // The source is the list control rather than the
                                                                            // row, because the row's BindingContext is the item.
                                                                            // The path BindingContext.FilterType reaches the
                                                                            // list's model, where FilterType lives.
                                                                            Binding = new Binding("BindingContext.FilterType", source: MiaoshaListView),
                                                                            Value = "Underway",
                                                                            Setters =
                                                                            {
                                                                                new Setter
                                                                                {
                                                                                    // While FilterType equals "Underway", this Setter
                                                                                    // overrides the frame's base IsVisible = false. As
                                                                                    // soon as FilterType changes to anything else, the
                                                                                    // trigger stops applying and the frame is hidden
                                                                                    // again.
                                                                                    Property = VisualElement.IsVisibleProperty,
                                                                                    Value = true
                                                                                }
                                                                            }
                                                                        }
                                                                    },
                                                                    Content = Bind(Bind(new ValleLia.Xamarin.Controls.LinkButton
                                                                    {
                                                                        Text = MobileLocalizer.Instance.GetString("MiaoshaListPage_Button_BuyNow"),
                                                                        TextColor = Color.White,
                                                                        VerticalOptions = LayoutOptions.End
                                                                    }, ValleLia.Xamarin.Controls.LinkButton.CommandProperty, new Binding("BindingContext.GotoProductDetailCommand", source: MiaoshaListView)), ValleLia.Xamarin.Controls.LinkButton.CommandParameterProperty, new Binding("ProductId")),
                                                                },
                                                                1, 0
                                                            },
                                                            {
                                                                Bind(Bind(new ValleLia.Xamarin.Controls.LinkButton
                                                                {
                                                                    Text = MobileLocalizer.Instance.GetString("MiaoshaListPage_Button_GotoDetail"),
                                                                    IsVisible = true,
                                                                    VerticalOptions = LayoutOptions.End,
                                                                    Triggers =
                                                                    {
                                                                        new DataTrigger(typeof(ValleLia.Xamarin.Controls.LinkButton))
                                                                        {
                                                                            // This trigger is the mirror image of the buy-now
                                                                            // frame's trigger: the detail button is visible by
                                                                            // default and hidden while FilterType equals
                                                                            // "Underway". The two controls share the same grid
                                                                            // cell, and because of these opposite triggers only
                                                                            // one of them shows at a time. Both run
                                                                            // GotoProductDetailCommand with the item's
                                                                            // ProductId.
                                                                            Binding = new Binding("BindingContext.FilterType", source: MiaoshaListView),
                                                                            Value = "Underway",
                                                                            Setters =
                                                                            {
                                                                                new Setter
                                                                                {
                                                                                    // Overrides the explicit IsVisible = true only while
                                                                                    // the trigger matches. When FilterType leaves
                                                                                    // "Underway", the button becomes visible again.
                                                                                    Property = VisualElement.IsVisibleProperty,
                                                                                    Value = false
                                                                                }
                                                                            }
                                                                        }
                                                                    },
                                                                }, ValleLia.Xamarin.Controls.LinkButton.CommandProperty, new Binding("BindingContext.GotoProductDetailCommand", source: MiaoshaListView)), ValleLia.Xamarin.Controls.LinkButton.CommandParameterProperty, new Binding("ProductId")),
                                                                1, 0
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    },
                                    2, 0
                                }
                            },
                        },
                        Bind(new BoxView
                        {
                            Style = (Style)GetResourceValue("DividerStyle")
                        }, VisualElement.IsVisibleProperty, new Binding("Selected")),
                        stepper
                    },
                };
                // A single tap anywhere on the card runs the item's own SelectCommand. The binding
                // resolves against the row's BindingContext because it has no explicit source.
                layout.GestureRecognizers.Add(Bind(new TapGestureRecognizer { NumberOfTapsRequired = 1 }, TapGestureRecognizer.CommandProperty, new Binding("SelectCommand")));
                // The view is wrapped in a ViewCell because a list's item template has to produce
                // a Cell, not a bare View.
                return new ViewCell { View = layout };
            });
        }

        /// <summary>
        /// Applies one binding and returns the same target, so a view can be created, bound and
        /// placed inside a collection initializer in a single expression. Nesting it, as in
        /// Bind(Bind(button, ...), ...), applies two bindings to one control, here the command and
        /// its parameter.
        /// </summary>
        private static T Bind<T>(T target, BindableProperty property, BindingBase binding) where T : BindableObject
        {
            target.SetBinding(property, binding);
            return target;
        }

        /// <summary>
        /// Looks in the page's own Resources first and falls back to the application-wide
        /// dictionary only when the page has no dictionary or lacks the key. A page-level entry
        /// therefore shadows an application-level one with the same key.
        /// </summary>
        private object GetResourceValue(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The ResourceDictionary indexer throws KeyNotFoundException when the key is missing,
            // so an unknown key fails here rather than returning null.
            return Application.Current.Resources[key];
        }

        public object ScrollView { get; internal set; }
    }
}
