/*
 * Builds in code the row layout used for each trade line item, so the list needs no XAML item
 * template. CreateTradeItemTemplate wraps LoadDataTemplate in a DataTemplate, so every row the
 * list creates gets its own fresh view tree. Each of those trees binds to the item's own binding
 * context. All styles, converters and colours come from FindResource. That lookup checks the
 * page's resources first and then the application's, so the keys must exist in one of them before
 * any row is built.
 */
using System;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Request;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.Collections.Generic;
using FFImageLoading.Forms;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TradeListPage : ContentPage
	{
        /// <summary>
        /// Passes the method as a factory rather than a built view, so each row gets separate
        /// controls instead of sharing one instance.
        /// </summary>
        private DataTemplate CreateTradeItemTemplate() => new DataTemplate(LoadDataTemplate);
            internal object LoadDataTemplate()
            {
                var itemLayout = new StackLayout();
                var grid = new Grid();
                // Three columns are used: image (auto width), product details (takes the remaining
                // width), and credits and count (auto width). The image stays in the default
                // column 0.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                //图片
                var image = new CachedImage { HeightRequest = 60 };
                image.SetBinding(CachedImage.SourceProperty, "ImageUrl");
                image.WidthRequest = 60;
                grid.Children.Add(image);

                //产品和SKU
                var productLayout = new StackLayout();
                Grid.SetColumn(productLayout, 1);
                productLayout.HorizontalOptions = LayoutOptions.StartAndExpand;

                var productLabel = new Label { Style = (Style)FindResource("TradeProductLabelStyle") };
                productLabel.SetBinding(Label.TextProperty, "ProductName");
                productLayout.Children.Add(productLabel);

                var skuLabel = new Label { Style = (Style)FindResource("TradeSkuLabelStyle") };
                skuLabel.SetBinding(Label.TextProperty, "SkuName");
                productLayout.Children.Add(skuLabel);

                //赠品
                var compositeProducts = new ValleLia.Xamarin.Controls.RepeatableStackLayout();
                compositeProducts.SetBinding(ValleLia.Xamarin.Controls.RepeatableStackLayout.ItemsSourceProperty, "OrderCompositeProducts");
                // The gift list is bound through NumberGreaterThanConverter with parameter "0",
                // keyed on the item's OrderCompositeProducts count.
                compositeProducts.SetBinding(VisualElement.IsVisibleProperty, new Binding("OrderCompositeProducts.Count",
                    converter: (IValueConverter)FindResource("NumberGreaterThanConverter"), converterParameter: "0"));

                compositeProducts.SetValue(ValleLia.Xamarin.Controls.RepeatableStackLayout.ItemTemplateProperty, CreateCompositeProductTemplate());
                productLayout.Children.Add(compositeProducts);

                // The frame starts hidden and is shown only by the trigger below, so rows that
                // don't meet its conditions never show the gift badge.
                var giftFrame = new Frame
                {
                    HorizontalOptions = LayoutOptions.Start,
                    IsVisible = false,
                    Style = (Style)FindResource("TradeGifFrameStyle")
                };

                //一套礼品
                var giftTrigger = new MultiTrigger(typeof(Frame));
                giftTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("FinalPrice"), Value = "0" });
                giftTrigger.Conditions.Add(new BindingCondition
                {
                    Binding = new Binding("Pid", converter: (IValueConverter)FindResource("NotEqualConverter"), converterParameter: "0"),
                    Value = "True"
                });
                giftTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                giftFrame.Triggers.Add(giftTrigger);

                var giftLabel = new Label
                {
                    Style = (Style)FindResource("TradeGiftLabelStyle"),
                    Text = Localize("BuyFullGift")
                };
                giftFrame.Content = giftLabel;
                productLayout.Children.Add(giftFrame);
                grid.Children.Add(productLayout);

                var priceLayout = new StackLayout();
                Grid.SetColumn(priceLayout, 2);
                priceLayout.Padding = new Thickness(0, 0, 10, 0);
                priceLayout.HorizontalOptions = LayoutOptions.End;

                // UsedCredits and the localized points label sit side by side, so the value reads
                // before its unit.
                var creditsLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

                var creditsLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.End,
                    Style = (Style)FindResource("TradePriceLabelStyle")
                };
                creditsLabel.SetBinding(Label.TextProperty, "UsedCredits");
                creditsLayout.Children.Add(creditsLabel);

                var pointsLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.End,
                    Style = (Style)FindResource("TradePriceLabelStyle"),
                    Text = Localize("Points")
                };
                creditsLayout.Children.Add(pointsLabel);
                priceLayout.Children.Add(creditsLayout);

                var countLabel = new Label { HorizontalOptions = LayoutOptions.End };
                // The format prefixes the count, so a ProductCount of 3 is shown as "x3".
                countLabel.SetBinding(Label.TextProperty, new Binding("ProductCount", stringFormat: "x{0}"));
                priceLayout.Children.Add(countLabel);
                grid.Children.Add(priceLayout);
                itemLayout.Children.Add(grid);

                // A 1-unit-high BoxView under the grid draws the divider between rows, coloured
                // from the BorderColor resource.
                var separator = new BoxView
                {
                    BackgroundColor = (Color)FindResource("BorderColor"),
                    HeightRequest = 1
                };
                itemLayout.Children.Add(separator);
                return itemLayout;
            }

            /// <summary>
            /// Resolves a resource key the way a StaticResource would. It returns the page's own
            /// entry if one exists, and otherwise the application-wide entry. If neither holds the
            /// key, it throws KeyNotFoundException, so a missing style or converter fails while a
            /// row is being built rather than leaving a control silently unstyled.
            /// </summary>
            private object FindResource(string key)
            {
                object value;
                var element = this;
                if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out value))
                    return value;
                // Application.Current is checked for null so the fallback doesn't throw before the
                // application object exists.
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                    return value;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
    }
}
