/*
 * Backs the password step of registration. It holds the password and its confirmation, each with
 * its own rules, plus the user name, mobile and terms flag set from outside. Both fields are added
 * to the validity list. NextCommand opens RegisterPage with the typed password and no existing
 * customer, but only when validity holds and nothing is busy. TogglePasswordShowCommand flips
 * IsHidePassword, which starts out true.
 */
using System.Collections.Generic;
using System.Windows.Input;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Forms.ViewModels;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Rules;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.WX.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class RegisterSetPasswordViewModel : AppViewModelBase
    {
        #region 字段
        private ValidatableObject<string> _password;
        private ValidatableObject<string> _confirmPassword;
        private bool _isHidePassword;
        #endregion

        #region 构造函数

        public RegisterSetPasswordViewModel() : base()
        {
            // Writes the field directly, so no change notification is raised during construction.
            _isHidePassword = true;

            // The not-empty rule and the password-format rule each report their own message.
            Password = new ValidatableObject<string>
            {
                Validations =
                {
                    new IsNotNullOrEmptyRule<string> { ValidationMessage = MobileResources.EmptyInvalidTip },
                    new PasswordValidationRule { ValidationMessage = MobileResources.RegisterPage_ErrorMessage_PasswordRule }
                }
            };

            // ConfirmPassword must be built after Password, because the relation rule captures
            // _password at this point and would capture null if built earlier. If Password is
            // replaced later, the rule keeps comparing against the earlier object.
            ConfirmPassword = new ValidatableObject<string>
            {
                Validations =
                {
                    new IsNotNullOrEmptyRule<string>
                    {
                        ValidationMessage =MobileResources.ConfirmPasswordNotValid
                    },
                    new RelationRule<string>(( confirmPsw,pswValidObj)=>confirmPsw==pswValidObj.Value,_password)
                    {
                        ValidationMessage =  MobileResources.ConfirmPasswordNotEqual
                    }
                }
            };
        }
        #endregion
        #region 属性

        public ValidatableObject<string> Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        public ValidatableObject<string> ConfirmPassword
        {
            get => _confirmPassword;
            set => SetProperty(ref _confirmPassword, value);
        }

        public bool IsHidePassword
        {
            get => _isHidePassword;
            set => SetProperty(ref _isHidePassword, value);
        }

        /// <summary>
        /// Plain auto-properties without change notification, assigned by whoever creates this
        /// model and passed straight on to RegisterPage.
        /// </summary>
        public string UserName { get; set; }

        public string Mobile { get; set; }

        public bool AgreeTermsAndConditions { get; set; }

        #endregion

        #region 命令

        public ICommand ValidatePasswordCommand
        {
            get
            {
                // Each read of the property builds a new Command that validates only the password
                // field.
                return new Command(async () =>
                {
                    Password.Validate();
                });
            }
        }

        public ICommand ValidateConfirmPasswordCommand
        {
            get
            {
                return new Command(async () =>
                {
                    ConfirmPassword.Validate();
                });
            }
        }

        public ICommand NextCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Returns early on invalid input or while IsBusy is set.
                    if (!IsValid || IsBusy)
                    {
                        return;
                    }

                    // Passes the typed password and a null customer. The multi-source path of the
                    // previous step passes an empty password and an existing customer instead.
                    await NavigationHandler.PushAsync(new RegisterPage(new AppUserInfo { Username = UserName, Mobile = Mobile }, false, Password.Value, LoginViewModel.ScanCodeToRegisterModel, AgreeTermsAndConditions, null), true);
                });
            }
        }


        public ICommand TogglePasswordShowCommand
        {
            get
            {
                return new Command(async () =>
                {
                    IsHidePassword = !IsHidePassword;
                });
            }
        }
        #endregion
        #region 重写

        /// <summary>
        /// Adds both fields, password first, so validity covers the format rule and the match rule
        /// together.
        /// </summary>
        protected override void AddValidity(System.Collections.Generic.IList<IValidity> validities)
        {
            validities.Add(Password);
            validities.Add(ConfirmPassword);
        }
        #endregion
    }
}
