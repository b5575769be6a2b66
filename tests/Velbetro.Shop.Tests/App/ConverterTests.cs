/*
 * Unit-tests value converters directly, with no app session: the app's own converters in the first
 * class and the ValleLia library converters in the second. Each class has a small Convert helper
 * that calls IValueConverter.Convert with the invariant culture. The results therefore depend only
 * on the value and the parameter, never on the machine's culture.
 */
using System.Globalization;
using ValleLia.Mobile.Forms.Converters;
using Velbetro.Shop.MobileApp.Converters;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.User.ExchangeData.Enums;
using Xamarin.Forms;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    public class AppConverterTests
    {
        /// <summary>
        /// Targets string, since these converters produce display text.
        /// </summary>
        private static object Convert(IValueConverter converter, object value, object parameter = null) =>
            converter.Convert(value, typeof(string), parameter, CultureInfo.InvariantCulture);

        [Fact]
        public void CurrencyConverter_WritesRupiah_ParameterOneSpacesTheSymbol()
        {
            var converter = new CurrencyConverter();

            // 14500 is written "Rp14.500", with a dot for thousands and no space after the symbol.
            // A parameter of 1 puts a space after "Rp". Null gives an empty string.
            Assert.Equal("Rp14.500", Convert(converter, 14500));
            Assert.Equal("Rp 14.500", Convert(converter, 14500, 1));
            Assert.Equal("", Convert(converter, null));
        }

        [Fact]
        public void StockDisplayConverter_ShowsTheQuantity_OrOutOfStock()
        {
            Assert.Equal("12", Convert(new StockDisplayConverter(), 12));
            // Zero stock shows the out-of-stock resource text instead of "0".
            Assert.Equal(MobileResources.Stockout, Convert(new StockDisplayConverter(), 0));
        }

        [Fact]
        public void AgencyComplainStatusDisplayConverter_NamesTheStatus_OfANumberOrAnEnum()
        {
            var converter = new AgencyComplainStatusDisplayConverter();

            // Both the number 1 and an enum value are turned into status names. The string "1" is
            // not read as a number and gives an empty string.
            Assert.Equal(MobileResources.ComplainStatusWaitProcess, Convert(converter, 1));
            Assert.Equal(MobileResources.ComplainStatusProcessd, Convert(converter, EComplainProgressStatus.Done));
            Assert.Equal("", Convert(converter, "1"));
        }
    }

    public class ValleLiaConverterTests
    {
        /// <summary>
        /// Targets object, because these converters return booleans and doubles, not text.
        /// </summary>
        private static object Convert(IValueConverter converter, object value, object parameter = null) =>
            converter.Convert(value, typeof(object), parameter, CultureInfo.InvariantCulture);

        [Fact]
        public void ComparisonConverters_CompareWithTheTextOfTheParameter()
        {
            // The parameter is always text: the enum is compared by its name and the numbers by
            // the parsed parameter. A value that is not a number, such as "x", gives false.
            Assert.Equal(true, Convert(new EqualConverter(), EComplainProgressStatus.Done, "Done"));
            Assert.Equal(true, Convert(new NotEqualConverter(), 2, "1"));
            Assert.Equal(true, Convert(new NumberGreaterThanConverter(), 3, "0"));
            Assert.Equal(false, Convert(new NumberLessThanConverter(), "x", "1"));
        }

        [Fact]
        public void StringFormatConverter_FormatsWithTheResourceOfTheKey_OrTheParameterItself()
        {
            var converter = new StringFormatConverter { ResourceManager = MobileResources.ResourceManager };

            // "TotalX" is a resource key, so its resource text is the format and turns 3 into "3
            // items". "{0} pcs" is no key and is used as the format itself.
            Assert.Equal("3 items", Convert(converter, 3, "TotalX"));
            Assert.Equal("3 pcs", Convert(converter, 3, "{0} pcs"));
        }

        [Fact]
        public void NamedFontSizeConverter_ScalesTheNamedSize()
        {
            // The parameter text "1.5" multiplies the platform's Small label size.
            Assert.Equal(Device.GetNamedSize(NamedSize.Small, typeof(Label)) * 1.5, Convert(new NamedFontSizeConverter(), "Small", "1.5"));
        }

        [Fact]
        public void StringLengthToBooleanConverter_IsTrueForText()
        {
            // A non-empty string gives true; the non-string value 0 gives false.
            Assert.Equal(true, Convert(new StringLengthToBooleanConverter(), "15.00"));
            Assert.Equal(false, Convert(new StringLengthToBooleanConverter(), 0));
        }
    }
}
