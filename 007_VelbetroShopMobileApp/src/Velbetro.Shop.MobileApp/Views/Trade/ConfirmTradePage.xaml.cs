/*
 * Builds, in code, the view for one product entry in ConfirmTradePage: a four-row, three-column
 * grid whose labels are bound by property path to whatever object becomes its binding context.
 * Pairs of stacks share the same cells and are switched by the IsUserPoints flag, so money prices
 * and totals show in one case and point costs in the other. Styles, colors and converters come
 * from LookupResource, which checks the page's resources before the application's. Fixed captions
 * come from Localize. The nested composite-product list builds each of its entries through
 * CreateCompositeProductView.
 */
using System;
using FFImageLoading.Forms;
using ValleLia.Xamarin.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class ConfirmTradePage : ContentPage
    {
        /// <summary>
        /// Returns a new grid on each call, with no shared state, so it can serve as a template
        /// body. Every binding is a path resolved against the grid's later BindingContext; nothing
        /// is read from a view model here. Every LookupResource result is cast to Style, Color or
        /// IValueConverter, so a resource of another type throws InvalidCastException while the
        /// view is built.
        /// </summary>
        private View CreateTradeProductView()
        {
            // Rows are auto, 1 unit, auto, 1 unit: product content, a separator, totals, and a
            // trailing separator. Columns are auto (picture), star (text, which takes the leftover
            // width) and auto (prices). Row and column default to 0, so children with no
            // Grid.SetRow or SetColumn call land in the top-left cell.
            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // Product picture
            var productImage = new CachedImage { HeightRequest = 60, WidthRequest = 60 };
            // The source is bound to ImageUrl on the item; the picture is fixed at 60 by 60
            // regardless of the image's size.
            productImage.SetBinding(CachedImage.SourceProperty, "ImageUrl");
            grid.Children.Add(productImage);

            // Name, variant, gift tag and bundled products
            var infoLayout = new StackLayout();
            // The text stack goes in the star column, so long names wrap within the width left
            // between the picture and the price column.
            Grid.SetColumn(infoLayout, 1);

            var productNameLabel = new Label();
            productNameLabel.SetBinding(Label.TextProperty, "ProductName");
            productNameLabel.Style = (Style)LookupResource("TradeProductLabelStyle");
            infoLayout.Children.Add(productNameLabel);

            var skuNameLabel = new Label();
            skuNameLabel.SetBinding(Label.TextProperty, "SkuName");
            skuNameLabel.Style = (Style)LookupResource("TradeSkuLabelStyle");
            // The SKU name shows only when IsHasCompositeProducts is false. When it is true, the
            // composite list at the end of this stack shows instead, so the two never appear
            // together.
            skuNameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHasCompositeProducts", converter: (IValueConverter)LookupResource("BooleanInverseConverter")));
            infoLayout.Children.Add(skuNameLabel);

            var giftFrame = new Frame();
            giftFrame.Style = (Style)LookupResource("TradeGifFrameStyle");
            giftFrame.HorizontalOptions = LayoutOptions.Start;
            giftFrame.SetBinding(VisualElement.IsVisibleProperty, "IsGift");
            var giftLabel = new Label();
            giftLabel.Style = (Style)LookupResource("TradeGiftLabelStyle");
            // The gift caption is resolved once, when the view is built. It is not bound, so it
            // does not change if the app's language changes while this view exists.
            giftLabel.Text = Localize("BuyFullGift");
            giftFrame.Content = giftLabel;
            infoLayout.Children.Add(giftFrame);

            var compositeProductsLayout = new RepeatableStackLayout();
            compositeProductsLayout.SetBinding(VisualElement.IsVisibleProperty, "IsHasCompositeProducts");
            compositeProductsLayout.SetBinding(RepeatableStackLayout.ItemsSourceProperty, "OrderCompositeProducts");
            // The template is given a factory, so CreateCompositeProductView runs once for each
            // item in OrderCompositeProducts, and each result is bound to that item.
            compositeProductsLayout.SetValue(RepeatableStackLayout.ItemTemplateProperty, new DataTemplate(CreateCompositeProductView));
            infoLayout.Children.Add(compositeProductsLayout);
            grid.Children.Add(infoLayout);

            // Prices when the order is paid with money
            var priceLayout = new StackLayout { Padding = new Thickness(0, 0, 10, 0) };
            Grid.SetColumn(priceLayout, 2);
            // This stack and pointsPriceLayout both sit in column 2 of row 0. IsUserPoints false
            // shows this one and true shows the other, so only one occupies the cell at a time.
            priceLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUserPoints", converter: (IValueConverter)LookupResource("BooleanInverseConverter")));

            var skuPriceLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            skuPriceLabel.SetBinding(Label.TextProperty, new Binding("SkuPrice", converter: (IValueConverter)LookupResource("CurrencyConverter")));
            skuPriceLabel.Style = (Style)LookupResource("TradePriceLabelStyle");
            // SkuPrice is bound twice. With IsMiaoSha false this plain label shows it. With
            // IsMiaoSha true the struck-through copy below shows it instead, next to the red
            // MiaoShaPrice label.
            skuPriceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMiaoSha", converter: (IValueConverter)LookupResource("BooleanInverseConverter")));
            priceLayout.Children.Add(skuPriceLabel);

            var originalPriceLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            originalPriceLabel.SetBinding(Label.TextProperty, new Binding("SkuPrice", converter: (IValueConverter)LookupResource("CurrencyConverter")));
            originalPriceLabel.Style = (Style)LookupResource("TradePriceLabelStyle");
            originalPriceLabel.FontAttributes = FontAttributes.None;
            originalPriceLabel.TextDecorations = TextDecorations.Strikethrough;
            originalPriceLabel.SetBinding(VisualElement.IsVisibleProperty, "IsMiaoSha");
            priceLayout.Children.Add(originalPriceLabel);

            var flashSalePriceLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            flashSalePriceLabel.SetBinding(Label.TextProperty, new Binding("MiaoShaPrice", converter: (IValueConverter)LookupResource("CurrencyConverter")));
            flashSalePriceLabel.Style = (Style)LookupResource("TradePriceLabelStyle");
            flashSalePriceLabel.TextColor = Color.Red;
            flashSalePriceLabel.SetBinding(VisualElement.IsVisibleProperty, "IsMiaoSha");
            priceLayout.Children.Add(flashSalePriceLabel);

            var countLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            // The format prefixes the count, so a ProductCount of 3 displays as "x3".
            countLabel.SetBinding(Label.TextProperty, new Binding("ProductCount", stringFormat: "x{0}"));
            priceLayout.Children.Add(countLabel);

            var getPointsLayout = new StackLayout();
            // The caption and the bound TotalGetPonts value sit side by side and are shown or
            // hidden together by IsGetPoints.
            getPointsLayout.SetBinding(VisualElement.IsVisibleProperty, "IsGetPoints");
            getPointsLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            getPointsLayout.Orientation = StackOrientation.Horizontal;

            var getPointsCaptionLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            getPointsCaptionLabel.Style = (Style)LookupResource("TradeGetPointsLabelStyle");
            // Passes "{0}:" as the format, the same caption pattern used for the other captions in
            // this method.
            getPointsCaptionLabel.Text = Localize("ExtGetPonits", "{0}:");
            getPointsLayout.Children.Add(getPointsCaptionLabel);

            var getPointsLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            getPointsLabel.Style = (Style)LookupResource("TradeGetPointsLabelStyle");
            getPointsLabel.SetBinding(Label.TextProperty, "TotalGetPonts");
            getPointsLayout.Children.Add(getPointsLabel);
            priceLayout.Children.Add(getPointsLayout);
            grid.Children.Add(priceLayout);

            // Prices when the order is paid with points
            var pointsPriceLayout = new StackLayout { Padding = new Thickness(0, 0, 10, 0) };
            Grid.SetColumn(pointsPriceLayout, 2);
            // Mirror of the money price stack: it shows only when IsUserPoints is true, and shows
            // UsedCredits followed by the localized points unit.
            pointsPriceLayout.SetBinding(VisualElement.IsVisibleProperty, "IsUserPoints");

            var usedCreditsLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            var usedCreditsLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            usedCreditsLabel.SetBinding(Label.TextProperty, "UsedCredits");
            usedCreditsLabel.Style = (Style)LookupResource("TradePriceLabelStyle");
            usedCreditsLayout.Children.Add(usedCreditsLabel);

            var pointsUnitLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            pointsUnitLabel.Text = Localize("Points");
            pointsUnitLabel.Style = (Style)LookupResource("TradePriceLabelStyle");
            usedCreditsLayout.Children.Add(pointsUnitLabel);
            pointsPriceLayout.Children.Add(usedCreditsLayout);

            var pointsCountLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            Grid.SetRow(pointsCountLabel, 1);
            pointsCountLabel.SetBinding(Label.TextProperty, new Binding("ProductCount", stringFormat: "x{0}"));
            pointsPriceLayout.Children.Add(pointsCountLabel);
            grid.Children.Add(pointsPriceLayout);

            // This line fills the 1-unit row 1 and spans all three columns, splitting the product
            // content from the totals beneath it.
            var topSeparator = new BoxView { HeightRequest = 1, HorizontalOptions = LayoutOptions.FillAndExpand };
            Grid.SetRow(topSeparator, 1);
            Grid.SetColumnSpan(topSeparator, 3);
            topSeparator.BackgroundColor = (Color)LookupResource("BorderColor");
            grid.Children.Add(topSeparator);

            // Discounts and total when paid with money
            var moneyTotalLayout = new StackLayout();
            // Row 2 holds this stack and pointsTotalLayout, each spanning all three columns. They
            // are visible under opposite values of IsUserPoints.
            moneyTotalLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUserPoints", converter: (IValueConverter)LookupResource("BooleanInverseConverter")));
            Grid.SetRow(moneyTotalLayout, 2);
            Grid.SetColumnSpan(moneyTotalLayout, 3);
            moneyTotalLayout.Padding = new Thickness(0, 0, 10, 0);
            moneyTotalLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            moneyTotalLayout.Orientation = StackOrientation.Vertical;

            // EndAndExpand pushes the discount entries to the right edge. The row holds two
            // independent icon, caption and amount triplets. One follows IsHasMoneyOffPromotion
            // and the other follows IsHasPromotion, so zero, one or both can show.
            var discountLayout = new StackLayout { HorizontalOptions = LayoutOptions.EndAndExpand, Orientation = StackOrientation.Horizontal };

            var moneyOffIcon = new IconLabel();
            moneyOffIcon.SetBinding(VisualElement.IsVisibleProperty, "IsHasMoneyOffPromotion");
            moneyOffIcon.HorizontalTextAlignment = TextAlignment.End;
            moneyOffIcon.TextColor = (Color)LookupResource("TradeMoneyOffIconColor");
            moneyOffIcon.Text = "\uF056";
            discountLayout.Children.Add(moneyOffIcon);

            var moneyOffCaptionLabel = new Label();
            moneyOffCaptionLabel.SetBinding(VisualElement.IsVisibleProperty, "IsHasMoneyOffPromotion");
            moneyOffCaptionLabel.HorizontalTextAlignment = TextAlignment.End;
            moneyOffCaptionLabel.Text = Localize("ProductMoneyOff", "{0}:");
            discountLayout.Children.Add(moneyOffCaptionLabel);

            var moneyOffLabel = new Label();
            moneyOffLabel.SetBinding(VisualElement.IsVisibleProperty, "IsHasMoneyOffPromotion");
            moneyOffLabel.HorizontalTextAlignment = TextAlignment.End;
            moneyOffLabel.TextColor = Color.Red;
            var moneyOffSpan = new Span();
            // Discount amounts go through DiscountCurrencyConverter, while the prices and final
            // total use CurrencyConverter. The amount sits in a Span inside FormattedText instead
            // of being bound directly to Label.Text.
            moneyOffSpan.SetBinding(Span.TextProperty, new Binding("FullcutDiscountPrice", converter: (IValueConverter)LookupResource("DiscountCurrencyConverter")));
            var moneyOffText = new FormattedString();
            moneyOffText.Spans.Add(moneyOffSpan);
            moneyOffLabel.FormattedText = moneyOffText;
            discountLayout.Children.Add(moneyOffLabel);

            var discountIcon = new IconLabel();
            discountIcon.SetBinding(VisualElement.IsVisibleProperty, "IsHasPromotion");
            discountIcon.HorizontalTextAlignment = TextAlignment.End;
            discountIcon.Text = "\uF0AB";
            discountIcon.TextColor = (Color)LookupResource("TradeDiscountIconColor");
            discountLayout.Children.Add(discountIcon);

            var discountCaptionLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            discountCaptionLabel.SetBinding(VisualElement.IsVisibleProperty, "IsHasPromotion");
            discountCaptionLabel.Text = Localize("ProductDiscount", "{0}:");
            discountLayout.Children.Add(discountCaptionLabel);

            var discountLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            discountLabel.SetBinding(VisualElement.IsVisibleProperty, "IsHasPromotion");
            discountLabel.TextColor = Color.Red;
            var discountSpan = new Span();
            // Same pattern as the money-off amount, but bound to RebateDiscountPrice and shown
            // only while IsHasPromotion is true.
            discountSpan.SetBinding(Span.TextProperty, new Binding("RebateDiscountPrice", converter: (IValueConverter)LookupResource("DiscountCurrencyConverter")));
            var discountText = new FormattedString();
            discountText.Spans.Add(discountSpan);
            discountLabel.FormattedText = discountText;
            discountLayout.Children.Add(discountLabel);
            moneyTotalLayout.Children.Add(discountLayout);

            var finalPriceLayout = new StackLayout { HorizontalOptions = LayoutOptions.EndAndExpand, Orientation = StackOrientation.Horizontal };
            var finalPriceCaptionLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            finalPriceCaptionLabel.Text = Localize("TotalProductOrderPrice", "{0}:");
            finalPriceLayout.Children.Add(finalPriceCaptionLabel);

            var finalPriceLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            // FinalPrice is the value shown as the entry's total when paid with money, formatted
            // by the same converter as the unit prices and drawn in bold red.
            finalPriceLabel.SetBinding(Label.TextProperty, new Binding("FinalPrice", converter: (IValueConverter)LookupResource("CurrencyConverter")));
            finalPriceLabel.TextColor = Color.Red;
            finalPriceLabel.FontAttributes = FontAttributes.Bold;
            finalPriceLayout.Children.Add(finalPriceLabel);
            moneyTotalLayout.Children.Add(finalPriceLayout);
            grid.Children.Add(moneyTotalLayout);

            // Total when paid with points
            var pointsTotalLayout = new StackLayout();
            // Shown only when IsUserPoints is true. Its visible part is the bound TotalUsedCredits
            // with the localized points unit, both colored from TradeOrderCostPointsColor.
            pointsTotalLayout.SetBinding(VisualElement.IsVisibleProperty, "IsUserPoints");
            Grid.SetRow(pointsTotalLayout, 2);
            Grid.SetColumnSpan(pointsTotalLayout, 3);
            pointsTotalLayout.Padding = new Thickness(0, 0, 10, 0);
            pointsTotalLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            pointsTotalLayout.Orientation = StackOrientation.Vertical;

            var pointsSummaryLayout = new StackLayout { HorizontalOptions = LayoutOptions.EndAndExpand, Orientation = StackOrientation.Horizontal, IsVisible = false };
            var summaryCreditsLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            summaryCreditsLabel.SetBinding(Label.TextProperty, "UsedCredits");
            pointsSummaryLayout.Children.Add(summaryCreditsLabel);

            var summaryPointsLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            summaryPointsLabel.Text = Localize("Points");
            pointsSummaryLayout.Children.Add(summaryPointsLabel);

            var summaryCountLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            summaryCountLabel.SetBinding(Label.TextProperty, new Binding("ProductCount", stringFormat: "x{0}"));
            pointsSummaryLayout.Children.Add(summaryCountLabel);
            pointsTotalLayout.Children.Add(pointsSummaryLayout);

            var totalPointsLayout = new StackLayout { HorizontalOptions = LayoutOptions.EndAndExpand, Orientation = StackOrientation.Horizontal };
            var totalPointsCaptionLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            // Reuses the TotalProductOrderPrice caption from the money total, so both payment
            // modes show the same total heading.
            totalPointsCaptionLabel.Text = Localize("TotalProductOrderPrice", "{0}:");
            totalPointsLayout.Children.Add(totalPointsCaptionLabel);

            var totalPointsLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            totalPointsLabel.TextColor = (Color)LookupResource("TradeOrderCostPointsColor");
            totalPointsLabel.SetBinding(Label.TextProperty, "TotalUsedCredits");
            totalPointsLayout.Children.Add(totalPointsLabel);

            var totalPointsUnitLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            totalPointsUnitLabel.TextColor = (Color)LookupResource("TradeOrderCostPointsColor");
            totalPointsUnitLabel.Text = Localize("Points");
            totalPointsLayout.Children.Add(totalPointsUnitLabel);
            pointsTotalLayout.Children.Add(totalPointsLayout);
            grid.Children.Add(pointsTotalLayout);

            var bottomSeparator = new BoxView();
            // With IsLastIndex true the line in row 3 is hidden, so the last entry does not end
            // with a separator. Any other value leaves it shown.
            bottomSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLastIndex", converter: (IValueConverter)LookupResource("BooleanInverseConverter")));
            Grid.SetRow(bottomSeparator, 3);
            Grid.SetColumnSpan(bottomSeparator, 3);
            bottomSeparator.HeightRequest = 1;
            bottomSeparator.HorizontalOptions = LayoutOptions.FillAndExpand;
            bottomSeparator.BackgroundColor = (Color)LookupResource("BorderColor");
            grid.Children.Add(bottomSeparator);

            return grid;
        }

        /// <summary>
        /// Looks in the page's own Resources first. When the page has none, or lacks the key, it
        /// falls back to the application's dictionary. A key missing from both makes that indexer
        /// throw KeyNotFoundException instead of returning null.
        /// </summary>
        private object LookupResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Builds a MobileLocalizerExtension for the key and reads its value directly, so
        /// code-built views get the same strings as XAML that uses the extension. Format is set
        /// only when one is passed, so a null format keeps the extension's own default.
        /// ProvideValue receives a null service provider, and its result is cast to string, so a
        /// non-string result throws.
        /// </summary>
        private static string Localize(string text, string format = null)
        {
            var localizer = new MobileLocalizerExtension { Text = text };
            if (format != null)
                localizer.Format = format;
            return (string)((IMarkupExtension)localizer).ProvideValue(null);
        }
    }
}
