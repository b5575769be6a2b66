using System;
using System.Globalization;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    /// <summary>
    /// The arrow of a section that opens and closes: up (the icon font's glyph) when it is shown, down when not.
    /// </summary>
    public class ShowStateToArrowIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool shown && shown ? "\uF077" : "\uF078";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
