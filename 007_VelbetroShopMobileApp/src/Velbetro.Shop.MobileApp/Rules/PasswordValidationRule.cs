/*
 * Accepts a password of six or more non-whitespace characters that contains a digit and a
 * character in the range A-z, and that is neither all digits nor all symbols.
 */
using System.Text.RegularExpressions;
using ValleLia.Mobile.Forms.Validations;

namespace Velbetro.Shop.MobileApp.Rules
{
    public class PasswordValidationRule : IValidationRule<string>
    {
        /// <summary>
        /// Example: "abc123" passes, "abcdef" fails because it has no digit, and "abc 12" fails
        /// because of the space.
        /// </summary>
        private const string Pattern = @"^(?=.*[A-z])(?!\d+$)(?![\W_]+$)(?=.*[0-9])\S{6,}$";

        public bool Check(string value)
        {
            return (string.IsNullOrWhiteSpace(value) == false) && Regex.IsMatch(value, Pattern);
        }

        public string ValidationMessage { get; set; }
    }
}
