/*
 * Checks a string against a pattern the caller supplies, either through a constructor or later
 * through Pattern. A null input returns false instead of reaching Regex.IsMatch.
 */
using System.Text.RegularExpressions;
using ValleLia.Mobile.Forms.Validations;

namespace Velbetro.Shop.MobileApp.Rules
{
    public class RegularMatchValidationRule : IValidationRule<string>
    {
        public RegularMatchValidationRule(string pattern)
        {
            Pattern = pattern;
        }

        public RegularMatchValidationRule(string pattern, string message) : this(pattern)
        {
            ValidationMessage = message;
        }

        public string Pattern { get; set; }
        public string ValidationMessage { get; set; }

        public bool Check(string value)
        {
            // Regex.IsMatch accepts a match anywhere in the value unless the pattern itself
            // anchors it with ^ and $.
            return value != null && Regex.IsMatch(value, Pattern);
        }
    }
}
