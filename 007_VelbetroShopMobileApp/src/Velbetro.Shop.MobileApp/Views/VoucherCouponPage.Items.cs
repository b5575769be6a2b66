/*
 * Builds the list cell shown for each of the customer's vouchers and the commands of the status
 * tabs. Each cell's context is one voucher item, so its button and tap bind to the page's own
 * BindingContext, a VoucherCouponViewModel. Data triggers on the item's AwardStatus decide which
 * of Use now, Used or Expired shows. A tab command sets the view model's tab flags, empties the
 * list, sets Page back to 0 and then loads that status.
 */
using System.Windows.Input;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class VoucherCouponPage
    {
        /// <summary>
        /// Gets the template of a voucher of the customer's (VoucherViewInfo): its value and type, what it applies
        /// to, its condition and validity, then Use now while unused, else Used or Expired. A tap shows its details.
        /// </summary>
        private DataTemplate CreateVoucherItemTemplate() => new DataTemplate(() =>
        {
            var value = new Label { FontSize = 18, FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.StartAndExpand };
            value.SetBinding(Label.TextProperty, new Binding("Value", converter: new Converters.CurrencyConverter(), converterParameter: "1"));
            var typeName = new Label { FontAttributes = FontAttributes.Bold };
            typeName.SetBinding(Label.TextProperty, "VoucherTypeName");
            var applyFor = new Label();
            applyFor.SetBinding(Label.TextProperty, new Binding("ApplyFor", stringFormat: "Apply for: {0}"));
            var condition = new Label();
            condition.SetBinding(Label.TextProperty, new Binding("Condition", stringFormat: "Condition: {0}"));
            var validity = new Label();
            // The localized date format is placed inside the composite format as {0:format}, so
            // UsageStart is formatted with it; UsageEnd below is built the same way.
            validity.SetBinding(Label.TextProperty, new Binding("UsageStart", stringFormat: Localize("VoucherValidity") + ": {0:" + Localize("DateFormat") + "}"));
            var validityEnd = new Label();
            validityEnd.SetBinding(Label.TextProperty, new Binding("UsageEnd", stringFormat: "to {0:" + Localize("DateFormat") + "}"));

            var use = new Button { Text = Localize("VoucherNowUse"), HorizontalOptions = LayoutOptions.End };
            // With source set to the page, the path reaches the view model's command rather than
            // the voucher item, which is each cell's own context.
            use.SetBinding(Button.CommandProperty, new Binding("BindingContext.ImmediateUseCommand", source: this));
            // The button is visible by default. These two triggers hide it when AwardStatus is
            // Used or Expired, so any other status keeps it shown.
            use.Triggers.Add(StatusTrigger(typeof(Button), EVoucherAwardStatus.Used, VisualElement.IsVisibleProperty, false));
            use.Triggers.Add(StatusTrigger(typeof(Button), EVoucherAwardStatus.Expired, VisualElement.IsVisibleProperty, false));
            // Both labels start hidden, and each label's trigger shows it only for its own status.
            var used = new Label { Text = Localize("VoucherUsed"), Style = (Style)Resources["LabelUsedTextColor"], IsVisible = false, HorizontalOptions = LayoutOptions.End };
            used.Triggers.Add(StatusTrigger(typeof(Label), EVoucherAwardStatus.Used, VisualElement.IsVisibleProperty, true));
            var expired = new Label { Text = Localize("VoucherInvalide"), Style = (Style)Resources["LabelInvalidTextColor"], IsVisible = false, HorizontalOptions = LayoutOptions.End };
            expired.Triggers.Add(StatusTrigger(typeof(Label), EVoucherAwardStatus.Expired, VisualElement.IsVisibleProperty, true));

            var voucher = new StackLayout
            {
                Margin = new Thickness(10, 10, 10, 0),
                Padding = new Thickness(10),
                BackgroundColor = Color.FromHex("#FFF2E5"),
                Children =
                {
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { value, typeName } },
                    applyFor,
                    condition,
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { validity, validityEnd } },
                    use,
                    used,
                    expired
                }
            };
            // A tap anywhere on the card runs the page view model's ViewDetailCommand, with the
            // item's VoucherId as the parameter.
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ViewDetailCommand", source: this));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, "VoucherId");
            voucher.GestureRecognizers.Add(tap);
            return new ViewCell { View = voucher };
        });

        /// <summary>
        /// While the bound AwardStatus equals status, the trigger sets property to value. When they
        /// differ, the element falls back to its own value, such as IsVisible = false on the
        /// labels.
        /// </summary>
        private static DataTrigger StatusTrigger(System.Type targetType, EVoucherAwardStatus status, BindableProperty property, object value)
        {
            return new DataTrigger(targetType)
            {
                Binding = new Binding("AwardStatus"),
                Value = status,
                Setters = { new Setter { Property = property, Value = value } }
            };
        }

        /// <summary>
        /// Gets the command of a status tab: it shows that tab (its underline) and lists the vouchers in the status
        /// from the first page.
        /// </summary>
        private ICommand CreateTabCommand(EVoucherAwardStatus status) => new Command(async () =>
        {
            var viewModel = (VoucherCouponViewModel)BindingContext;
            // Exactly one flag becomes true for Unused, Used or Expired. Any other status leaves
            // all three false.
            viewModel.IsUnusedStatus = status == EVoucherAwardStatus.Unused;
            viewModel.IsUsedStatus = status == EVoucherAwardStatus.Used;
            viewModel.IsInvalide = status == EVoucherAwardStatus.Expired;
            // The old tab's items are cleared and Page is reset before Init, so the new status is
            // listed from its first page rather than added after the old list.
            viewModel.VoucherAwardList.Clear();
            viewModel.Page = 0;
            await viewModel.Init(status);
        });
    }
}
