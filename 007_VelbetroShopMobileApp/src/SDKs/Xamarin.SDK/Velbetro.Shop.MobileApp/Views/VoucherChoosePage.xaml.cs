/*
 * Builds, in code, the list cell used to show each voucher on the voucher selection page, with no
 * XAML cell template involved. CreateVoucherTemplate wraps CreateVoucherCell, which builds two
 * alternative horizontal card layouts whose visibility hangs on the item's IsHasMeetAmount flag.
 * Both cards share a body built by CreateVoucherGrid, which adds the badge, value and type header,
 * caption lines from CreateCaptionLabel and a validity range. GetResource supplies every style and
 * converter, looking in the page's own resources before the application-wide ones.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VoucherChoosePage : ContentPage
    {
        /// <summary>
        /// Background of the card body in both layouts.
        /// </summary>
        private static readonly Color HighlightBackgroundColor = Color.FromHex("#FFF2E5");
        /// <summary>
        /// Background of the right-hand side panels holding either the amount label or the check
        /// button.
        /// </summary>
        private static readonly Color SideBackgroundColor = Color.FromHex("#F9F9F9");

        /// <summary>
        /// The factory overload of DataTemplate runs CreateVoucherCell for each cell it
        /// materializes, so every item gets its own view tree whose bindings resolve against that
        /// item.
        /// </summary>
        private DataTemplate CreateVoucherTemplate()
        {
            return new DataTemplate(CreateVoucherCell);
        }

        private ViewCell CreateVoucherCell()
        {
            var root = new StackLayout
            {
                Margin = new Thickness(10, 10, 0, 0),
                BackgroundColor = Color.Transparent
            };

            // Voucher whose minimum amount is already met: shows the missing amount on the right.
            var meetAmountLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = HighlightBackgroundColor
            };
            // The card is shown only while the item's IsHasMeetAmount is true; the selectable card
            // below binds the same flag through BooleanInverseConverter.
            meetAmountLayout.SetBinding(VisualElement.IsVisibleProperty, "IsHasMeetAmount");
            // Four rows (auto header, then three 15-unit rows) and three columns (30-unit badge
            // column, auto, star), matching the row and column positions CreateVoucherGrid
            // assigns.
            meetAmountLayout.Children.Add(CreateVoucherGrid(
                new Thickness(0, 0, 0, 5),
                new[] { GridLength.Auto, new GridLength(15), new GridLength(15), new GridLength(15) },
                new[] { new GridLength(30), GridLength.Auto, GridLength.Star }));

            var differPanel = new StackLayout
            {
                WidthRequest = 120,
                HeightRequest = 75,
                BackgroundColor = SideBackgroundColor
            };
            var differLabel = new Label();
            // Shows the item's DifferAmount as text via the VoucherShortToStringConverter
            // resource; a missing resource key surfaces here during cell creation.
            differLabel.SetBinding(Label.TextProperty, new Binding("DifferAmount", converter: GetResource<IValueConverter>("VoucherShortToStringConverter")));
            differLabel.SetBinding(VisualElement.IsVisibleProperty, "IsHasMeetAmount");
            differLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            differLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            differLabel.TextColor = Color.FromHex("#A9A9A9");
            differPanel.Children.Add(differLabel);
            meetAmountLayout.Children.Add(differPanel);
            root.Children.Add(meetAmountLayout);

            // Selectable voucher: shows a check button on the right.
            var selectableLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                BackgroundColor = HighlightBackgroundColor
            };
            // Visibility is the IsHasMeetAmount flag passed through BooleanInverseConverter, the
            // counterpart of the meet-amount card's direct binding.
            selectableLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHasMeetAmount", converter: GetResource<IValueConverter>("BooleanInverseConverter")));
            // Unlike the meet-amount card, the first two rows size to content and both content
            // columns share the remaining width equally.
            selectableLayout.Children.Add(CreateVoucherGrid(
                new Thickness(0),
                new[] { GridLength.Auto, GridLength.Auto, new GridLength(15), new GridLength(15) },
                new[] { new GridLength(30), GridLength.Star, GridLength.Star }));

            var checkPanel = new StackLayout
            {
                WidthRequest = 90,
                HeightRequest = 75,
                BackgroundColor = SideBackgroundColor
            };
            // The glyph is the button's unchecked face; the trigger below swaps in a second glyph.
            var checkButton = new Button { Text = "\uF112" };
            checkButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHasMeetAmount", converter: GetResource<IValueConverter>("BooleanInverseConverter")));
            // The command is resolved from voucherChoosePage's BindingContext, not from the cell's
            // item, so all cells share one CheckedCommand and tell themselves apart by the Id
            // passed as parameter on the next line.
            checkButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.CheckedCommand", source: voucherChoosePage));
            checkButton.SetBinding(Button.CommandParameterProperty, "Id");
            checkButton.Style = GetResource<Style>("IconButtonStyle");

            // While the item's IsChecked matches "True" the setter replaces the button text; when
            // it stops matching, the trigger drops the setter and the text reverts to the
            // unchecked glyph.
            var checkedTrigger = new DataTrigger(typeof(Button))
            {
                Binding = new Binding("IsChecked", BindingMode.TwoWay),
                Value = "True"
            };
            checkedTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = "\uF058" });
            checkButton.Triggers.Add(checkedTrigger);

            checkPanel.Children.Add(checkButton);
            selectableLayout.Children.Add(checkPanel);
            root.Children.Add(selectableLayout);

            return new ViewCell { View = root };
        }

        /// <summary>
        /// Both callers pass four row heights and three column widths; the children below are
        /// placed at fixed row and column positions, so the arrays must keep at least that shape.
        /// </summary>
        private Grid CreateVoucherGrid(Thickness margin, GridLength[] rowHeights, GridLength[] columnWidths)
        {
            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = margin,
                Padding = new Thickness(0),
                RowSpacing = 2,
                ColumnSpacing = 2
            };
            foreach (var height in rowHeights)
                grid.RowDefinitions.Add(new RowDefinition { Height = height });
            foreach (var width in columnWidths)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = width });

            var badgeHolder = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The badge holder sits in column 0 and spans all four rows, keeping the circle
            // vertically centred on the whole card.
            Grid.SetColumn(badgeHolder, 0);
            Grid.SetRowSpan(badgeHolder, 4);
            // Equal width, height and corner radius of 30 give a round frame; the -25 left margin
            // pulls it mostly past the card's left edge.
            badgeHolder.Children.Add(new Frame
            {
                WidthRequest = 30,
                HeightRequest = 30,
                CornerRadius = 30,
                Padding = new Thickness(0),
                HasShadow = true,
                Margin = new Thickness(-25, 0, 0, 0),
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Center
            });
            grid.Children.Add(badgeHolder);

            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Margin = new Thickness(0, 0, 10, 0),
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            // Header takes row 0 across both content columns, with the bound value at the start
            // and the type name pushed to the end.
            Grid.SetRow(headerLayout, 0);
            Grid.SetColumn(headerLayout, 1);
            Grid.SetColumnSpan(headerLayout, 2);

            var valueLabel = new Label
            {
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                Style = GetResource<Style>("LabelTextColor"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(0, 0, 0, -2)
            };
            // Value is formatted by the CurrencyConverter resource with the string "1" as its
            // converter parameter.
            valueLabel.SetBinding(Label.TextProperty, new Binding("Value", converter: GetResource<IValueConverter>("CurrencyConverter"), converterParameter: "1"));
            headerLayout.Children.Add(valueLabel);

            var typeLabel = new Label();
            typeLabel.SetBinding(Label.TextProperty, "VoucherTypeName");
            typeLabel.FontSize = 16;
            typeLabel.FontAttributes = FontAttributes.Bold;
            typeLabel.Style = GetResource<Style>("LabelTextColor");
            typeLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
            typeLabel.VerticalOptions = LayoutOptions.Center;
            typeLabel.Margin = new Thickness(0, 0, 10, -2);
            headerLayout.Children.Add(typeLabel);
            grid.Children.Add(headerLayout);

            var detailLayout = new StackLayout
            {
                Margin = new Thickness(0, 5, 10, 0),
                Spacing = 2
            };
            Grid.SetRow(detailLayout, 1);
            Grid.SetColumn(detailLayout, 1);
            Grid.SetColumnSpan(detailLayout, 2);
            // These two captions are fixed strings, while the validity caption below is passed
            // through Localize.
            detailLayout.Children.Add(CreateCaptionLabel("Apply for", "ApplyFor"));
            detailLayout.Children.Add(CreateCaptionLabel("Condition", "Condition"));
            grid.Children.Add(detailLayout);

            var validityLabel = new Label
            {
                Style = GetResource<Style>("LabelTextColor"),
                Margin = new Thickness(0, 0, 15, 0)
            };
            // Validity sits in row 2, column 1 only, so in the selectable layout it shares the
            // width evenly with the empty third column.
            Grid.SetRow(validityLabel, 2);
            Grid.SetColumn(validityLabel, 1);

            var dateConverter = GetResource<IValueConverter>("DateTimeConverter");
            // Produces text of the form "<VoucherValidity caption>: <UsageStart> to <UsageEnd>",
            // with both dates formatted by the same converter and the localized DateFormat
            // pattern.
            var validityText = new FormattedString();
            validityText.Spans.Add(new Span { Text = Localize("VoucherValidity") });
            validityText.Spans.Add(new Span { Text = ": " });
            var startSpan = new Span();
            startSpan.SetBinding(Span.TextProperty, new Binding("UsageStart", converter: dateConverter, converterParameter: Localize("DateFormat")));
            validityText.Spans.Add(startSpan);
            validityText.Spans.Add(new Span { Text = " to " });
            var endSpan = new Span();
            endSpan.SetBinding(Span.TextProperty, new Binding("UsageEnd", converter: dateConverter, converterParameter: Localize("DateFormat")));
            validityText.Spans.Add(endSpan);
            validityLabel.FormattedText = validityText;
            grid.Children.Add(validityLabel);

            return grid;
        }

        /// <summary>
        /// Makes a label reading "&lt;caption&gt;: &lt;bound value&gt;"; only the value span is
        /// bound, to valuePath on the cell's item.
        /// </summary>
        private Label CreateCaptionLabel(string caption, string valuePath)
        {
            var label = new Label
            {
                Style = GetResource<Style>("LabelTextColor"),
                LineBreakMode = LineBreakMode.CharacterWrap
            };
            var text = new FormattedString();
            text.Spans.Add(new Span { Text = caption });
            text.Spans.Add(new Span { Text = ": " });
            var valueSpan = new Span();
            valueSpan.SetBinding(Span.TextProperty, valuePath);
            text.Spans.Add(valueSpan);
            label.FormattedText = text;
            return label;
        }

        /// <summary>
        /// Shared lookup for every style and converter used by the cell builders.
        /// </summary>
        private T GetResource<T>(string key)
        {
            // Page-level entries win over application-level ones with the same key; the cast
            // throws if the stored object is not a T.
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return (T)value;
            // Fallback to the application's resource dictionary when the page has no entry for the
            // key.
            return (T)Application.Current.Resources[key];
        }
    }
}
