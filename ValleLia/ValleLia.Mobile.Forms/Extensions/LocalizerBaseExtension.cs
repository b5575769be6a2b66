using System;
using System.Globalization;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ValleLia.Mobile.Forms.Extensions
{
    /// <summary>
    /// The base of the app's XAML localizers (<c>{i18n:MobileLocalizer Key}</c>): the string of <see cref="Text"/>
    /// from the subclass's resources in the current UI culture (the key itself when missing), put into
    /// <see cref="Format"/> when one is given (e.g. <c>{0}:</c>).
    /// </summary>
    [ContentProperty("Text")]
    public abstract class LocalizerBaseExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public string Format { get; set; }

        protected abstract Lazy<ResourceManager> ResourceManager { get; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return null;
            }

            var text = ResourceManager.Value.GetString(Text, CultureInfo.CurrentUICulture) ?? Text;
            return Format == null ? text : string.Format(CultureInfo.CurrentUICulture, Format, text);
        }
    }
}
