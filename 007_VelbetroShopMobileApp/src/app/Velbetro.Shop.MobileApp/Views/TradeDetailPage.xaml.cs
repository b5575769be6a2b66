/*
 * Builds, in code, the visual tree for one order line in a trade's detail list. It creates the row
 * from bindings rather than fixed values, so one template serves every item. Each row stacks a top
 * rule, a three-column grid (image, name and options, prices), a bottom rule, and a right-aligned
 * summary of discounts and the final price. Most parts hide themselves through IsVisible bindings,
 * so rows with no gift, discount or credits simply collapse those parts. Colours, styles and
 * converters are fetched by resource key, and captions come from the localization lookup.
 */
using System;
using System.Collections.Generic;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Velbetro.Shop.MobileApp.Localizations;
using RepeatableStackLayout = ValleLia.Xamarin.Controls.RepeatableStackLayout;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class TradeDetailPage : ContentPage
    {
        /// <summary>
        /// Passing the loader method rather than a built view lets DataTemplate call it once for
        /// each item, so rows never share controls.
        /// </summary>
        private DataTemplate CreateOrderTemplate() => new DataTemplate(LoadDataTemplate);
            /// <summary>
            /// Returns a fresh StackLayout whose bindings resolve against the item set as its
            /// BindingContext, so nothing here reads item data directly.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Both converters are fetched once and reused by every price and visibility
                // binding below; each cast throws if the resource under that key is not an
                // IValueConverter.
                var currencyConverter = (IValueConverter)LookupResource("CurrencyConverter");
                var numberGreaterThanConverter = (IValueConverter)LookupResource("NumberGreaterThanConverter");

                // Children render top to bottom in the order they are added, so the Add calls
                // below fix the row's visual order.
                var itemLayout = new StackLayout();

                var topBorder = new BoxView
                {
                    HeightRequest = 1d,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = (Color)LookupResource("BorderColor")
                };
                itemLayout.Children.Add(topBorder);

                // The 10-unit right padding keeps the price column off the screen edge.
                var productGrid = new Grid { Padding = new Thickness(0d, 0d, 10d, 0d) };
                // Column 0 sizes to the 60x60 image, column 1 takes all leftover width for text,
                // and column 2 sizes to the widest price label.
                productGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                productGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                productGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var productImage = new CachedImage { HeightRequest = 60d, WidthRequest = 60d };
                productImage.SetBinding(CachedImage.SourceProperty, "ImageUrl");
                // No Grid.SetColumn call is needed because a child with no column set lands in
                // column 0.
                productGrid.Children.Add(productImage);

                var infoStack = new StackLayout();
                Grid.SetColumn(infoStack, 1);

                var productNameLabel = new Label();
                productNameLabel.SetBinding(Label.TextProperty, "ProductName");
                productNameLabel.Style = (Style)LookupResource("TradeProductLabelStyle");
                infoStack.Children.Add(productNameLabel);

                var skuNameLabel = new Label();
                skuNameLabel.SetBinding(Label.TextProperty, "SkuName");
                skuNameLabel.Style = (Style)LookupResource("TradeSkuLabelStyle");
                infoStack.Children.Add(skuNameLabel);

                // Sub-products are repeated from OrderCompositeProducts with their own template,
                // and the whole list is hidden when HasOrderCompositeProducts is false.
                var compositeLayout = new RepeatableStackLayout();
                compositeLayout.SetBinding(VisualElement.IsVisibleProperty, "HasOrderCompositeProducts");
                compositeLayout.SetBinding(RepeatableStackLayout.ItemsSourceProperty, "OrderCompositeProducts");
                compositeLayout.SetValue(RepeatableStackLayout.ItemTemplateProperty, CreateCompositeProductTemplate());
                infoStack.Children.Add(compositeLayout);

                var giftFrame = new Frame
                {
                    Style = (Style)LookupResource("TradeGifFrameStyle"),
                    HorizontalOptions = LayoutOptions.Start
                };
                // The gift badge has fixed localized text and only its visibility depends on the
                // item.
                giftFrame.SetBinding(VisualElement.IsVisibleProperty, "HasGift");
                var giftLabel = new Label
                {
                    Style = (Style)LookupResource("TradeGiftLabelStyle"),
                    Text = Localize("BuyFullGift")
                };
                giftFrame.Content = giftLabel;
                infoStack.Children.Add(giftFrame);

                // The info stack is added after its children are filled; order inside the grid
                // does not matter because columns are set explicitly.
                productGrid.Children.Add(infoStack);

                var priceStack = new StackLayout { Spacing = 1d };
                Grid.SetColumn(priceStack, 2);

                var skuPriceLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.End,
                    FontAttributes = FontAttributes.Bold,
                    TextDecorations = TextDecorations.None
                };
                // This label starts bold and undecorated; the two triggers below only change that
                // look when a replacement price applies.
                skuPriceLabel.SetBinding(Label.TextProperty, new Binding("SkuPrice", converter: currencyConverter));

                // When the converter, given parameter "0", returns a value matching True for
                // MiaoShaPrice, the base price is struck through and unbolded so the lower price
                // beneath it stands out.
                var flashSaleTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("MiaoShaPrice", converter: numberGreaterThanConverter, converterParameter: "0"),
                    Value = "True"
                };
                flashSaleTrigger.Setters.Add(new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.Strikethrough });
                flashSaleTrigger.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None });
                skuPriceLabel.Triggers.Add(flashSaleTrigger);

                // Applies the same strike-through look when IsAfterDiscountTotalPrice matches
                // True; either trigger alone is enough to mark the base price as replaced.
                var afterDiscountTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsAfterDiscountTotalPrice"),
                    Value = "True"
                };
                afterDiscountTrigger.Setters.Add(new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.Strikethrough });
                afterDiscountTrigger.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None });
                skuPriceLabel.Triggers.Add(afterDiscountTrigger);
                priceStack.Children.Add(skuPriceLabel);

                var flashSalePriceLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.End,
                    FontAttributes = FontAttributes.Bold
                };
                flashSalePriceLabel.SetBinding(Label.TextProperty, new Binding("MiaoShaPrice", converter: currencyConverter));
                // Text and visibility both bind MiaoShaPrice, so the label shows only when the
                // converter accepts the value against "0"; otherwise it takes no space.
                flashSalePriceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("MiaoShaPrice", converter: numberGreaterThanConverter, converterParameter: "0"));
                priceStack.Children.Add(flashSalePriceLabel);

                var afterDiscountPriceLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.End,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Red
                };
                // The red after-discount price follows the same visibility rule, but keyed on
                // AfterDiscountPrice.
                afterDiscountPriceLabel.SetBinding(Label.TextProperty, new Binding("AfterDiscountPrice", converter: currencyConverter));
                afterDiscountPriceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("AfterDiscountPrice", converter: numberGreaterThanConverter, converterParameter: "0"));
                priceStack.Children.Add(afterDiscountPriceLabel);

                // A literal span plus a bound span renders, for example, a ProductCount of 3 as
                // "x3".
                var countLabel = new Label { HorizontalOptions = LayoutOptions.End };
                var countText = new FormattedString();
                countText.Spans.Add(new Span { Text = "x" });
                var countSpan = new Span();
                countSpan.SetBinding(Span.TextProperty, "ProductCount");
                countText.Spans.Add(countSpan);
                countLabel.FormattedText = countText;
                priceStack.Children.Add(countLabel);

                var creditsLabel = new Label { HorizontalOptions = LayoutOptions.End };
                // The credits line hides unless TotalGotCredits passes the converter check against
                // "0"; when shown it reads the localized caption, a colon, then the count.
                creditsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("TotalGotCredits", converter: numberGreaterThanConverter, converterParameter: "0"));
                var creditsText = new FormattedString();
                creditsText.Spans.Add(new Span { Text = Localize("ExtGetPonits") });
                creditsText.Spans.Add(new Span { Text = ":" });
                var creditsSpan = new Span();
                creditsSpan.SetBinding(Span.TextProperty, "TotalGotCredits");
                creditsText.Spans.Add(creditsSpan);
                creditsLabel.FormattedText = creditsText;
                priceStack.Children.Add(creditsLabel);

                productGrid.Children.Add(priceStack);
                itemLayout.Children.Add(productGrid);

                // The second rule closes off the product grid before the summary block.
                var bottomBorder = new BoxView
                {
                    HeightRequest = 1d,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = (Color)LookupResource("BorderColor")
                };
                itemLayout.Children.Add(bottomBorder);

                // The summary uses the same right padding as the product grid so its amounts line
                // up with the price column.
                var summaryStack = new StackLayout
                {
                    Padding = new Thickness(0d, 0d, 10d, 0d),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Vertical
                };

                var discountStack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Orientation = StackOrientation.Horizontal
                };
                // The whole discount row hides when HasDiscount is false, even if one of the
                // amounts below would pass its own visibility check.
                discountStack.SetBinding(VisualElement.IsVisibleProperty, "HasDiscount");

                var moneyOffLabel = new Label();
                // Each discount label has its own visibility binding, so the row can show
                // money-off, rebate, both, or neither while HasDiscount is true.
                moneyOffLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("FullcutDiscountPrice", converter: numberGreaterThanConverter, converterParameter: "0"));
                var moneyOffText = new FormattedString();
                // The first span draws an icon glyph from the icon font, coloured separately from
                // the text that follows.
                moneyOffText.Spans.Add(new Span
                {
                    Text = "\uF056",
                    FontFamily = (string)LookupResource("IconFontFamily"),
                    TextColor = (Color)LookupResource("TradeMoneyOffIconColor")
                });
                moneyOffText.Spans.Add(new Span { Text = Localize("ProductMoneyOff") });
                moneyOffText.Spans.Add(new Span { Text = ": " });
                // The minus is a separate literal span, so the bound amount is shown after it; for
                // example, a converted amount of 5.00 appears as "-5.00" after the caption.
                moneyOffText.Spans.Add(new Span
                {
                    TextColor = (Color)LookupResource("TradeOrderReducedPriceColor"),
                    Text = "-"
                });
                // The amount span shares the reduced-price colour with the minus sign so both read
                // as one value.
                var moneyOffAmountSpan = new Span { TextColor = (Color)LookupResource("TradeOrderReducedPriceColor") };
                moneyOffAmountSpan.SetBinding(Span.TextProperty, new Binding("FullcutDiscountPrice", converter: currencyConverter));
                moneyOffText.Spans.Add(moneyOffAmountSpan);
                moneyOffLabel.FormattedText = moneyOffText;
                discountStack.Children.Add(moneyOffLabel);

                // The rebate label mirrors the money-off layout with its own icon and caption, but
                // has no literal minus span before its amount.
                var rebateLabel = new Label();
                rebateLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("RebateDiscountPrice", converter: numberGreaterThanConverter, converterParameter: "0"));
                var rebateText = new FormattedString();
                rebateText.Spans.Add(new Span
                {
                    Text = "\uF0AB",
                    FontFamily = (string)LookupResource("IconFontFamily"),
                    TextColor = (Color)LookupResource("TradeDiscountIconColor")
                });
                rebateText.Spans.Add(new Span { Text = Localize("ProductDiscount") });
                rebateText.Spans.Add(new Span { Text = ": " });
                var rebateAmountSpan = new Span { TextColor = (Color)LookupResource("TradeOrderReducedPriceColor") };
                rebateAmountSpan.SetBinding(Span.TextProperty, new Binding("RebateDiscountPrice", converter: currencyConverter));
                rebateText.Spans.Add(rebateAmountSpan);
                rebateLabel.FormattedText = rebateText;
                discountStack.Children.Add(rebateLabel);

                summaryStack.Children.Add(discountStack);

                // EndAndExpand pushes the total to the right end of the vertical summary stack.
                var totalLabel = new Label { HorizontalOptions = LayoutOptions.EndAndExpand };
                var totalText = new FormattedString();
                totalText.Spans.Add(new Span { Text = Localize("TotalProductOrderPrice") });
                totalText.Spans.Add(new Span { Text = ": " });
                var totalAmountSpan = new Span { TextColor = (Color)LookupResource("TradeOrderPriceColor") };
                // The final price uses the same currency converter as the other amounts, so all
                // totals in the row share one format.
                totalAmountSpan.SetBinding(Span.TextProperty, new Binding("FinalPrice", converter: currencyConverter));
                totalText.Spans.Add(totalAmountSpan);
                totalLabel.FormattedText = totalText;
                summaryStack.Children.Add(totalLabel);

                itemLayout.Children.Add(summaryStack);
                // The row's outer StackLayout is the object DataTemplate hands back for the item.
                return itemLayout;
            }
    }
}
