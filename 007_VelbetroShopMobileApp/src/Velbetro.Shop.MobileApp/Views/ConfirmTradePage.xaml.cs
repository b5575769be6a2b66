/*
 * Builds a data template for a label that shows a receiver's address on one line, with five bound
 * fields joined by spaces. The label's color comes from the page resources, or from the
 * application resources if the page lacks the key.
 */
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views {
    public partial class ConfirmTradePage : ContentPage {
        private DataTemplate CreateReceiverAddressTemplate() {
            return new DataTemplate(() => {
                var label = new Label();

                object headFontColor = null;
                // Application resources are read only when the page has no resources or lacks this
                // key.
                if (Resources == null || !Resources.TryGetValue("TradeDetailHeadFontColor", out headFontColor)) {
                    Application.Current?.Resources?.TryGetValue("TradeDetailHeadFontColor", out headFontColor);
                }
                // A missing key or a non-Color value leaves the label's default text color.
                if (headFontColor is Color color) {
                    label.TextColor = color;
                }

                var formattedText = new FormattedString();
                formattedText.Spans.Add(CreateBoundSpan("ReceiverProvince"));
                // Separator spaces are plain text, so they show even when a neighbouring field is
                // empty.
                formattedText.Spans.Add(new Span { Text = " " });
                formattedText.Spans.Add(CreateBoundSpan("ReceiverCity"));
                formattedText.Spans.Add(new Span { Text = " " });
                formattedText.Spans.Add(CreateBoundSpan("ReceiverZone"));
                formattedText.Spans.Add(new Span { Text = " " });
                formattedText.Spans.Add(CreateBoundSpan("ReceiverBlock"));
                formattedText.Spans.Add(new Span { Text = " " });
                formattedText.Spans.Add(CreateBoundSpan("ReceiverAddress"));
                label.FormattedText = formattedText;

                return label;
            });
        }

        private static Span CreateBoundSpan(string path) {
            var span = new Span();
            // With no source set, the path resolves against the inherited binding context, the
            // item the template displays.
            span.SetBinding(Span.TextProperty, new Binding(path));
            return span;
        }
    }
}
