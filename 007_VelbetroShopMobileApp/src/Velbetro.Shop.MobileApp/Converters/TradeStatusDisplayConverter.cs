/*
 * Turns a trade's numeric status into its localized label for display; it converts only one way.
 */
using System;
using System.Globalization;
using Velbetro.Shop.MobileApp.Localizations;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    /// <summary>
    /// A trade's status (Trade.TradeStatus) as text: 1 waiting for payment, 2 waiting for delivery, 3 delivered,
    /// 0 complete, -1 closed.
    /// </summary>
    public class TradeStatusDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // `as int?` gives null for null or for any value that is not a boxed int (a boxed long
            // 1, for instance), so such values fall to the default branch and show the unknown
            // label instead of throwing.
            switch (value as int?)
            {
                case 1:
                    return MobileResources.TradeWaitPay;
                case 2:
                    return MobileResources.TradeWaitDeliver;
                case 3:
                    return MobileResources.TradeWaitReceive;
                case 0:
                    return MobileResources.TradeStatusSuccess;
                case -1:
                    return MobileResources.TradeStatusClosed;
                default:
                    return MobileResources.Unknow;
            }
        }

        /// <summary>
        /// A binding that writes back through this converter would throw, so it must stay one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
