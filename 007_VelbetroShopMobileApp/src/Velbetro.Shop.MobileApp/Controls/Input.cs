using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// An entry with an icon (a glyph of the icon font, <see cref="IconCode"/>) before it, e.g. a field of the register form.
    /// </summary>
    public class Input : Entry
    {
        public static readonly BindableProperty IconCodeProperty = BindableProperty.Create(nameof(IconCode), typeof(string), typeof(Input), null);
        public static readonly BindableProperty SelectionColorProperty = BindableProperty.Create(nameof(SelectionColor), typeof(Color), typeof(Input), Color.Default);

        public string IconCode
        {
            get => (string)GetValue(IconCodeProperty);
            set => SetValue(IconCodeProperty, value);
        }

        public Color SelectionColor
        {
            get => (Color)GetValue(SelectionColorProperty);
            set => SetValue(SelectionColorProperty, value);
        }
    }
}
