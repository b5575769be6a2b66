namespace Velbetro.Shop.MobileApp.Localizations
{
    /// <summary>
    /// Symbols shown beside amounts (<c>{x:Static i18n:Translator.CurrencySymbol}</c>).
    /// </summary>
    public static class Translator
    {
        public static string CurrencySymbol => MobileResources.CurrencySymbol;

        public static string PointsSymbol => MobileResources.PointsSymbol;
    }
}
