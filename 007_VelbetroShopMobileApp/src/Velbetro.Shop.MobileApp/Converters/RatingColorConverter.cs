using System;
using System.Globalization;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    /// <summary>
    /// The colour of a rating's star: lit (orange) when the rating (the value) reaches the star's score (the
    /// parameter), else grey.
    /// </summary>
    public class RatingColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var rating = System.Convert.ToInt32(value ?? 0, CultureInfo.InvariantCulture);
            var score = System.Convert.ToInt32(parameter ?? 0, CultureInfo.InvariantCulture);
            return rating >= score ? Color.Orange : Color.LightGray;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
