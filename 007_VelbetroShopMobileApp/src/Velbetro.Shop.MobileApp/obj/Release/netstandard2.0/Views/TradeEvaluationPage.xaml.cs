/*
 * Builds two DataTemplates in code for the page's lists: one for attached photos and one for
 * checkable options. In the photo template, each item is itself the image source. Both taps pass
 * that item as the command parameter to commands on the BindingContext of TradeEvaluationEditPage
 * rather than on the item, so the list owner handles preview and removal. The option template
 * binds to each item's Selected and Name members.
 */
using FFImageLoading.Forms;
using ValleLia.Xamarin.Controls;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class TradeEvaluationPage : ContentPage
    {
        /// <summary>
        /// Template for an attached review photo: tap to preview, tap the icon to remove it.
        /// </summary>
        private DataTemplate CreateImageItemTemplate()
        {
            return new DataTemplate(() =>
            {
                // Fixed 80 by 80 tile with zero padding so the photo fills it; the grid inside
                // lets the image and the remove icon share one cell.
                var frame = new Frame
                {
                    Padding = new Thickness(0),
                    BackgroundColor = Color.FromHex("#DDDDDD"),
                    BorderColor = Color.FromHex("#EEEEEE"),
                    HeightRequest = 80,
                    WidthRequest = 80
                };

                var grid = new Grid();

                var image = new CachedImage { Aspect = Aspect.AspectFit };
                // Binding "." uses the whole item as the source, so the list holds image sources
                // directly rather than wrapper objects.
                image.SetBinding(CachedImage.SourceProperty, new Binding("."));

                var previewTap = new TapGestureRecognizer();
                // The template's binding context is the photo item, so the command path is
                // resolved through TradeEvaluationEditPage's BindingContext; without that explicit
                // source the lookup would find no command on the item.
                previewTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.PreviewCommand", source: TradeEvaluationEditPage));
                previewTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                image.GestureRecognizers.Add(previewTap);
                grid.Children.Add(image);

                // Added after the image so it draws on top, pinned to the top-right corner of the
                // tile.
                var removeIcon = new IconLabel
                {
                    Margin = new Thickness(5),
                    HorizontalOptions = LayoutOptions.End,
                    Text = "\uF056",
                    TextColor = Color.Red,
                    VerticalOptions = LayoutOptions.Start
                };

                var removeTap = new TapGestureRecognizer();
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.RemoveImageCommand", source: TradeEvaluationEditPage));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeIcon.GestureRecognizers.Add(removeTap);
                grid.Children.Add(removeIcon);

                frame.Content = grid;
                return frame;
            });
        }

        /// <summary>
        /// Template for a selectable option: a checkbox bound to Selected and the option's name.
        /// </summary>
        private DataTemplate CreateOptionItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal
                };

                var checkBox = new global::Velbetro.Shop.MobileApp.Controls.CheckBox();
                // TwoWay writes checkbox changes back to each item's Selected, so the current
                // selection can be read from the items themselves.
                checkBox.SetBinding(global::Velbetro.Shop.MobileApp.Controls.CheckBox.CheckedProperty,
                    new Binding("Selected", BindingMode.TwoWay));
                checkBox.HorizontalOptions = LayoutOptions.Start;
                layout.Children.Add(checkBox);

                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                layout.Children.Add(nameLabel);

                return layout;
            });
        }
    }
}
