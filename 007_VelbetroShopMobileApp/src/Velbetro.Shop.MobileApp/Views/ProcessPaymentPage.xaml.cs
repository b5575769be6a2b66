using System;
using System.Collections.Generic;
using ValleLia.Api.Client.Requests;
using ValleLia.Api.Client.Responses;
using ValleLia.Mobile.Forms.Controls;
using ValleLia.Mobile.Forms.Messages.ListMessages;
using ValleLia.Mobile.Forms.ViewModels;
using ValleLia.Xamarin.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.Base.Internals;
using Velbetro.Shop.Component;
using Velbetro.Shop.MobileApp.Actions;
using Velbetro.Shop.MobileApp.Actions.ActionTradePayment;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Messages.ListMessages;
using Velbetro.Shop.MobileApp.Models;
using Velbetro.Shop.MobileApp.Services.SystemInformationService;
using Velbetro.Shop.Mobile.ExchangeData.Request.PageRequest.TradePaymentPage;
using Velbetro.Shop.MobileApp.Request.MessageRequest.Page.TradePaymentPage;
using Velbetro.Shop.MobileAppException;
using Velbetro.Shop.User.WXPlatform.AppPayment;
using ZXing.Net.Mobile.Forms;
using static Velbetro.Shop.MobileApp.Controls.PageView.ListMessageView;
using static Velbetro.Shop.MobileApp.Controls.PageView.PayService;
using static Velbetro.Shop.MobileApp.Controls.PageView.PayView;
using WX = Velbetro.Shop.WX.ExchangeData;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProcessPaymentPage : ContentPage
	{       
        public ProcessPaymentPage()
		{
			InitializeComponent ();
		}

        private DataTemplate CreateReceiverAddressTemplate()
        {
            return new DataTemplate(() =>
            {
                var addressLabel = new Label();
                addressLabel.TextColor = (Color)FindStaticResource("TradeDetailHeadFontColor");

                var addressText = new FormattedString();
                addressText.Spans.Add(CreateBoundSpan("ReceiverProvince"));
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
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException("StaticResource not found for key " + key);
        }
	}
}
