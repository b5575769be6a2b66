/*
 * Drives the first registration step, where the user types a user name or a mobile number.
 * UserName carries two validation rules and is the only entry added to the validity list.
 * NextCommand runs only when that validity holds and nothing is busy. With a nonzero SalemanId,
 * the name is checked for multi-source logon, and a matching customer opens RegisterPage prefilled
 * with that customer; otherwise the flow continues to RegisterSetPasswordPage. With SalemanId at
 * zero, both the user-name check and the mobile check must succeed before RegisterSetPasswordPage
 * opens.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Forms.ViewModels;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Rules;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Velbetro.Shop.WX.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class RegisterByUserNameViewModel : AppViewModelBase
    {
        #region 字段

        /// <summary>
        /// Resolved once in the constructor and used for every request this model sends.
        /// </summary>
        private readonly IMobileClient _client;
        private ValidatableObject<string> _userName;
        private CustomerBaseResult _customer;
        #endregion

        #region 构造函数

        public RegisterByUserNameViewModel() : base()
        {
            _client = GetClient<AppClient>();
            // Each rule carries its own message, so an empty entry and a badly formed name show
            // different texts.
            UserName = new ValidatableObject<string>
            {
                Validations =
                {
                   new IsNotNullOrEmptyRule<string> { ValidationMessage = MobileResources.UserName_NotNull },
                   new UserNameValidationRule { ValidationMessage = MobileResources.UserNameInvalid }
                }
            };
        }
        #endregion

        #region 属性

        /// <summary>
        /// Passed on unchanged to whichever registration page is opened next.
        /// </summary>
        public bool AgreeTermsAndConditions { get; set; }

        public ValidatableObject<string> UserName
        {
            get => _userName;
            set => SetProperty(ref _userName, value);
        }

        /// <summary>
        /// A nonzero value switches NextCommand to the multi-source logon path, and zero runs the
        /// plain availability checks. Together with AgencyId it goes into every customer query
        /// built here.
        /// </summary>
        public long SalemanId { get; set; }

        public long AgencyId { get; set; }

        /// <summary>
        /// Assigned from the lookups in NextCommand and handed to RegisterPage as the existing
        /// customer.
        /// </summary>
        public CustomerBaseResult Customer
        {
            get => _customer;
            set => SetProperty(ref _customer, value);
        }
        #endregion

        #region 命令

        public ICommand ValidateUserNameCommand
        {
            get
            {
                // A new Command is built on every read of the property. Invoking it validates only
                // this field, so its error message can show before Next is pressed.
                return new Command(async () =>
                {
                    UserName.Validate();
                });
            }
        }

        public ICommand NextCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Returns early on invalid input or while IsBusy is set, so a repeated tap
                    // does not start a second request chain.
                    if (!IsValid || IsBusy)
                    {
                        return;
                    }

                    //多源登录
                    if (SalemanId != 0)
                    {
                        // The query wraps the single entered name in a list and tags it with the
                        // salesman and agency ids.
                        var request = new CheckUserNameForMultipleLogonRequest(new CustomerQueryModel()
                        {
                            UserNames = new System.Collections.Generic.List<string>() { UserName.Value },
                            SalesmanId = SalemanId,
                            AgencyId = AgencyId
                        });

                        await _client.TryRequestAsync(this, request, async response =>
                        {
                            // When data comes back, RegisterPage opens with that customer's user
                            // name and mobile, an empty password and the customer object itself.
                            if (response.Data != null)
                            {
                                Customer = response.Data;
                                //跳转到第三方绑定注册页面
                                await NavigationHandler.PushAsync(new RegisterPage(new AppUserInfo { Username = Customer.UserName, Mobile = Customer.Mobile }, false, "", LoginViewModel.ScanCodeToRegisterModel, AgreeTermsAndConditions, Customer), true);
                            }
                            else
                            {
                                //是否通过手机号注册
                                bool isMobile = RegularRule.CreateMobilePhoneRegular("").Check(UserName.Value);
                                // An entry that passes the mobile-phone rule is sent as both user
                                // name and mobile; any other entry goes with a null mobile.
                                string mobile = null;
                                if (isMobile)
                                {
                                    mobile = UserName.Value;
                                }
                                await NavigationHandler.PushAsync(new RegisterSetPasswordPage(UserName.Value, mobile, AgreeTermsAndConditions), true);
                            }

                            await Task.CompletedTask;
                        }, async response =>
                        {
                            // Two specific error codes are handled. The first only shows the
                            // server message, and the second asks for confirmation before looking
                            // the customer up. Any other code shows no dialog here.
                            if (response.ErrCode == "A0219001")
                            {
                                await DialogService.AlertAsync(response.ErrMsg);
                            }
                            else if (response.ErrCode == "A0219002")
                            {
                                string errorTip = response == null ? MobileResources.NetException : response.ErrMsg;
                                if (await DialogService.ConfirmAsync(errorTip, null, MobileResources.Message_BtnConfirm, MobileResources.Message_BtnClose))
                                {
                                    var queryModel = new CustomerQueryModel()
                                    {
                                        UserNames = new System.Collections.Generic.List<string>() { UserName.Value },
                                        SalesmanId = SalemanId,
                                        AgencyId = AgencyId
                                    };

                                    // The lookup can return null data, or a freshly constructed
                                    // result when its own request fails. RegisterPage therefore
                                    // opens only when the result is non-null and its Id is
                                    // nonzero.
                                    Customer = await GetCustomerBaseAndUidByUserName(queryModel);

                                    //跳转到 第三方绑定 注册页面
                                    if (Customer != null && Customer.Id != 0)
                                    {
                                        await NavigationHandler.PushAsync(new RegisterPage(new AppUserInfo { Username = Customer.UserName, Mobile = Customer.Mobile }, false, "", LoginViewModel.ScanCodeToRegisterModel, AgreeTermsAndConditions, Customer), true);
                                    }
                                }
                                else
                                {
                                    await Task.CompletedTask;
                                }
                            }

                            await Task.CompletedTask;

                        }, isNeedPWDValid: true);
                    }
                    else
                    {
                        //用户名是否存在
                        var existUserName = true;

                        // existUserName starts true and only the success callback clears it. Any
                        // other outcome, including an error reply after its alert, ends the
                        // command at the check below.
                        var checkUserNameRequest = new CheckUserNameRequest(UserName.Value);


                        await _client.TryRequestAsync(this, checkUserNameRequest, async response =>
                        {
                            existUserName = false;
                            await Task.CompletedTask;
                        }, async response =>
                        {
                            string errorTip = response == null ? MobileResources.NetException : response.ErrMsg;
                            await DialogService.AlertAsync(errorTip);
                            await Task.CompletedTask;
                        }, isNeedPWDValid: true);

                        if (existUserName)
                        {
                            return;
                        }

                        //手机是否存在
                        bool existMobile = true;
                        // Same pattern for the mobile check, run on the same entered value even
                        // when it is not a phone number. Both checks must succeed before the
                        // password page opens.
                        var checkMobileRequest = new CheckMobileRequest(UserName.Value);

                        await _client.TryRequestAsync(this, checkMobileRequest, async response =>
                        {
                            existMobile = false;
                            await Task.CompletedTask;
                        }, async response =>
                        {
                            string errorTip = response == null ? MobileResources.NetException : response.ErrMsg;
                            await DialogService.AlertAsync(errorTip);
                            await Task.CompletedTask;
                        }, isNeedPWDValid: true);

                        if (existMobile)
                        {
                            return;
                        }

                        //是否通过手机号注册
                        bool isMobile = RegularRule.CreateMobilePhoneRegular("").Check(UserName.Value);
                        // Same derivation as the multi-source path: the mobile is set only when
                        // the entry passes the mobile-phone rule.
                        string mobile = null;
                        if (isMobile)
                        {
                            mobile = UserName.Value;
                        }
                        await NavigationHandler.PushAsync(new RegisterSetPasswordPage(UserName.Value, mobile, AgreeTermsAndConditions), true);
                    }
                });
            }
        }

        public ICommand GoToLoginCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // The loading indicator stays up while the navigation stack is popped back to
                    // the page named LoginPage, and it is hidden once that await completes.
                    DialogService.ShowLoading(MobileResources.PleaseWait);
                    await NavigationHandler.PopAllTo("LoginPage");
                    DialogService.HideLoading();
                });
            }
        }
        #endregion
        #region 方法

        //检查账户是否已存在
        private async Task<CustomerBaseResult> GetCustomerBaseAndUidByUserName(CustomerQueryModel queryModel)
        {
            // Starts as an empty object, so a failed request returns a non-null result rather than
            // null. On success this is replaced by response.Data, which may itself be null.
            CustomerBaseResult customerBase = new CustomerBaseResult();
            var customerBaseRequest = new GetCustomerBaseAndUidByUserNameRequest(queryModel);

            await _client.TryRequestAsync(this, customerBaseRequest, async response =>
            {
                customerBase = response?.Data;
                await Task.CompletedTask;
            }, async response =>
            {
                // Falls back to the network-error text when no response object is available.
                string errorTip = response == null ? MobileResources.NetException : response.ErrMsg;
                await DialogService.AlertAsync(errorTip);
                await Task.CompletedTask;
            }, isNeedPWDValid: true);

            return customerBase;
        }
        #endregion
        #region 重写

        protected override void AddValidity(System.Collections.Generic.IList<IValidity> validities)
        {
            // UserName is the only entry added to the validity list.
            validities.Add(UserName);
        }
        #endregion
    }
}
