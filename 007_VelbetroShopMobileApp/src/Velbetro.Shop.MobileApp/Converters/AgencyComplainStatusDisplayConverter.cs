/*
 * Turns a complaint status, given as an int or an enum, into its localized display text for
 * one-way binding. 0, 1 and 2 map to the all, waiting and processed texts, and any other number
 * maps to an empty string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Converters
{
    public class AgencyComplainStatusDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int iValue = 0;
            bool bValue = false;
            if (value is int)
            {
                iValue = int.Parse(value.ToString());
                bValue = true;
            }

            // 因为枚举的基类就是Enum
            Enum eValue = (Enum)(value is Enum ? value : null);
            if (eValue != null)
            {
                // For an int-backed enum, GetHashCode returns the underlying number, so a member
                // with value 2 reads as 2 here.
                iValue = eValue.GetHashCode();
                bValue = true;
            }

            // Values that are neither int nor enum, null included, show as empty text.
            if (!bValue) return string.Empty;

            switch (iValue)
            {
                case 0:
                    return MobileResources.ComplainStatusAll;
                case 2:
                    return MobileResources.ComplainStatusProcessd;
                case 1:
                    return MobileResources.ComplainStatusWaitProcess;
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
