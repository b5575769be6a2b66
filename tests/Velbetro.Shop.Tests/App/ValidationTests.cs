/*
 * Checks the form validation pieces used by the mobile app. A ValidatableObject runs the rules it
 * was given and collects the messages of those that fail, while each rule's Check decides one
 * input on its own. The rule tests fix which strings pass, so a change to a rule's pattern can be
 * checked against these cases.
 */
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.MobileApp.Rules;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    public class ValidationTests
    {
        [Fact]
        public void ValidatableObject_KeepsTheMessagesOfTheBrokenRules()
        {
            var password = new ValidatableObject<string>(
                new IsNotNullOrEmptyRule<string> { ValidationMessage = "required" },
                new PasswordValidationRule { ValidationMessage = "weak" });

            // Value is still null, so both rules fail, and Errors lists their messages in the
            // order the rules were given to the constructor.
            Assert.False(password.Validate());
            Assert.Equal(new[] { "required", "weak" }, password.Errors);
            // "rahasia1" has eight characters with letters and a digit, so both rules pass, and
            // the earlier errors are cleared rather than kept.
            password.Value = "rahasia1";
            Assert.True(password.Validate());
            Assert.Empty(password.Errors);
        }

        [Fact]
        public void PasswordValidationRule_NeedsSixOrMoreWithALetterAndADigit()
        {
            var rule = new PasswordValidationRule();

            Assert.True(rule.Check("rahasia1"));
            // Six digits with no letter, seven letters with no digit, and three characters all
            // fail; only length, a letter and a digit together pass.
            Assert.False(rule.Check("123456"));
            Assert.False(rule.Check("rahasia"));
            Assert.False(rule.Check("ra1"));
        }

        [Fact]
        public void RelationRule_ComparesWithTheOtherObjects()
        {
            var password = new ValidatableObject<string> { Value = "rahasia1" };
            var rule = new RelationRule<string>((value, other) => value == other.Value, password);

            Assert.True(rule.Check("rahasia1"));
            Assert.False(rule.Check("rahasia2"));
        }

        [Fact]
        public void MobileValidationRule_TakesIndonesianMobileNumbers()
        {
            var rule = new MobileValidationRule();

            Assert.True(rule.Check("081298765432"));
            Assert.True(rule.Check("+6281298765432"));
            Assert.False(rule.Check("0215551234"));
        }

        [Fact]
        public void UserNameValidationRule_TakesLettersDigitsAndUnderscores()
        {
            var rule = new UserNameValidationRule();

            Assert.True(rule.Check("toko_01"));
            Assert.False(rule.Check("toko 01"));
            Assert.False(rule.Check(""));
        }
    }
}
