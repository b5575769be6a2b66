/*
 * Holds a border colour and width for an entry as bindable properties for XAML and bindings;
 * nothing in this class draws them.
 */
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// An entry drawn with a border of <see cref="BorderColor"/> and <see cref="BorderWidth"/>.
    /// </summary>
    public class BorderedEntry : Entry
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(BorderedEntry), Color.Default);
        /// <summary>
        /// A double defaulting to 1d; the d suffix keeps the default the same type as the property,
        /// unlike the int width of BorderedDatePicker.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(BorderedEntry), 1d);

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public double BorderWidth
        {
            get => (double)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }
    }
}
