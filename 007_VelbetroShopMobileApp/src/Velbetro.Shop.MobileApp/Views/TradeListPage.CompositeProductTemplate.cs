/*
 * Builds a list-item template that shows one label joining an item's product name, SKU name and
 * count, styled from a resource looked up by key. The template's factory runs once per displayed
 * item, so each row gets its own label and spans, bound to that row's item.
 */
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class TradeListPage : ContentPage
    {
        private DataTemplate CreateCompositeProductTemplate()
        {
            return new DataTemplate(() =>
            {
                Label label = new Label();
                label.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
                // A key found nowhere yields null, leaving the label with only the font size set
                // above.
                label.Style = ResolveStyle("TradeCompositeProductLabelStyle");

                Span productNameSpan = new Span();
                productNameSpan.SetBinding(Span.TextProperty, "ProductName");

                Span separatorSpan = new Span();
                separatorSpan.Text = " ";

                Span skuNameSpan = new Span();
                skuNameSpan.SetBinding(Span.TextProperty, "SkuName");

                Span countPrefixSpan = new Span();
                countPrefixSpan.Text = " x";

                Span productCountSpan = new Span();
                // Example: ProductName "Tea", SkuName "500g" and ProductCount 3 render as "Tea
                // 500g x3".
                productCountSpan.SetBinding(Span.TextProperty, "ProductCount");

                FormattedString formattedString = new FormattedString();
                formattedString.Spans.Add(productNameSpan);
                formattedString.Spans.Add(separatorSpan);
                formattedString.Spans.Add(skuNameSpan);
                formattedString.Spans.Add(countPrefixSpan);
                formattedString.Spans.Add(productCountSpan);

                label.FormattedText = formattedString;
                return label;
            });
        }

        private Style ResolveStyle(string key)
        {
            object value;
            // Page resources are searched before application resources, so a page entry overrides
            // an application entry with the same key.
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                // If the page entry exists but is not a Style, this returns null without checking
                // application resources.
                return value as Style;
            }
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }
            return null;
        }
    }
}
