/*
 * Builds the confirm-order page's content in code, all bound by path to the page's binding
 * context. A stack of rows goes inside a ScrollView: the receiver and the address, the order
 * lines, amounts, voucher, bank account, memo, totals and Pay. Three static helpers keep the
 * repeated pieces uniform: an amount row, a bound span and a tap bound to a command.
 */
using ValleLia.Xamarin.Controls;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class ConfirmTradePage
    {
        /// <summary>
        /// The page's content once its order has loaded (bound to ConfirmTradeViewModel): the receiver and the address
        /// (a tap changes it), the order's lines, the delivery, the voucher and the bank account (a tap chooses them),
        /// the memo, the totals, and Pay.
        /// </summary>
        private object LoadDataTemplate()
        {
            // The background colour is looked up by resource key.
            var content = new StackLayout { Padding = new Thickness(10), BackgroundColor = (Color)LookupResource("ControlBackgroundColor") };

            var receiver = new Label { FontAttributes = FontAttributes.Bold };
            receiver.SetBinding(Label.TextProperty, "Trade.Trade.ReceiverName");
            var phone = new Label();
            phone.SetBinding(Label.TextProperty, "Trade.Trade.ReceiverPhone");
            var address = new RepeatableStackLayout { ItemTemplate = CreateReceiverAddressTemplate() };
            // The address lines are repeated from ItemTrade with their own template.
            address.SetBinding(RepeatableStackLayout.ItemsSourceProperty, "ItemTrade");
            var addressRow = new StackLayout { Children = { receiver, phone, address } };
            // Taps anywhere on the receiver block run the bound address command.
            addressRow.GestureRecognizers.Add(CreateTap("ChangeAddresCommand"));
            content.Children.Add(addressRow);
            content.Children.Add(new BoxView { Style = (Style)LookupResource("BoxViewDivider") });

            // Each order line is drawn by CreateTradeProductView.
            var orders = new RepeatableStackLayout { ItemTemplate = new DataTemplate(CreateTradeProductView) };
            orders.SetBinding(RepeatableStackLayout.ItemsSourceProperty, "Trade.Orders");
            content.Children.Add(orders);

            content.Children.Add(CreateAmountLabel("Delivery", "DeliveryPrice"));

            var voucher = new Label();
            // The voucher caption is followed by the available count and a "▸" marker.
            voucher.FormattedText = new FormattedString { Spans = { new Span { Text = Localize("CenterPage_MenuText_VoucherChoose", "{0}: ") }, CreateSpan("VoucherAvailableCount", "{0} ▸ ") } };
            // Built separately because it needs the currency converter, then appended. For
            // example, an amount of 5 shows as "-" followed by the converted amount.
            var voucherValue = CreateSpan("VoucherAmount", "-{0}", (IValueConverter)LookupResource("CurrencyConverter"));
            voucher.FormattedText.Spans.Add(voucherValue);
            voucher.GestureRecognizers.Add(CreateTap("GotoVoucherChooseCommand"));
            content.Children.Add(voucher);

            var bankAccount = new Label();
            // Both spans bind through SelectedBankAccount, so they show nothing until an account
            // is chosen.
            bankAccount.FormattedText = new FormattedString { Spans = { new Span { Text = Localize("SelectBankAccount", "{0}: ") }, CreateSpan("SelectedBankAccount.Bank", "{0} "), CreateSpan("SelectedBankAccount.AccountId") } };
            bankAccount.GestureRecognizers.Add(CreateTap("SelectBankAccountCommand"));
            content.Children.Add(bankAccount);

            var memo = new Entry { Placeholder = Localize("Memo") };
            // TwoWay so that what the buyer types flows back into BuyerMemo.
            memo.SetBinding(Entry.TextProperty, "BuyerMemo", BindingMode.TwoWay);
            content.Children.Add(memo);
            content.Children.Add(new BoxView { Style = (Style)LookupResource("BoxViewDivider") });

            content.Children.Add(CreateAmountLabel("TotalProductOrderPrice", "TotalPayment"));
            content.Children.Add(CreateAmountLabel("ProductDiscount", "TotalDiscount", "-"));
            // The final total is restyled after creation to stand out from the other amounts.
            var total = CreateAmountLabel("amount", "TotalPrice");
            total.FontAttributes = FontAttributes.Bold;
            total.TextColor = (Color)LookupResource("TradeOrderPriceColor");
            content.Children.Add(total);

            var pay = new Button { Text = Localize("ConfirmPay"), Style = (Style)LookupResource("BtnPrimary") };
            // Pay is wired to a page handler, not to a bound command.
            pay.Clicked += OnProcessPayment;
            content.Children.Add(pay);

            // Wrapped so that long orders can scroll.
            return new ScrollView { Content = content };
        }

        /// <summary>
        /// An end-aligned row: a localized caption, then an optional sign, then the bound amount
        /// passed through the application-wide currency converter.
        /// </summary>
        private static Label CreateAmountLabel(string caption, string path, string sign = "")
        {
            var label = new Label { HorizontalTextAlignment = TextAlignment.End };
            label.FormattedText = new FormattedString
            {
                Spans = { new Span { Text = Localize(caption, "{0}: " + sign) }, CreateSpan(path, null, (IValueConverter)Application.Current.Resources["CurrencyConverter"]) }
            };
            return label;
        }

        /// <summary>
        /// A span whose text binds to path, with an optional format string and converter.
        /// </summary>
        private static Span CreateSpan(string path, string format = null, IValueConverter converter = null)
        {
            var span = new Span();
            // The format applies after the converter, so "-{0}" wraps the converted text.
            span.SetBinding(Span.TextProperty, new Binding(path, converter: converter, stringFormat: format));
            return span;
        }

        /// <summary>
        /// A tap whose command binds by name to the binding context, so it follows whichever view
        /// model is set.
        /// </summary>
        private static TapGestureRecognizer CreateTap(string commandPath)
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            return tap;
        }
    }
}
