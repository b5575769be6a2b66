/*
 * Adds to CartPage a factory for a data template that shows each item as a small grey label.
 */
using ValleLia.Xamarin.Controls;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class CartPage : TabPage
    {
        private static DataTemplate CreateTextItemTemplate()
        {
            // The lambda runs each time the template is applied, so every item gets its own Label.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    TextColor = Color.FromHex("#777777")
                };
                // The path "." binds to the item itself rather than a property, so the label shows
                // the item's own text.
                label.SetBinding(Label.TextProperty, ".");
                return label;
            });
        }
    }
}
