/*
 * Builds, in code, the data template for one shopping-cart row: a cell whose view is a
 * four-column, four-row grid, with every label, image, stepper, tag and command bound to a
 * property path on the row's binding context. Row 0 holds the UnSale message, row 1 the checkbox,
 * image, product details and price column, row 2 the gift promotion, and row 3 the rebate,
 * discount and Miaosha promotions with the actual pay amount. Each optional section hides itself
 * through its own Has* or Is* flag. CreatePromotionLayout builds the three near-identical
 * promotion rows, and Localize turns resource keys into fixed strings when a cell is built.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class CartPage : ValleLia.Xamarin.Controls.TabPage
    {
        /// <summary>
        /// The Func overload of DataTemplate calls LoadDataTemplate each time a new cell is needed,
        /// so every row gets its own controls and its own name scope rather than shared instances.
        /// </summary>
        private DataTemplate CreateCartItemTemplate() => new DataTemplate(LoadDataTemplate);
            internal object LoadDataTemplate()
            {
                // Read once per cell and reused by most of the labels below, the price label's
                // trigger setters and the promotion rows, so they all share the same small size.
                var smallFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

                var cell = new Velbetro.Shop.MobileApp.Controls.ExtendedViewCell();
                var productCheckbox = new Velbetro.Shop.MobileApp.Controls.CheckBox
                {
                    StyleId = "ProductCheckbox",
                };
                // Attaches a name scope to the cell and registers the checkbox as
                // "ProductCheckbox", the same wiring XAML x:Name produces, so FindByName on the
                // cell can return this checkbox; StyleId above carries the same name.
                var nameScope = new Xamarin.Forms.Internals.NameScope();
                Xamarin.Forms.Internals.NameScope.SetNameScope(cell, nameScope);
                ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("ProductCheckbox", productCheckbox);
                // OneWayToSource reverses the usual direction: the cell's UpdateSizeCommand value
                // is written into the view model's UpdateViewCellSizeCommand, and the view model
                // never pushes a value back to the cell.
                cell.SetBinding(Velbetro.Shop.MobileApp.Controls.ExtendedViewCell.UpdateSizeCommandProperty, "UpdateViewCellSizeCommand", BindingMode.OneWayToSource);

                // Columns are 25 for the checkbox, 50 for the image, star for the details and auto
                // for the price column. Every row is Auto, so a row whose only child is hidden
                // takes no height, and RowSpacing 0 keeps such collapsed rows from leaving gaps.
                var grid = new Grid
                {
                    Padding = new Thickness(10, 5),
                    BackgroundColor = (Color)Application.Current.Resources["ControlBackgroundColor"],
                    RowSpacing = 0,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = 25 },
                        new ColumnDefinition { Width = 50 },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto },
                    },
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                    },
                };

                var unSaleMessageLabel = new Label
                {
                    FontSize = smallFontSize,
                    TextColor = Color.Red,
                };
                // UnSaleMessage supplies the text, while the whole horizontal layout, icon
                // included, is shown only when HasUnSaleMessage is true.
                unSaleMessageLabel.SetBinding(Label.TextProperty, "UnSaleMessage");
                var unSaleMessageLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        new ValleLia.Xamarin.Controls.IconLabel
                        {
                            Text = "\uF05A",
                            TextColor = Color.Red,
                            FontSize = smallFontSize,
                        },
                        unSaleMessageLabel,
                    }
                };
                Grid.SetRow(unSaleMessageLayout, 0);
                // Spanning all four columns lets the message use the full row width instead of
                // being squeezed into the 25-wide first column.
                Grid.SetColumnSpan(unSaleMessageLayout, 4);
                unSaleMessageLayout.SetBinding(VisualElement.IsVisibleProperty, "HasUnSaleMessage");
                grid.Children.Add(unSaleMessageLayout);

                // Checked tracks IsChecked, and CheckedCommand from the same row object is
                // attached as the checkbox's ChangedCommand.
                productCheckbox.SetBinding(Velbetro.Shop.MobileApp.Controls.CheckBox.CheckedProperty, "IsChecked");
                Grid.SetColumn(productCheckbox, 0);
                Grid.SetRow(productCheckbox, 1);
                productCheckbox.SetBinding(Velbetro.Shop.MobileApp.Controls.CheckBox.ChangedCommandProperty, "CheckedCommand");
                grid.Children.Add(productCheckbox);

                // The 50 by 50 request matches the fixed 50-wide image column; the source comes
                // from ImgUrl on the row.
                var productImage = new FFImageLoading.Forms.CachedImage
                {
                    HeightRequest = 50,
                    WidthRequest = 50,
                };
                Grid.SetColumn(productImage, 1);
                Grid.SetRow(productImage, 1);
                productImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "ImgUrl");
                grid.Children.Add(productImage);

                var nameLabel = new Label
                {
                    TextColor = new Color(0.13333334028720856, 0.13333334028720856, 0.13333334028720856, 1),
                };
                nameLabel.SetBinding(Label.TextProperty, "Name");

                var skuNameLabel = new Label
                {
                    FontSize = smallFontSize,
                    TextColor = new Color(0.4000000059604645, 0.13333334028720856, 0.800000011920929, 1),
                };
                // SkuName is shown only when HasSku is true, so rows without a SKU collapse this
                // line inside the details stack.
                skuNameLabel.SetBinding(Label.TextProperty, "SkuName");
                skuNameLabel.SetBinding(VisualElement.IsVisibleProperty, "HasSku");

                var packageProducts = new ValleLia.Xamarin.Controls.RepeatableStackLayout
                {
                    Spacing = 0,
                };
                // Items come from PackageProductInfos, but the item template is set with SetValue
                // rather than a binding, so every row uses the template object returned by
                // CreateTextItemTemplate when this cell was built.
                packageProducts.SetBinding(ValleLia.Xamarin.Controls.RepeatableStackLayout.ItemsSourceProperty, "PackageProductInfos");
                packageProducts.SetValue(ValleLia.Xamarin.Controls.RepeatableStackLayout.ItemTemplateProperty, CreateTextItemTemplate());

                var packageProductsLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                };
                // The wrapper, not the repeating list itself, is hidden when
                // HasPackageProductInfos is false, which removes the whole package block from the
                // details stack.
                packageProductsLayout.SetBinding(VisualElement.IsVisibleProperty, "HasPackageProductInfos");
                packageProductsLayout.Children.Add(packageProducts);

                var maxQuantitySpan = new Span
                {
                    TextColor = new Color(0.13333334028720856, 0.13333334028720856, 0.13333334028720856, 1),
                };
                // Only the last span is bound, so the label reads as the localized CanBuyQuantity
                // text, then " : ", then the value; with MaxQuantity 5 it ends in " : 5".
                maxQuantitySpan.SetBinding(Span.TextProperty, "MaxQuantity", BindingMode.OneWay);
                var maxQuantityLabel = new Label
                {
                    FontSize = smallFontSize,
                    FormattedText = new FormattedString
                    {
                        Spans =
                        {
                            new Span
                            {
                                Text = Localize("CanBuyQuantity"),
                                TextColor = Color.Black,
                            },
                            new Span
                            {
                                Text = " : ",
                                TextColor = Color.Black,
                            },
                            maxQuantitySpan,
                        }
                    },
                };

                var limitMessageLabel = new Label
                {
                    FontSize = smallFontSize,
                    TextColor = new Color(0.06666667014360428, 0.6666666865348816, 1, 1),
                };
                // Text comes from LimitMessage, and the label is shown only when HasLimitMessage
                // is true.
                limitMessageLabel.SetBinding(Label.TextProperty, "LimitMessage");
                limitMessageLabel.SetBinding(VisualElement.IsVisibleProperty, "HasLimitMessage");

                // The stepper moves in steps of 1 within BuyQuantityRange, shows Quantity, and is
                // wired to QuantityChangeCommand; IsTabStop false keeps it out of tab navigation.
                var quantityStepper = new Velbetro.Shop.MobileApp.Controls.EntryStepper
                {
                    Increment = 1.0d,
                    HorizontalOptions = LayoutOptions.Start,
                    IsTabStop = false,
                };
                quantityStepper.SetBinding(Velbetro.Shop.MobileApp.Controls.EntryStepper.RangeProperty, "BuyQuantityRange");
                quantityStepper.SetBinding(Velbetro.Shop.MobileApp.Controls.EntryStepper.CommandProperty, "QuantityChangeCommand");
                quantityStepper.SetBinding(Velbetro.Shop.MobileApp.Controls.EntryStepper.ValueProperty, "Quantity");

                // Stacked top to bottom in column 2 of row 1: name, SKU, package items, buy limit,
                // limit message, then the quantity stepper, 2 units apart.
                var productInfoLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Margin = new Thickness(0),
                    Spacing = 2,
                    Children =
                    {
                        nameLabel,
                        skuNameLabel,
                        packageProductsLayout,
                        maxQuantityLabel,
                        limitMessageLabel,
                        quantityStepper,
                    }
                };
                Grid.SetRow(productInfoLayout, 1);
                Grid.SetColumn(productInfoLayout, 2);
                grid.Children.Add(productInfoLayout);

                // The two triggers react to the converter's result for AfterDiscountTotalPrice.
                // "True" shows the original price plain and gray, "False" shows it gray with a
                // strikethrough. Matching trigger setters override the base color set here.
                var priceLabel = new Label
                {
                    FontSize = smallFontSize,
                    Font = (Font)new FontTypeConverter().ConvertFromInvariantString("Bold"),
                    TextColor = new Color(0.2666666805744171, 0.2666666805744171, 0.2666666805744171, 1),
                    TextDecorations = TextDecorations.None,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Triggers =
                    {
                        new DataTrigger(typeof(Label))
                        {
                            // The converter is read with "as", so a resource that is not an
                            // IValueConverter gives a binding with no converter, while a missing
                            // key throws from the indexer.
                            Binding = new Binding("AfterDiscountTotalPrice", converter: Application.Current.Resources["StringIsNullConverter"] as IValueConverter),
                            Value = "True",
                            Setters =
                            {
                                new Setter { Property = Label.TextColorProperty, Value = Color.Gray },
                                new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.None },
                                new Setter { Property = Label.FontSizeProperty, Value = smallFontSize },
                            }
                        },
                        new DataTrigger(typeof(Label))
                        {
                            Binding = new Binding("AfterDiscountTotalPrice", converter: Application.Current.Resources["StringIsNullConverter"] as IValueConverter),
                            Value = "False",
                            Setters =
                            {
                                new Setter { Property = Label.TextColorProperty, Value = Color.Gray },
                                new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.Strikethrough },
                                new Setter { Property = Label.FontSizeProperty, Value = smallFontSize },
                            }
                        },
                    }
                };
                // PriceStr is the text whichever trigger applies; the triggers only change its
                // color, decoration and size.
                priceLabel.SetBinding(Label.TextProperty, "PriceStr");

                // Paired with the price label: when the converter yields "True" this label is
                // hidden and only the plain original price shows. Otherwise the red discounted
                // total appears under the struck-through original.
                var afterDiscountPriceLabel = new Label
                {
                    FontSize = smallFontSize,
                    Font = (Font)new FontTypeConverter().ConvertFromInvariantString("Bold"),
                    TextColor = Color.Red,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Triggers =
                    {
                        new DataTrigger(typeof(Label))
                        {
                            Binding = new Binding("AfterDiscountTotalPrice", converter: Application.Current.Resources["StringIsNullConverter"] as IValueConverter),
                            Value = "True",
                            Setters =
                            {
                                new Setter { Property = VisualElement.IsVisibleProperty, Value = false },
                            }
                        },
                    }
                };
                afterDiscountPriceLabel.SetBinding(Label.TextProperty, "AfterDiscountTotalPrice");

                var selectQuantitySpan = new Span();
                // Only SelectQuantity is bound, after a fixed "x " span, so a SelectQuantity of 3
                // reads "x 3".
                selectQuantitySpan.SetBinding(Span.TextProperty, "SelectQuantity", BindingMode.OneWay);
                var selectQuantityLabel = new Label
                {
                    TextColor = new Color(0.2666666805744171, 0.2666666805744171, 0.2666666805744171, 1),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    FontSize = smallFontSize,
                    FormattedText = new FormattedString
                    {
                        Spans =
                        {
                            new Span
                            {
                                Text = "x "
                            },
                            selectQuantitySpan,
                        }
                    },
                };

                var hisBuyQuantitySpan = new Span();
                // Shows the HisBuyQuantity value after the HadBuy text, which is localized with
                // the "{0}:" format passed to the localizer.
                hisBuyQuantitySpan.SetBinding(Span.TextProperty, "HisBuyQuantity", BindingMode.OneWay);
                var hisBuyQuantityLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    FontSize = smallFontSize,
                    FormattedText = new FormattedString
                    {
                        Spans =
                        {
                            new Span
                            {
                                Text = Localize("HadBuy", "{0}:"),
                            },
                            hisBuyQuantitySpan,
                        }
                    },
                };

                // Both tags use the same CartLimitBuyTagColor background but depend on separate
                // flags, IsLimitBuy and IsStackOut, so a row can show either, both or neither.
                var limitBuyTag = new Velbetro.Shop.MobileApp.Controls.TagView
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    BackgroundColor = (Color)Application.Current.Resources["CartLimitBuyTagColor"],
                    Text = Localize("LimitBuy"),
                    FontSize = 11
                };
                limitBuyTag.SetBinding(VisualElement.IsVisibleProperty, "IsLimitBuy");

                var stackOutTag = new Velbetro.Shop.MobileApp.Controls.TagView
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    BackgroundColor = (Color)Application.Current.Resources["CartLimitBuyTagColor"],
                    Text = Localize("StackOut"),
                    FontSize = 11
                };
                stackOutTag.SetBinding(VisualElement.IsVisibleProperty, "IsStackOut");

                // A single tap on the label runs ViewDetailCommand from the row's binding context;
                // the command is bound to the recognizer, not the label.
                var viewDetailTap = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                viewDetailTap.SetBinding(TapGestureRecognizer.CommandProperty, "ViewDetailCommand");
                var viewDetailLabel = new Label
                {
                    Text = Localize("ViewDetail"),
                    TextColor = new Color(0, 0.46666666865348816, 1, 1),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    GestureRecognizers =
                    {
                        viewDetailTap,
                    }
                };

                // Column 3 is Auto width, so this stack's widest child decides how much space is
                // left for the star-width details column.
                var priceLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Start,
                    Spacing = 2,
                    Children =
                    {
                        priceLabel,
                        afterDiscountPriceLabel,
                        selectQuantityLabel,
                        hisBuyQuantityLabel,
                        limitBuyTag,
                        stackOutTag,
                        viewDetailLabel,
                    }
                };
                Grid.SetRow(priceLayout, 1);
                Grid.SetColumn(priceLayout, 3);
                grid.Children.Add(priceLayout);

                // The first row's absolute 0.5 height makes the separator a thin line above the
                // gift text. The bottom margin of 5 sets this section apart from the promotion
                // section below it.
                var giftGrid = new Grid
                {
                    Margin = new Thickness(0, 0, 0, 5),
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(0.5) },
                        new RowDefinition { Height = GridLength.Auto },
                    },
                };
                Grid.SetRow(giftGrid, 2);
                Grid.SetColumnSpan(giftGrid, 4);
                // Row 2 spans all four columns and is hidden as a whole when HasGiftPromotion is
                // false, which collapses the Auto row.
                giftGrid.SetBinding(VisualElement.IsVisibleProperty, "HasGiftPromotion");

                var giftSeparator = new BoxView
                {
                    BackgroundColor = Color.LightGray,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(giftSeparator, 0);
                giftGrid.Children.Add(giftSeparator);

                var giftIconLabel = new ValleLia.Xamarin.Controls.IconLabel
                {
                    FontSize = smallFontSize,
                };
                // The dotted paths read IconText, IconColor and PromotionMsg from the nested
                // GiftPromotionViewModel, the same shape of object CreatePromotionLayout binds for
                // the other promotions.
                giftIconLabel.SetBinding(Label.TextProperty, "GiftPromotionViewModel.IconText");
                giftIconLabel.SetBinding(Label.TextColorProperty, "GiftPromotionViewModel.IconColor");

                var giftMessageLabel = new Label
                {
                    FontSize = smallFontSize,
                };
                giftMessageLabel.SetBinding(Label.TextProperty, "GiftPromotionViewModel.PromotionMsg");

                var giftLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        giftIconLabel,
                        new Label
                        {
                            Text = Localize("ProductGift", "{0}:"),
                            FontSize = smallFontSize,
                        },
                        giftMessageLabel,
                    }
                };
                Grid.SetRow(giftLayout, 1);
                giftGrid.Children.Add(giftLayout);
                grid.Children.Add(giftGrid);

                // Repeats the gift section's separator-plus-content layout for row 3, without the
                // bottom margin, and is hidden as a whole when HasReducePrice is false.
                var reducePriceGrid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(0.5) },
                        new RowDefinition { Height = GridLength.Auto },
                    },
                };
                Grid.SetRow(reducePriceGrid, 3);
                Grid.SetColumnSpan(reducePriceGrid, 4);
                reducePriceGrid.SetBinding(VisualElement.IsVisibleProperty, "HasReducePrice");

                var reducePriceSeparator = new BoxView
                {
                    BackgroundColor = Color.LightGray,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(reducePriceSeparator, 0);
                reducePriceGrid.Children.Add(reducePriceSeparator);

                // Each promotion row hides itself through its own flag, so this horizontal stack
                // shows only the rebate, discount and Miaosha entries that apply to the row.
                var promotionsLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        CreatePromotionLayout("HasRebatePromotion", "RebatePromotionViewModel", "ProductRebate", smallFontSize),
                        CreatePromotionLayout("HasDiscountPromotion", "DiscountPromotionViewModel", "ProductDiscount", smallFontSize),
                        CreatePromotionLayout("HasMiaoshaPromotion", "MiaoshaPromotionViewModel", "ProductMiaosha", smallFontSize),
                    }
                };

                var actualPriceSpan = new Span();
                // The actual pay line reads as the localized ProductActualPay text, then ": ",
                // then the bound ActualPrice value.
                actualPriceSpan.SetBinding(Span.TextProperty, "ActualPrice", BindingMode.OneWay);
                var actualPayLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    FontSize = smallFontSize,
                    FormattedText = new FormattedString
                    {
                        Spans =
                        {
                            new Span { Text = Localize("ProductActualPay") },
                            new Span { Text = ": " },
                            actualPriceSpan,
                        }
                    },
                };

                var reducePriceLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Children =
                    {
                        promotionsLayout,
                        actualPayLabel,
                    }
                };
                Grid.SetRow(reducePriceLayout, 1);
                reducePriceGrid.Children.Add(reducePriceLayout);
                grid.Children.Add(reducePriceGrid);

                // The finished grid becomes the cell's view, and the cell is the object the
                // DataTemplate factory hands back for each row.
                cell.View = grid;
                return cell;
            }

            /// <summary>
            /// Builds one promotion row: an icon, then a label reading title, ": ", message.
            /// promotionPath prefixes every bound path, so "RebatePromotionViewModel" binds
            /// RebatePromotionViewModel.IconText, .IconColor and .PromotionMsg. The row's
            /// visibility is bound to visibilityPath, for example HasRebatePromotion, and titleKey
            /// is localized once when the row is built.
            /// </summary>
            private static StackLayout CreatePromotionLayout(string visibilityPath, string promotionPath, string titleKey, double fontSize)
            {
                var iconLabel = new ValleLia.Xamarin.Controls.IconLabel
                {
                    FontSize = fontSize,
                };
                iconLabel.SetBinding(Label.TextProperty, promotionPath + ".IconText");
                iconLabel.SetBinding(Label.TextColorProperty, promotionPath + ".IconColor");

                var messageSpan = new Span
                {
                    TextColor = Color.Red,
                };
                // Only the message span is bound and shown in red; the localized title and
                // separator spans are plain fixed text.
                messageSpan.SetBinding(Span.TextProperty, promotionPath + ".PromotionMsg", BindingMode.OneWay);

                var layout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        iconLabel,
                        new Label
                        {
                            FontSize = fontSize,
                            FormattedText = new FormattedString
                            {
                                Spans =
                                {
                                    new Span { Text = Localize(titleKey) },
                                    new Span { Text = ": " },
                                    messageSpan,
                                }
                            }
                        },
                    }
                };
                layout.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
                return layout;
            }

            /// <summary>
            /// Evaluates the localization markup extension directly with no service provider and
            /// casts the result to string. Because the text is copied into the control as a plain
            /// string, it is fixed when the cell is built, and a non-string result would throw on
            /// the cast.
            /// </summary>
            private static string Localize(string text, string format = null)
            {
                var localizer = new Velbetro.Shop.MobileApp.Localizations.MobileLocalizerExtension
                {
                    Text = text,
                };
                // Format is assigned only when one is given, so calls without a format leave the
                // extension's own default untouched.
                if (format != null)
                {
                    localizer.Format = format;
                }
                return (string)((IMarkupExtension)localizer).ProvideValue(null);
            }
    }
}
