using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A picker drawn as an <see cref="Input"/>: an icon before it, its <see cref="Placeholder"/> as its title, a border.
    /// Its items are the app's PickerItems, shown by their Value.
    /// </summary>
    public class InputPicker : Picker
    {
        public static readonly BindableProperty IconCodeProperty = BindableProperty.Create(nameof(IconCode), typeof(string), typeof(InputPicker), null);
        public static readonly BindableProperty SelectionColorProperty = BindableProperty.Create(nameof(SelectionColor), typeof(Color), typeof(InputPicker), Color.Default);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(InputPicker), Color.Default);

        public InputPicker()
        {
            ItemDisplayBinding = new Binding("Value");
        }

        public string IconCode
        {
            get => (string)GetValue(IconCodeProperty);
            set => SetValue(IconCodeProperty, value);
        }

        public string Placeholder
        {
            get => Title;
            set => Title = value;
        }

        public Color SelectionColor
        {
            get => (Color)GetValue(SelectionColorProperty);
            set => SetValue(SelectionColorProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }
    }
}
