/*
 * Builds the item template for composite products: each templated item becomes a small label that
 * reads its product name, SKU name and count from the bound item, with the style looked up by key
 * in page resources and then in application resources.
 */
using ValleLia.Api.Client;
using ValleLia.Mobile;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)] 
    public partial class TradeDetailPage : ContentPage
    {
        private DataTemplate CreateCompositeProductTemplate()
        {
            // The factory runs once per templated item, so each item gets its own spans and label,
            // and the style lookup repeats for each label.
            return new DataTemplate(() =>
            {
                var productNameSpan = new Span();
                productNameSpan.SetBinding(Span.TextProperty, "ProductName");

                var skuNameSpan = new Span();
                skuNameSpan.SetBinding(Span.TextProperty, "SkuName");

                var productCountSpan = new Span();
                productCountSpan.SetBinding(Span.TextProperty, "ProductCount");

                // Literal spans separate the bound values, so ProductName "Tee", SkuName "Red" and
                // ProductCount 2 display as "Tee Red x2".
                var formattedText = new FormattedString();
                formattedText.Spans.Add(productNameSpan);
                formattedText.Spans.Add(new Span { Text = " " });
                formattedText.Spans.Add(skuNameSpan);
                formattedText.Spans.Add(new Span { Text = " x" });
                formattedText.Spans.Add(productCountSpan);

                var label = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    Style = FindStyle("TradeCompositeProductLabelStyle"),
                    FormattedText = formattedText
                };
                return label;
            });
        }

        private Style FindStyle(string key)
        {
            // Page resources take precedence; a key found here whose value is not a Style returns
            // null without checking application resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value as Style;
            }
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }
            // Reached when neither dictionary holds the key, so the label gets no explicit style.
            return null;
        }
    }
}
