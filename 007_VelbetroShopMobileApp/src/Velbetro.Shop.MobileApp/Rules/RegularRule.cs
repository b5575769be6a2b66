/*
 * Pairs a base class holding a settable Pattern with a generic rule whose Check matches
 * value.ToString() against that pattern. The static factories build mobile-number rules, and the
 * one-argument factory defaults the pattern to GlobalSettings.MobileNumberRegx.
 */
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.MobileApp.Seedwork;
using System.Text.RegularExpressions;

namespace Velbetro.Shop.MobileApp.Rules
{
    public abstract class RegularRule
    {
        public string Pattern { get; set; }

        public static RegularRule<string> CreateMobilePhoneRegular(string errorMsg)
        {
            return CreateMobilePhoneRegular(GlobalSettings.MobileNumberRegx, errorMsg);
        }

        public static RegularRule<string> CreateMobilePhoneRegular(string pattern, string message)
        {
            return new RegularRule<string> { ValidationMessage = message, Pattern = pattern };
        }
    }

    public class RegularRule<T> : RegularRule, IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            // A null or empty Pattern fails, and so does a null value; any other T is tested by
            // its ToString text.
            return !string.IsNullOrEmpty(Pattern) && value != null && Regex.IsMatch(value.ToString(), Pattern);
        }
    }
}
