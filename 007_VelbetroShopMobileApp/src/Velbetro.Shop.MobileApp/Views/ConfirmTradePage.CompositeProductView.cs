namespace Velbetro.Shop.MobileApp.Views {
    using global::Xamarin.Forms;
    
    
    public partial class ConfirmTradePage : global::Xamarin.Forms.ContentPage {
        
        private object CreateCompositeProductView() {

            
            Label w_ = new Label();
            w_.FontSize = 11;

            
            w_.Style = FindStyle("TradeCompositeProductLabelStyle");


            Span w_2 = new Span();
            w_2.SetBinding(Span.TextProperty, "ProductName");
            FormattedString w_3 = new FormattedString();
            w_3.Spans.Add(w_2);
            Span w_4 = new Span();
            w_4.SetBinding(Span.TextProperty, "SkuName");
            w_3.Spans.Add(w_4);
            Span w_5 = new Span();
            w_5.SetValue(Span.TextProperty, " x");
            w_3.Spans.Add(w_5);
            Span w_6 = new Span();
            w_6.SetBinding(Span.TextProperty, "ProductCount");
            w_3.Spans.Add(w_6);
            w_.SetValue(Label.FormattedTextProperty, w_3);
            return w_;
        }

        private Style FindStyle(string key) {
            if (Resources != null && Resources.TryGetValue(key, out object value)) {
                return (Style)value;
            }
            return (Style)Application.Current.Resources[key];
        }
    }
}
