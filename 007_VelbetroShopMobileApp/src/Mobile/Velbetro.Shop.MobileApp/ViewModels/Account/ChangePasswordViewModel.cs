/*
 * Drives a change-password screen with three validated password fields and a toggle that shows or
 * hides their text. InitAsync loads the signed-in customer's user name, and ChangePasswordCommand
 * later sends it with the old and new passwords. Each field is checked by its own command, and all
 * three are handed to the base class through AddValidity. After the server accepts the change, the
 * screen shows an alert and navigates back.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Rules;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class ChangePasswordViewModel : AppViewModelBase
    {
        private ValidatableObject<string> _oldPassword;
        private ValidatableObject<string> _password;
        private ValidatableObject<string> _confirmPassword;
        private bool _isHidePassword;

        private string _userName;

        private readonly IMobileClient _mobileClient;

        public ChangePasswordViewModel()
        {
            // Password text starts masked; TogglePasswordShowCommand flips this flag on each tap.
            _isHidePassword = true;
            _mobileClient = GetClient<AppClient>();

            OldPassword = new ValidatableObject<string>(new IValidationRule<string>[] {
                new IsNotNullOrEmptyRule<string> {ValidationMessage = MobileResources.EmptyInvalidTip}
            });

            // The new password must be non-empty and must also pass PasswordValidationRule, each
            // failure showing its own message.
            Password = new ValidatableObject<string>(new IValidationRule<string>[] {
                new IsNotNullOrEmptyRule<string> {ValidationMessage = MobileResources.EmptyInvalidTip },
                new PasswordValidationRule{ValidationMessage = MobileResources.RegisterPage_ErrorMessage_PasswordRule}
            });

            // The relation rule compares the confirmation text with Password's current Value, so
            // "abc1" against "abc2" fails with the not-equal message even when both fields are
            // filled.
            ConfirmPassword = new ValidatableObject<string>(new IValidationRule<string>[] {
                new IsNotNullOrEmptyRule<string> {ValidationMessage = MobileResources.ConfirmPasswordNotValid},
                new RelationRule<string>((confirmPsw,pswValidObj)=> confirmPsw == pswValidObj.Value,new []{Password}){ValidationMessage = MobileResources.ConfirmPasswordNotEqual }
            });
        }

        public ValidatableObject<string> OldPassword
        {
            get { return _oldPassword; }
            set { SetProperty(ref _oldPassword, value); }
        }

        public ValidatableObject<string> Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value); }
        }

        public ValidatableObject<string> ConfirmPassword
        {
            get { return _confirmPassword; }
            set { SetProperty(ref _confirmPassword, value); }
        }

        public bool IsHidePassword
        {
            get { return _isHidePassword; }
            set { SetProperty(ref _isHidePassword, value); }
        }

        public string UserName
        {
            get { return _userName; }
            set { SetProperty(ref _userName, value); }
        }

        /// <summary>
        /// 验证原密码命令
        /// </summary>
        public ICommand ValidateOldPasswordCommand => new Command(async () =>
        {
            // These command properties are expression-bodied, so every read builds a new Command;
            // running one validates only its own field.
            OldPassword.Validate();
        });

        /// <summary>
        /// 验证新密码命令
        /// </summary>
        public ICommand ValidatePasswordCommand => new Command(async () =>
        {
            Password.Validate();
        });

        /// <summary>
        /// 验证重复密码命令
        /// </summary>
        public ICommand ValidateConfirmPasswordCommand => new Command(async () =>
        {
            ConfirmPassword.Validate();
        });

        /// <summary>
        /// 修改密码命令
        /// </summary>
        public ICommand ChangePasswordCommand => new Command(async () =>
        {
            // Returns without sending anything when validation fails or while IsBusy is set, so a
            // repeated tap during a request does not send a second one.
            if (!IsValid||IsBusy)
            {
                return;
            }

            // UserName is only filled by InitAsync, so if that has not succeeded the request
            // carries a null user name; the confirmation value is never sent and is only checked
            // locally.
            ChangePasswordRequest changePasswordRequest = new ChangePasswordRequest(UserName, OldPassword.Value, Password.Value);

            // The callback runs the success path, awaiting the alert before popping so the message
            // appears before the page closes.
            await _mobileClient.TryRequestAsync(this, changePasswordRequest, async success => {
                await DialogService.AlertAsync(MobileResources.ChangePasswordSuccess);
                await NavigationHandler.PopAsync();
            });
        });

        public ICommand TogglePasswordShowCommand => new Command(async () =>
        {
            IsHidePassword = !IsHidePassword;
        });

        /// <summary>
        /// Must finish before ChangePasswordCommand runs, because it is what fills UserName for the
        /// request.
        /// </summary>
        public async Task InitAsync()
        {
            GetCustomerInfoRequest getCustomerInfoRequest = new GetCustomerInfoRequest();

            await _mobileClient.TryRequestAsync (this, getCustomerInfoRequest, async success =>
            {
                UserName = success.Data.Username;

                // Nothing else needs awaiting here, so a completed task satisfies the async
                // callback.
                await Task.CompletedTask;
            });
        }

        /// <summary>
        /// Supplies the three password fields to the list passed in by the base class, in the order
        /// old, new, confirm.
        /// </summary>
        protected override void AddValidity(System.Collections.Generic.IList<IValidity> validities)
        {
            validities.Add(OldPassword);
            validities.Add(Password);
            validities.Add(ConfirmPassword);
        }
    }
}
