/*
 * Holds border settings for a date picker as bindable properties, so XAML, styles and bindings can
 * set them; nothing in this class draws them.
 */
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A date picker that, with <see cref="IsCurvedCornersEnabled"/>, is drawn with a border of <see cref="BorderColor"/>
    /// and <see cref="BorderWidth"/> and corners rounded by <see cref="CornerRadius"/>.
    /// </summary>
    public class BorderedDatePicker : DatePicker
    {
        public static readonly BindableProperty IsCurvedCornersEnabledProperty = BindableProperty.Create(nameof(IsCurvedCornersEnabled), typeof(bool), typeof(BorderedDatePicker), false);
        /// <summary>
        /// Color.Default leaves the colour to the platform's own choice.
        /// </summary>
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(BorderedDatePicker), Color.Default);
        /// <summary>
        /// An int, unlike BorderedEntry's double BorderWidth, so a style or binding must supply a
        /// whole number; the default is 1.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(int), typeof(BorderedDatePicker), 1);
        /// <summary>
        /// The default is written 0d so it is a double like the property; an int 0 would not match
        /// the return type and Create would throw.
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(BorderedDatePicker), 0d);

        public bool IsCurvedCornersEnabled
        {
            get => (bool)GetValue(IsCurvedCornersEnabledProperty);
            set => SetValue(IsCurvedCornersEnabledProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public int BorderWidth
        {
            get => (int)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }

        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
