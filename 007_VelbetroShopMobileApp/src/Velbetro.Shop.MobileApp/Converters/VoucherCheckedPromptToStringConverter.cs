using System;
using System.Globalization;
using Velbetro.Shop.MobileApp.Localizations;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    /// <summary>
    /// Whether a voucher is chosen for the order (VoucherChooseViewModel.IsChecked) as the prompt before its value.
    /// </summary>
    public class VoucherCheckedPromptToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isChecked && isChecked ? MobileResources.VoucherChosen : MobileResources.VoucherNotChosen;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
