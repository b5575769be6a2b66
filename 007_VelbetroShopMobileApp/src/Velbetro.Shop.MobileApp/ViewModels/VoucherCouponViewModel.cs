/*
 * Shows the user's vouchers in three status tabs (unused, used, expired), with a count on each
 * tab. Three status flags choose which status is queried: StatusInit falls back to unused when
 * none is set, and PullDownLoadData clears the list and reloads page 0 for the first flag that is
 * set. Each Init runs the tab-count request and the paged list request at the same time, and both
 * requests share IsBusy. ViewDetailCommand opens a detail page for a row, and ImmediateUseCommand
 * opens the category page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using Xamarin.Forms;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Request.Voucher;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class VoucherCouponViewModel : AppViewModelBase
    {
        private readonly ValleLia.Mobile.Client.IMobileClient client;

        public VoucherCouponViewModel()
        {
            this.client = base.GetClient<AppClient>();
            // StatusInit starts on a thread-pool task and is not awaited, so the constructor
            // returns before the first page and the counts arrive. No status flag is set yet at
            // this point, so this first load asks for unused vouchers.
            Task.Run(async () => await StatusInit());
        }

        /// <summary>
        /// The per-tab counts are filled from the server by GetVoucherCouponTabCount. All three are
        /// set to zero when the reply is not successful.
        /// </summary>
        private int unUsedCount;

        public int UnUsedCount
        {
            set
            {
                base.SetProperty(ref this.unUsedCount, value, "UnUsedCount");
            }
            get
            {
                return this.unUsedCount;
            }
        }

        private int usedCount;

        public int UsedCount
        {
            set
            {
                base.SetProperty(ref this.usedCount, value, "UsedCount");
            }
            get
            {
                return this.usedCount;
            }
        }

        private int invalideCount;

        public int InvalideCount
        {
            set
            {
                base.SetProperty(ref this.invalideCount, value, "InvalideCount");
            }
            get
            {
                return this.invalideCount;
            }
        }

        /// <summary>
        /// The three status flags select the tab to query. StatusInit and PullDownLoadData check
        /// them in the order unused, used, expired, so the first true flag decides.
        /// </summary>
        private bool isUnusedStatus;

        public bool IsUnusedStatus
        {
            set
            {
                base.SetProperty(ref this.isUnusedStatus, value, "IsUnusedStatus");
            }
            get
            {
                return this.isUnusedStatus;
            }
        }

        private bool isUsedStatus;

        public bool IsUsedStatus
        {
            set
            {
                base.SetProperty(ref this.isUsedStatus, value, "IsUsedStatus");
            }
            get
            {
                return this.isUsedStatus;
            }
        }

        private bool isInvalide;

        public bool IsInvalide
        {
            set
            {
                base.SetProperty(ref this.isInvalide, value, "IsInvalide");
            }
            get
            {
                return this.isInvalide;
            }
        }

        private bool isLoad = false;

        public bool IsLoad
        {
            set => base.SetProperty(ref this.isLoad, value, "IsLoad");
            get => this.isLoad;
        }

        /// <summary>
        /// Page is the next page to request and starts at 0. Here it is a bindable property, and
        /// GetVoucherCouponList advances and resets it.
        /// </summary>
        private int page;

        public int Page
        {
            set => base.SetProperty(ref this.page, value, "Page");
            get => this.page;
        }

        private bool loadComplete;

        public ICommand LoadDataCommand
        {
            get
            {
                return new Command(async args =>
                {
                    // The argument must be ItemVisibilityEventArgs. The next page loads only when
                    // the last row appears, nothing is busy and the last reply was not empty;
                    // StatusInit then chooses the status from the flags.
                    if (this.loadComplete || this.IsBusy || ((ItemVisibilityEventArgs)args).Item != VoucherAwardList.LastOrDefault())
                        return;
                    await this.StatusInit();
                });
            }
        }

        /// <summary>
        ///  下拉刷新
        ///
        /// </summary>
        public ICommand PullDownLoadData
        {
            get
            {
                return new Command(async () =>
                {
                    // If no status flag is set, the list is cleared and nothing is reloaded.
                    this.VoucherAwardList.Clear();
                    this.Page = 0;
                    if (IsUnusedStatus)
                    {
                        await this.Init(EVoucherAwardStatus.UnUsed);
                        return;
                    }
                    if (IsUsedStatus)
                    {
                        await this.Init(EVoucherAwardStatus.Used);
                        return;
                    }
                    if (IsInvalide)
                    {
                        await this.Init(EVoucherAwardStatus.Expired);
                        return;
                    }
                });
            }
        }

        public ObservableCollection<VoucherViewInfo> VoucherAwardList
        {
            get;
            set;
        } = new ObservableCollection<VoucherViewInfo>();

		#region 事件


		/// <summary>
		/// 跳转详情页
		/// </summary>
		public ICommand ViewDetailCommand
        {
            get
            {
                return new Command(async args =>
                {
                    // The argument is parsed from its string form, so a number or a numeric string
                    // both work. Null, non-numeric and non-positive values do nothing.
                    if (args == null)
                        return;
                    long awardId;
                    var parsed = long.TryParse(args.ToString(), out awardId);
                    if (parsed)
                    {
                        if (awardId <= 0)
                            return;
                        if (awardId != 0)
                        {
                            // The award id is passed in VoucherPageData.VoucherId, and PageTitle
                            // names this page.
                            VoucherPageData model = new VoucherPageData() { VoucherId = awardId, PageTitle = "VoucherCouponPage" };
                            await NavigationHandler.PushAsync(new VoucherDetailPage(model));
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 立即使用
        /// </summary>
        public ICommand ImmediateUseCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Pushes a new CategoryPage on each tap.
                    await NavigationHandler.PushAsync(new CategoryPage());
                });
            }
        }


        #endregion

        #region 基础方法
        public async Task StatusInit()
        {
            // Example: IsUsedStatus alone being true loads Used. If IsUnusedStatus and IsInvalide
            // are both true, UnUsed loads because it is checked first.
            if (!this.IsUnusedStatus && !this.IsUsedStatus && !this.IsInvalide)
            {
                await this.Init(EVoucherAwardStatus.UnUsed);
            }
            else if (IsUnusedStatus)
            {
                await this.Init(EVoucherAwardStatus.UnUsed);
            }
            else if (IsUsedStatus)
            {
                await this.Init(EVoucherAwardStatus.Used);
            }
            else if (IsInvalide)
            {
                await this.Init(EVoucherAwardStatus.Expired);
            }
        }

        public async Task Init(EVoucherAwardStatus status = EVoucherAwardStatus.UnUsed)
        {
            // The query carries the current Page, so a load-more call continues from where the
            // last successful reply left the counter; GetUseType is also requested.
            var query = new VoucherAwardQuery()
            {
                Page = Page,
                GetUseType = true,
                Status = status
            };
            var appUser = PropertyHelper.GetAppUserInfo();
            if (appUser != null)
            {
                query.IsSwitchAgency = appUser.IsSwitchAgency;
            }
            // The count parameter is built with no values assigned, so the tab counts are fetched
            // again with every page load, whatever the status.
            var parameter = new VoucherTabCountParameter();
            // Both requests run at the same time. Each sets IsBusy true when it starts and false
            // in its own final callback, so IsBusy can turn false while the other request is still
            // running.
            await Task.WhenAll(GetVoucherCouponTabCount(parameter), GetVoucherCouponList(query));
        }

        /// <summary>
        /// 获取代金券各种状态数量
        /// </summary>
        /// <param name="parameter">参数值</param>
        /// <returns></returns>
        private async Task GetVoucherCouponTabCount(VoucherTabCountParameter parameter)
        {
            this.IsBusy = true;
            // Uses the same three callbacks as the list request: handle the reply, show a toast
            // with ErrCode:ErrMsg or the network message, and clear IsBusy.
            await this.client.ProcessRequestAsync(new GetShopVoucherCountRequest(parameter), async (response) =>
            {
                if (response.IsSuccess)
                {
                    VoucherCountResult result = response?.Data;
                    this.UnUsedCount = result.Unused;
                    this.UsedCount = result.Used;
                    this.InvalideCount = result.Expired;
                }
                else
                {
                    this.UnUsedCount = 0;
                    this.UsedCount = 0;
                    this.InvalideCount = 0;
                }
                await Task.CompletedTask;
            }, async (response) =>
            {
                string message = response == null ? MobileResources.NetException : response.ErrCode + ":" + response.ErrMsg;
                this.ShowToast(message, 1);
                await Task.CompletedTask;
            }, async (response) =>
            {
                this.IsBusy = false;
                await Task.CompletedTask;
            });
        }

        private async Task GetVoucherCouponList(VoucherAwardQuery query)
        {
            this.IsBusy = true;
            this.loadComplete = false;
            this.IsLoad = false;
            await this.client.ProcessRequestAsync(new GetOwnedVoucherListRequest(query), async (response) =>
            {
                if (response.IsSuccess)
                {
                    List<VoucherAwardResult> result = response?.Data;
                    // Page advances on every successful reply, and an empty list then sets
                    // loadComplete and IsLoad and resets Page to 0. Example: pages 0 and 1 hold
                    // rows and page 2 is empty, so Page goes to 3 and back to 0, and
                    // LoadDataCommand stops.
                    this.Page += 1;
                    if (result?.Count == 0)
                    {
                        this.loadComplete = true;
                        this.IsLoad = true;
                        this.Page = 0;
                    }
                    foreach (var item in result)
                    {
                        // Unlike the choose view model, DifferAmount and IsHasMeetAmount are not
                        // assigned here, and Condition comes from the shared VoucherHelper instead
                        // of a local converter.
                        var model = new VoucherViewInfo()
                        {
                            Id = item.Id,
                            VoucherId = item.VoucherId,
                            Value = item.Value,
                            AwardStatus = item.AwardStatus,
                            UsageStart = item.UsageStart,
                            UsageEnd = item.UsageEnd,
                            VoucherTypeLimited = new VoucherTypeLimited
                            {
                                OrderAmount = item.OrderAmount,
                                UseType = item.UseType
                            },
                            VoucherTypeName = GlobalizationSettings.GetCulture().TextInfo.ToTitleCase(item.VoucherTypeName)
                        };
                        model.ApplyFor = VoucherHelper.ConvertVoucherApplyFor(item.UseType);
                        model.Condition = VoucherHelper.ConvertVoucherTypeLimited(model.VoucherTypeLimited);
                        this.VoucherAwardList.Add(model);
                    }
                }
                await Task.CompletedTask;
            }, async (response) =>
            {
                string message = response == null ? MobileResources.NetException : response.ErrCode + ":" + response.ErrMsg;
                this.ShowToast(message, 1);
                await Task.CompletedTask;
            }, async (response) =>
            {
                this.IsBusy = false;
                await Task.CompletedTask;
            });
        }
        #endregion

        /// <summary>
        /// No validation rules are registered for this view model.
        /// </summary>
        protected override void AddValidity(IList<ValleLia.Mobile.Forms.Validations.IValidity> validities)
        {
        }
    }
}
