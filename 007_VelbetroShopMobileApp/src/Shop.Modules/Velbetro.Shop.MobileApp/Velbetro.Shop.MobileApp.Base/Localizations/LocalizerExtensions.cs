namespace Velbetro.Shop.MobileApp.Localizations
{
    /// <summary>
    /// <c>{i18n:Mobile Key}</c>: the string of Key, as <see cref="MobileLocalizerExtension"/>.
    /// </summary>
    public class MobileExtension : MobileLocalizerExtension
    {
    }

    /// <summary>
    /// <c>{i18n:Translate Key}</c>: the string of Key, as <see cref="MobileLocalizerExtension"/>.
    /// </summary>
    public class TranslateExtension : MobileLocalizerExtension
    {
    }

    /// <summary>
    /// <c>{i18n:Localizer Key}</c>: the string of Key, as <see cref="MobileLocalizerExtension"/>.
    /// </summary>
    public class LocalizerExtension : MobileLocalizerExtension
    {
    }
}
