/*
 * Lists the agencies assigned to the signed-in customer and lets the user switch the active one.
 * GetListDistributionsAsync fetches the assignments, filters them by keyword, flags the customer's
 * default agency and puts it first in AgencyAssignmentList; the Refresh and Search commands both
 * run it. SelectDistributorCommand writes the chosen agency into the stored AppUserInfo before
 * sending the switch request. If the request fails it restores the earlier values, then refreshes
 * the cart count and pops the page. Keyword is registered through AddValidity so the base class's
 * validation covers it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Forms.ViewModels;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Data.Models;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Agency;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Velbetro.Shop.WX.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class AgencyAssignmentViewModel : AppViewModelBase
    {
        /// <summary>
        /// Set to false while a fetch runs, and set to true once it finishes or when the user is
        /// not signed in; it changes together with IsBusy.
        /// </summary>
        private bool isLoad;

        private ValidatableObject<string> _keyword;

        /// <summary>
        /// Returns a shared singleton, so every view model reads and refreshes the same cart count.
        /// </summary>
        public TabViewModel.CartCountWrapper CartCountContainer { get { return TabViewModel.CartCountWrapper.Instance; } }
        
        public bool IsLoad
        {
            get => isLoad;
            set => SetProperty(ref isLoad, value);
        }


        /// <summary>
        /// 搜索关键词
        /// </summary>
        public ValidatableObject<string> Keyword
        {
            get => _keyword;
            set => SetProperty(ref _keyword, value);
        }

        private readonly IMobileClient _mobileClient;

        public CustomerInfoModel CustomerInfo { get; set; }

        public ObservableCollection<AgencyAssignmentResult> AgencyAssignmentList { get; set; }

        /// <summary>
        /// Chains with a null keyword; a null keyword fails validation, so the list is later loaded
        /// unfiltered.
        /// </summary>
        public AgencyAssignmentViewModel() : this(null)
        {
        }

        public AgencyAssignmentViewModel(string keyword)
        {
            _mobileClient = this.GetClient<AppClient>();
            CustomerInfo = new CustomerInfoModel();
            AgencyAssignmentList = new ObservableCollection<AgencyAssignmentResult>();
            // The not-null-or-empty rule makes an empty keyword invalid, and
            // GetListDistributionsAsync then skips filtering instead of rejecting the search.
            Keyword = new ValidatableObject<string>(
                   new IsNotNullOrEmptyRule<string> { ValidationMessage = MobileResources.KeywordCannotBeEmpty })
            {
                Value = keyword
            };
        }

        /// <summary>
        /// 选择经销商
        /// </summary>
        public ICommand SelectDistributorCommand
        {
            get
            {
                // The command parameter is expected to be a boxed long agency id; a null or
                // non-positive id leaves the command without doing anything.
                return new Command(async args =>
                {
                    if (args == null)
                    {
                        return;
                    }

                    long agencyId = (long)args;
                    if (agencyId <= 0)
                    {
                        return;
                    }

                    // The full row is looked up in the loaded list because the switch request
                    // needs the head, branch, channel, delivery shop and buyer ids, not just the
                    // agency id.
                    AgencyAssignmentResult itemSelected = AgencyAssignmentList.FirstOrDefault(e => e.AgencyId == agencyId);

                    AppUserInfo app = PropertyHelper.GetAppUserInfo();
                    // fix bug 选择当前经销商后点击返回按钮导致无法进入首页
                    if (app.AgencyId == agencyId)
                    {
                        await NavigationHandler.PopAsync();
                        return;
                    }

                    // Snapshot of the four fields about to be overwritten, so the failure callback
                    // can put them back.
                    var previousIsSwitchAgency = app.IsSwitchAgency;
                    var previousAgencyId = app.AgencyId;
                    var previousHeadCId = app.HeadCId;
                    var previousBranchCId = app.BranchCId;

                    // The stored user info points at the new agency before the request is sent, so
                    // it already holds the new values while the request is in flight.
                    app.IsSwitchAgency = true;
                    app.AgencyId = itemSelected.AgencyId;
                    app.HeadCId = itemSelected.HeadCId;
                    app.BranchCId = itemSelected.BranchCId;

                    await PropertyHelper.SetAppUserInfo(app);

                    // BuyerId is taken from the result's own Id.
                    var request = new SwitchAgencyAssignmentRequest(new CustomerLoginActiveQueryModel
                    {
                      HeadCId = itemSelected.HeadCId,
                      BranchCId = itemSelected.BranchCId,
                      ChannelId = itemSelected.ChannelId,
                      AgencyId = itemSelected.AgencyId,
                      DeliveryShopId = itemSelected.DeliveryShopId,
                      BuyerId = itemSelected.Id,
                      AgencyName = itemSelected.AgencyName
                    });
                    await _mobileClient.ProcessRequestAsync(request, async response =>
                    {
                        // 页面跳转
                        await NavigationHandler.SetMainPageToHome(false);
                        await Task.CompletedTask;
                    }, clientNotResponseDo: null,
                    failedDo: async response =>
                    {
                        // Restores the snapshot and persists it, so a rejected switch leaves the
                        // stored user info as it was before the tap.
                        app.IsSwitchAgency = previousIsSwitchAgency;
                        app.AgencyId = previousAgencyId;
                        app.HeadCId = previousHeadCId;
                        app.BranchCId = previousBranchCId;
                        await PropertyHelper.SetAppUserInfo(app);
                        await Task.CompletedTask;
                    });

                    // Runs after ProcessRequestAsync returns, whichever callback fired; the cart
                    // count is refreshed in the background without animation.
                    GetCartCount(false);
                    await NavigationHandler.PopAsync();
                });
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public ICommand RefreshCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Emptying the list first makes old rows disappear at once; the success
                    // callback clears it again before adding rows.
                    AgencyAssignmentList.Clear();
                    await GetListDistributionsAsync();
                });
            }
        }

        public ICommand SearchCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Unlike Refresh, the current rows stay visible until the success callback
                    // replaces them.
                    await GetListDistributionsAsync();
                });
            }
        }

        public async Task GetListDistributionsAsync()
        {
            // When not signed in, no request is made, the list is left as it is, and the flags are
            // set as if loading had finished.
            if (App.Instance.LoginStatus == LoginStatus.NotSignedIn ||
            App.Instance.LoginStatus == LoginStatus.SignedOut)
            {
                IsBusy = false;
                IsLoad = true;
                return;
            }

            this.ShowBusyIndicator();
            IsBusy = true;
            IsLoad = false;
            await _mobileClient.ProcessRequestAsync(new GetListCustomerAssignmentRequest(),
                async response =>
                {
                    // Cleared even when IsSuccess is false, so a failed response leaves an empty
                    // list.
                    AgencyAssignmentList.Clear();
                    if (response.IsSuccess)
                    {
                        var list = response?.Data;
                        if (list != null && list.Count > 0)
                        {
                            AppUserInfo userInfo = PropertyHelper.GetAppUserInfo();
                            if (userInfo != null)
                            {
                                this.CustomerInfo.CustomerId = userInfo.CustomerId;
                            }

                            if (Keyword.IsValid && !string.IsNullOrEmpty(Keyword.Value))
                            {

                                // Case-insensitive substring match, done by lowercasing both
                                // sides; for example, the keyword "store" keeps "North Store".
                                list = list.Where(e => e.AgencyName.ToLower().Contains(Keyword.Value.ToLower())).ToList();
                            }

                            list.ForEach(e =>
                            {
                                // Flags the row whose agency matches the customer's default agency
                                // id.
                                if (e.AgencyId == userInfo.AgencyIdDefault)
                                {
                                    e.IsDefault = true;
                                }
                                AgencyAssignmentList.Add(e);
                            });
                            // OrderByDescending on a bool puts true first, and LINQ ordering is
                            // stable, so [A, B(default), C] becomes [B, A, C]. Rebuilding through
                            // Clear and Add keeps the same collection instance bound to the view.
                            var sortedList = AgencyAssignmentList.OrderByDescending(e => e.IsDefault).ToList();
                            AgencyAssignmentList.Clear();
                            sortedList.ForEach(e => AgencyAssignmentList.Add(e));
                        }
                    }
                },
                async response =>
                {
                    // A null response gives the generic network message; otherwise the toast reads
                    // "ErrCode:ErrMsg", for example "500:timeout".
                    string toast = response == null ? MobileResources.NetException : $"{response.ErrCode}:{response.ErrMsg}";
                    this.ShowToast(toast);
                    await Task.CompletedTask;
                }, async response =>
                {
                    // Resets both flags, then waits briefly before hiding the loading dialog
                    // opened by ShowBusyIndicator.
                    IsBusy = false;
                    IsLoad = true;
                    await Task.Delay(50);
                    this.DialogService.HideLoading();
                    await Task.CompletedTask;
                });
        }

        protected void GetCartCount(bool animate = true)
        {
            // The cart count is only fetched for a signed-in user.
            if (App.Instance.LoginStatus != LoginStatus.SignedIn)
            {
                return;
            }
            try
            {
                // The task is not awaited, so the caller continues straight away and the count
                // updates whenever the call finishes.
                Task.Run(async () =>
                {
                    await CartCountContainer.GetCartCountAsync(animate);
                });
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Adds Keyword to the validations collected by the base class.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validations)
        {
            validations.Add(this.Keyword);
        }
    }
}
