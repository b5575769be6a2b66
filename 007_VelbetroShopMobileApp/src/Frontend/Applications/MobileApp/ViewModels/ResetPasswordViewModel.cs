/*
 * Drives a password-reset screen with five validated text fields: user name, mobile, verification
 * code, new password and confirmation. InitAsync loads the signed-in customer's profile to prefill
 * the mobile and user name and to hide the user name input. GetVerCodeCommand checks the mobile
 * and a one-minute resend record in GlobalSettings.SmsSendRecord, disables sending, and starts
 * watching incoming SMS for the code. It then requests a code, and on success runs a three-minute
 * countdown on the button that re-enables sending. ResetPasswordCommand submits the fields only
 * when IsValid holds and the view model is not busy, then pops the page after a success alert.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Rules;
using Velbetro.Shop.MobileApp.Services;
using Velbetro.Shop.WX.ExchangeData.Models.Results;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class ResetPasswordViewModel : AppViewModelBase
    {
        #region fileds

        private ValidatableObject<string> _password;
        private ValidatableObject<string> _confirmPassword;
        private ValidatableObject<string> _verCode;
        private ValidatableObject<string> _mobile;
        private ValidatableObject<string> _userName;
        private AppUserInfo _userInfo;
        private string _tipContent;
        /// <summary>
        /// Starts true, so the password is masked until TogglePasswordShowCommand flips it.
        /// </summary>
        private bool _isHidePassword = true;
        /// <summary>
        /// Cleared while a code request or its countdown is running; set back on request failure or
        /// when the countdown ends.
        /// </summary>
        private bool _isSendCodeEnabled = true;
        /// <summary>
        /// Stays true until InitAsync fills the user name from the profile and hides the input.
        /// </summary>
        private bool _isShowUserName = true;
        private readonly IMobileClient _mobileClient;//ApiClient
        private readonly IVerificationCodeService _verCodeService;
        #endregion

        #region ctor
        public ResetPasswordViewModel()
        {
            _mobileClient = GetClient<AppClient>();
            _verCodeService = DependencyService.Get<IVerificationCodeService>();
            // Must run here because every command calls Validate on these objects, and unset
            // fields would be null and throw.
            InitValidateProperty();
        }
        #endregion

        #region properties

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
        public ValidatableObject<string> VerCode
        {
            get { return _verCode; }
            set { SetProperty(ref _verCode, value); }
        }
        public ValidatableObject<string> Mobile
        {
            get { return _mobile; }
            set { SetProperty(ref _mobile, value); }
        }
        public ValidatableObject<string> UserName
        {
            get { return _userName; }
            set { SetProperty(ref _userName, value); }
        }

        public bool IsHidePassword
        {
            get { return _isHidePassword; }
            set { SetProperty(ref _isHidePassword, value); }
        }

        public bool IsSendCodeEnabled
        {
            get { return _isSendCodeEnabled; }
            set { SetProperty(ref _isSendCodeEnabled, value); }
        }
        public bool IsShowUserName
        {
            get { return _isShowUserName; }
            set { SetProperty(ref _isShowUserName, value); }
        }
        public AppUserInfo UserInfo
        {
            get { return _userInfo; }
            set { SetProperty(ref _userInfo, value); }
        }

        public string TipContent
        {
            get { return _tipContent; }
            set { SetProperty(ref _tipContent, value); }
        }

        /// <summary>
        /// Seconds left in the resend countdown; set to 180 by CountdownForGetVerCode and lowered
        /// once per tick.
        /// </summary>
        private int MaxSeconds { get; set; }

        #endregion

        #region commands
        /// <summary>
        /// Each command property is expression-bodied, so every read builds a new Command instance.
        /// </summary>
        public ICommand ValidateVerCodeCommand => new Command(async () =>
        {
            VerCode.Validate();
        });
        public ICommand ValidatePasswordCommand => new Command(async () =>
        {
            Password.Validate();
        });
        public ICommand ValidateConfirmPasswordCommand => new Command(async () =>
        {
            ConfirmPassword.Validate();
        });
        public ICommand ValidateUserNameCommand => new Command(async () =>
        {
            UserName.Validate();
        });
        public ICommand ValidateMobileCommand => new Command(async () =>
        {
            Mobile.Validate();
        });
        public ICommand ResetPasswordCommand => new Command(async () =>
        {
            // An invalid form or a request already in flight ends the submit silently.
            if (!IsValid || IsBusy)
            {
                return;
            }
            var request = new ResetPasswordRequest(UserName.Value, Password.Value, Mobile.Value, VerCode.Value);
            // On success the user sees a confirmation and the page is popped; on failure the
            // server's ErrMsg is shown and the page stays.
            await _mobileClient.TryRequestAsync<ClientResponse>(this, request, async success =>
            {
                await DialogService.AlertAsync(MobileResources.ResetPasswordOk);
                await NavigationHandler.PopAsync();
            }, async response =>
            {
                await DialogService.AlertAsync(response.ErrMsg);
                await Task.CompletedTask;
            });
        });
        public ICommand TogglePasswordShowCommand => new Command(async () =>
        {
            IsHidePassword = !IsHidePassword;
        });
        public ICommand GetVerCodeCommand => new Command<object>(async btn =>
        {
            // Validate returns false for an empty or malformed number, which stops everything
            // before the throttle check.
            if (!Mobile.Validate())
            {
                return;
            }
            string mobile = Mobile.Value;
            string userName = UserName.Value;

            // Throttle per number. For example, a record from 40 seconds ago gives 40 s < 60 s, so
            // a toast shows and no request is sent. A record 90 seconds old passes.
            if (GlobalSettings.SmsSendRecord.ContainsKey(mobile))
            {
                DateTime lastSendTime = GlobalSettings.SmsSendRecord[mobile];
                if (DateTime.Now.Subtract(lastSendTime) < TimeSpan.FromMinutes(1))
                {
                    ShowToast(MobileResources.SmsSendLimitation);
                    return;
                }
            }
            // The null-conditional Trim lets a null, empty or all-space user name reach the alert
            // rather than throwing.
            if (string.IsNullOrEmpty(userName?.Trim()))
            {
                await DialogService.AlertAsync(MobileResources.InputUserName);
                return;
            }
            // Disabled before the request so a second tap cannot send again while the first is
            // pending.
            IsSendCodeEnabled = false;
            // DependencyService.Get yields null when no platform implementation is registered,
            // hence the null check. The pattern matches any run of five or more digits, and the
            // match is written into VerCode.
            _verCodeService?.StartObserving("\\d{5,}", code =>
            {
                VerCode.Value = code;
            });
            var request = new GetResetPasswordVCodeRequest(userName, mobile);
            // The command parameter is cast to Button, so the view must pass the tapped button or
            // the success path throws.
            await _mobileClient.ProcessRequestAsync<ClientResponse>(request, async response =>
            {
                CountdownForGetVerCode((Button)btn);
                await Task.CompletedTask;
            }, async response =>
            {
                // Undoes the setup steps taken before the request. A null response means no server
                // reply, so the network message replaces ErrMsg.
                if (_verCodeService != null)
                {
                    _verCodeService.StopObserving();
                }
                IsSendCodeEnabled = true;

                string errorInfo = response == null ? MobileResources.NetException : response.ErrMsg;
                await DialogService.AlertAsync(errorInfo);
                await Task.CompletedTask;
            });
        });

        #endregion

        #region tasks
        /// <summary>
        /// Call after construction. If the profile request fails, the fields keep their current
        /// values and the user name input stays visible.
        /// </summary>
        public async Task InitAsync()
        {
            await _mobileClient.TryRequestAsync<ClientResponse<AppUserInfo>>(this, new GetCustomerInfoRequest(), async success =>
            {
                UserInfo = success.Data;
                Mobile.Value = UserInfo.Mobile;
                UserName.Value = UserInfo.Username;
                IsShowUserName = false;
                TipContent = string.Format(MobileResources.ResetPasswordTip, UserInfo.Username);
                await Task.CompletedTask;
            });
        }
        #endregion

        #region private helpers
        /// <summary>
        /// Registers all five fields, in this order, as the validities behind the form.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
            validities.Add(UserName);
            validities.Add(Mobile);
            validities.Add(VerCode);
            validities.Add(Password);
            validities.Add(ConfirmPassword);
        }

        /// <summary>
        /// 重发验证码倒计时
        /// </summary>
        private void CountdownForGetVerCode(Button btnGetVerCode)
        {
            // 3 * 60 = 180 seconds. The first tick, one second later, shows 03:00 (Minutes 3,
            // Seconds 0, each padded to two digits).
            MaxSeconds = 3 * 60;
            // Device.StartTimer repeats while the callback returns true, and its callback runs on
            // the UI thread, so setting the button text here is allowed.
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                TimeSpan ts = TimeSpan.FromSeconds(MaxSeconds);
                // The tick that shows 00:00 still returns true and drops MaxSeconds to -1. The
                // next tick restores the label, re-enables sending and returns false to stop the
                // timer, so about 181 ticks run in all.
                if (MaxSeconds < 0)
                {
                    IsSendCodeEnabled = true;
                    btnGetVerCode.Text = MobileResources.GetVerCode;
                    return false;
                }
                string countTimeStr = $"{String.Format("{0:D2}:{1:D2}", ts.Minutes, ts.Seconds)}";
                btnGetVerCode.Text = $"{MobileResources.GetVerCodeAgain}({countTimeStr})";
                MaxSeconds--;
                return true;
            });
        }

        private void InitValidateProperty()
        {
            UserName = new ValidatableObject<string>(new IValidationRule<string>[]{
                new IsNotNullOrEmptyRule<string>{ValidationMessage=MobileResources.EmptyInvalidTip}
                , new UserNameValidationRule{ValidationMessage=MobileResources.UserNameInvalid}
            });
            Mobile = new ValidatableObject<string>(new IValidationRule<string>[]{
                new IsNotNullOrEmptyRule<string>{ValidationMessage=MobileResources.EmptyInvalidTip}
                , new MobileValidationRule{ValidationMessage=MobileResources.MobileNotValid}
            });
            VerCode = new ValidatableObject<string>(new IValidationRule<string>[]{
                new IsNotNullOrEmptyRule<string>{ValidationMessage=MobileResources.EmptyInvalidTip}
                , new VerifyCodeValidationRule{ValidationMessage=MobileResources.VerificationCodeNotValid}
            });
            Password = new ValidatableObject<string>(new IValidationRule<string>[]{
                new IsNotNullOrEmptyRule<string>{ValidationMessage=MobileResources.EmptyInvalidTip}
                , new PasswordValidationRule{ValidationMessage=MobileResources.RegisterPage_ErrorMessage_PasswordRule}
            });
            // Password must be built before this line, because the rule captures the _password
            // object itself. Replacing Password later would leave this rule comparing against the
            // old object.
            ConfirmPassword = new ValidatableObject<string>(new IValidationRule<string>[]{
                new IsNotNullOrEmptyRule<string>{ValidationMessage=MobileResources.ConfirmPasswordNotValid},
                new RelationRule<string>((confirmPsw,pswValidObj)=>{
                // String equality here is ordinal and case-sensitive, so "Abc" and "abc" do not
                // match.
                return confirmPsw==pswValidObj.Value;
                },new ValidatableObject<string>[]{_password}){ValidationMessage=MobileResources.ConfirmPasswordNotEqual},
            });
        }
        #endregion

    }
}
