/*
 * Holds the culture settings. A static constructor fills four lookup tables, each keyed only by
 * "id-ID", and every getter uses that code unless given another. GetClientApiProfile,
 * GetCurrencyFormat and GetCurrencyDecimalDigitsFormat read through the dictionary indexer, so any
 * other culture code throws KeyNotFoundException. GetSmsSettings instead returns true for a code
 * it does not have.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Velbetro.Shop.MobileApp.Seedwork
{
    public static class GlobalizationSettings
    {
        public const string CultureCode = "id-ID";
        public const string WechatUrl = "http://path.to.wechat/";
        
        public static string ProjectNameSpace = "Velbetro.Shop.MobileApp";

        static GlobalizationSettings()
        {
            ClientApiSettings = new Dictionary<string, ClientApiProfile>
            {
                { CultureCode, new ClientApiProfile("https://api.storefront.example/", ".YH.Mobile.Identity") }
            };
            // "C0" is the standard currency format with zero decimal places, which matches the 0
            // decimal digits set for the same culture below.
            CurrencyFormatSettings = new Dictionary<string, string>
            {
                { CultureCode, "C0" }

            };
            CurrencyDecimalDigitsSettings= new Dictionary<string, int>
            {
                {CultureCode,0 }
            };
            SmsSettings = new Dictionary<string, bool>
            {
                {CultureCode, false }
            };
        }

        /// <summary>
        /// CultureInfo.GetCultureInfo returns a cached, read-only instance, so every caller shares
        /// the same culture object.
        /// </summary>
        public static CultureInfo GetCulture() => CultureInfo.GetCultureInfo(CultureCode);

        public static IDictionary<string, ClientApiProfile> ClientApiSettings { get; }
        public static IDictionary<string, string> CurrencyFormatSettings { get; }
        public static IDictionary<string,int>CurrencyDecimalDigitsSettings { get; }
        public static IDictionary<string, bool> SmsSettings { get; }

        public static ClientApiProfile GetClientApiProfile(string cultureCode = CultureCode) => ClientApiSettings[cultureCode];
        public static string GetCurrencyFormat(string cultureCode = CultureCode) => CurrencyFormatSettings[cultureCode];
        public static int GetCurrencyDecimalDigitsFormat(string cultureCode = CultureCode) => CurrencyDecimalDigitsSettings[cultureCode];

        public static bool GetSmsSettings(string cultureCode=CultureCode)
        {
            // Unknown culture codes return true instead of throwing, unlike the indexer-based
            // getters above.
            if (!SmsSettings.ContainsKey(cultureCode))
                return true;
            return SmsSettings[cultureCode];
        }
    }
}
