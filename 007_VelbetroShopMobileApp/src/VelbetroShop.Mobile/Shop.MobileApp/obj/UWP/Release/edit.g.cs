#pragma warning disable 1591

namespace Velbetro.Shop.MobileApp.Views {
    
    
    public partial class TradeDetailPage : global::Xamarin.Forms.ContentPage {
        private global::Xamarin.Forms.DataTemplate CreateCompositeProductTemplate() {
            return new global::Xamarin.Forms.DataTemplate(() => {
                global::Xamarin.Forms.Label __label1 = new global::Xamarin.Forms.Label();
                __label1.FontSize = global::Xamarin.Forms.Device.GetNamedSize(global::Xamarin.Forms.NamedSize.Small, typeof(global::Xamarin.Forms.Label));
                object __style;
                if (!this.Resources.TryGetValue("TradeCompositeProductLabelStyle", out __style) && global::Xamarin.Forms.Application.Current != null) {
                    global::Xamarin.Forms.Application.Current.Resources.TryGetValue("TradeCompositeProductLabelStyle", out __style);
                }
                __label1.Style = (global::Xamarin.Forms.Style)__style;
                var __formattedString0 = new global::Xamarin.Forms.FormattedString();
                var __span1 = new global::Xamarin.Forms.Span();
                __span1.SetBinding(global::Xamarin.Forms.Span.TextProperty, new global::Xamarin.Forms.Binding("ProductName"));
                __formattedString0.Spans.Add(__span1);
                var __span2 = new global::Xamarin.Forms.Span();
                __span2.SetValue(global::Xamarin.Forms.Span.TextProperty, " ");
                __formattedString0.Spans.Add(__span2);
                var __span3 = new global::Xamarin.Forms.Span();
                __span3.SetBinding(global::Xamarin.Forms.Span.TextProperty, new global::Xamarin.Forms.Binding("SkuName"));
                __formattedString0.Spans.Add(__span3);
                var __span4 = new global::Xamarin.Forms.Span();
                __span4.SetValue(global::Xamarin.Forms.Span.TextProperty, " x");
                __formattedString0.Spans.Add(__span4);
                var __span5 = new global::Xamarin.Forms.Span();
                __span5.SetBinding(global::Xamarin.Forms.Span.TextProperty, new global::Xamarin.Forms.Binding("ProductCount"));
                __formattedString0.Spans.Add(__span5);
                __label1.SetValue(global::Xamarin.Forms.Label.FormattedTextProperty, __formattedString0);
                return __label1;
            });
        }
    }
}
#pragma warning restore 1591
