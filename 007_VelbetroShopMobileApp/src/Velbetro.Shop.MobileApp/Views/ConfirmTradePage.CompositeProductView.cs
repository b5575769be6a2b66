/*
 * Builds a one-line label that shows a bound product as name, SKU name, " x" and count. Its style
 * is looked up in the page's resources first, then in the application's.
 */
namespace Velbetro.Shop.MobileApp.Views {
    using global::Xamarin.Forms;
    
    
    public partial class ConfirmTradePage : global::Xamarin.Forms.ContentPage {
        
        private object CreateCompositeProductView() {

            
            Label label = new Label();
            // A value set directly on the label takes precedence over the same property set by the
            // style applied below.
            label.FontSize = 11;

            
            label.Style = FindStyle("TradeCompositeProductLabelStyle");


            // The spans have no separator between them: ProductName "Tea", SkuName "Green" and
            // ProductCount 2 display as "TeaGreen x2".
            Span productNameSpan = new Span();
            productNameSpan.SetBinding(Span.TextProperty, "ProductName");
            FormattedString formattedText = new FormattedString();
            formattedText.Spans.Add(productNameSpan);
            Span skuNameSpan = new Span();
            skuNameSpan.SetBinding(Span.TextProperty, "SkuName");
            formattedText.Spans.Add(skuNameSpan);
            Span countPrefixSpan = new Span();
            // This span gets a fixed value rather than a binding, so it always reads " x".
            countPrefixSpan.SetValue(Span.TextProperty, " x");
            formattedText.Spans.Add(countPrefixSpan);
            Span countSpan = new Span();
            countSpan.SetBinding(Span.TextProperty, "ProductCount");
            formattedText.Spans.Add(countSpan);
            label.SetValue(Label.FormattedTextProperty, formattedText);
            return label;
        }

        private Style FindStyle(string key) {
            // Page-level resources win over application resources when both hold the key.
            if (Resources != null && Resources.TryGetValue(key, out object value)) {
                return (Style)value;
            }
            return (Style)Application.Current.Resources[key];
        }
    }
}
