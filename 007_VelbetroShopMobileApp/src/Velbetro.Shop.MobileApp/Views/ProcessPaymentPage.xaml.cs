/*
 * Builds, in code, a data template that shows a receiver's address as one label joining five bound
 * fields with single spaces, inside a stack layout. Each field is a span bound by path to the
 * item's binding context. The label colour is looked up first in the page's resources, then in the
 * application's.
 */
using System;
using System.Collections.Generic;
using ValleLia.Mobile.Forms.ViewModels;
using ValleLia.Xamarin.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Localizations;
using ZXing.Net.Mobile.Forms;
using WX = Velbetro.Shop.WX.ExchangeData;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProcessPaymentPage : ContentPage
	{       
        private DataTemplate CreateReceiverAddressTemplate()
        {
            // The factory runs once per templated item, so each item gets its own label and spans
            // rather than sharing them.
            return new DataTemplate(() =>
            {
                var addressLabel = new Label();
                // Throws if the key is in neither resource dictionary, or if the value found is
                // not a Color.
                addressLabel.TextColor = (Color)FindStaticResource("TradeDetailHeadFontColor");

                var addressText = new FormattedString();
                addressText.Spans.Add(CreateBoundSpan("ReceiverProvince"));
                // Separators are fixed, so an empty field leaves a double space, e.g. an empty
                // zone gives "Province City  Block Address".
                addressText.Spans.Add(new Span { Text = " " });
                addressText.Spans.Add(CreateBoundSpan("ReceiverCity"));
                addressText.Spans.Add(new Span { Text = " " });
                addressText.Spans.Add(CreateBoundSpan("ReceiverZone"));
                addressText.Spans.Add(new Span { Text = " " });
                addressText.Spans.Add(CreateBoundSpan("ReceiverBlock"));
                addressText.Spans.Add(new Span { Text = " " });
                addressText.Spans.Add(CreateBoundSpan("ReceiverAddress"));
                addressLabel.FormattedText = addressText;

                var addressLayout = new StackLayout();
                addressLayout.Children.Add(addressLabel);
                return addressLayout;
            });
        }

        private static Span CreateBoundSpan(string path)
        {
            var span = new Span();
            span.SetBinding(Span.TextProperty, new Binding(path));
            return span;
        }

        private object FindStaticResource(string key)
        {
            object value;
            // A key in the page's resources hides the same key at application level.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException("StaticResource not found for key " + key);
        }
	}
}
