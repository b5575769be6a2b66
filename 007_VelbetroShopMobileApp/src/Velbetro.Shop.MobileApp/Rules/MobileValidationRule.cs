/*
 * Validates a mobile number: Check builds a new RegularRule through the one-argument factory,
 * which matches against GlobalSettings.MobileNumberRegx, and null input fails.
 */
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.MobileApp.Seedwork;

namespace Velbetro.Shop.MobileApp.Rules
{
    public class MobileValidationRule : IValidationRule<string>
    {
        private const string Pattern = GlobalSettings.MobileNumberRegx;

        public string ValidationMessage { get; set; }

        public bool Check(string value)
        {
            return RegularRule.CreateMobilePhoneRegular(Pattern).Check(value);
        }
    }
}
