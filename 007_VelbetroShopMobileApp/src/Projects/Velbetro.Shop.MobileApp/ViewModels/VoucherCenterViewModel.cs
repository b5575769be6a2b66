/*
 * Lists claimable mall vouchers page by page into VoucherAwardList and lets the user claim one or
 * open its details. Init requests the current page, converts each result into a VoucherViewInfo,
 * skips finished or expired vouchers and advances page; an empty page sets loadComplete and resets
 * page to 0. LoadDataCommand calls Init again when the last item appears, and PullDownLoadData
 * restarts from page 0. IsBusy keeps scroll loading from overlapping a running request.
 * ImmediateTakeCommand sends a claim through CreateVoucherAward, which flips IsHasAward on
 * matching entries when it succeeds.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia;
using Acr.UserDialogs;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using Xamarin.Forms;
using Velbetro.Shop.Base.Models;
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
    public class VoucherCenterViewModel : AppViewModelBase
    {
        /// <summary>
        /// Page number for the next Init call. It is incremented after each successful response and
        /// set back to 0 on an empty page or a pull-down refresh.
        /// </summary>
        private int page;
        /// <summary>
        /// Set when a page comes back empty; LoadDataCommand then stops requesting more until Init
        /// runs again and clears it.
        /// </summary>
        private bool loadComplete;
        /// <summary>
        /// Becomes true only when an empty page is returned, i.e. when everything has been loaded.
        /// </summary>
        private bool isLoad;
        public bool IsLoad
        {
            get { return isLoad; }
            set { this.SetProperty(ref isLoad, value); }
        }

        /// <summary>
        /// 当前是否切换代理
        /// </summary>
        public bool IsSwitchAgency { set; get; }
        public ObservableCollection<VoucherViewInfo> VoucherAwardList { get; set; } = new ObservableCollection<VoucherViewInfo>();

        private readonly IMobileClient client;

        public ICommand LoadDataCommand
        {
            get
            {
                return new Command(async args =>
                {

                    // args must be ItemVisibilityEventArgs. A new page is requested only when the
                    // appearing item is the current last voucher and no load is running.
                    if (!loadComplete && !IsBusy)
                    {
                        if (((ItemVisibilityEventArgs)args).Item== VoucherAwardList.LastOrDefault())
                        {
                            await Init();
                        }
                    }
                }
                );
            }
        } 

        public ICommand PullDownLoadData
        {
            get {
                return new Command(async () =>
                {
                    VoucherAwardList.Clear();
                    page = 0;
                    await Init();
                });
            }
        }

        /// <summary>
        /// 红包详情
        /// </summary>
        public ICommand ViewDetailCommand
        {
            get
            {
                return new Command(async args =>
                {
                    if (args == null)
                        return;
                    // args is the voucher id in any form whose ToString parses as a long.
                    // Non-numeric values and ids of zero or less do nothing.
                    if (long.TryParse(args.ToString(), out var id))
                    {
                        if (id <= 0)
                            return;
                        await NavigationHandler.PushAsync(new VoucherDetailPage(new VoucherPageData()
                        {
                            VoucherId = id,
                            PageTitle = nameof(VoucherCenterPage)
                        }));
                    }
                });
            }
        } 
        /// <summary>
        /// 立即领取
        /// </summary>
        public ICommand ImmediateTakeCommand
        {
            get
            {
                return new Command(async args =>
                {
                    if (args == null)
                    {
                        ShowToast(MobileResources.VoucherGetErrorInfo);
                        return;
                    }
                    var parameter = new VoucherAwardParameter();
                    // args must be the voucher id boxed as a long for this cast to succeed.
                    parameter.VoucherId = (long)args;
                    parameter.IsSwitchAgency = IsSwitchAgency;
                    await CreateVoucherAward(parameter);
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
                    await NavigationHandler.PushAsync(new CategoryPage());
                });
            }
        } 

        public VoucherCenterViewModel()
        {
            client = GetClient<AppClient>();
            var userinfo = PropertyHelper.GetAppUserInfo();
            if (userinfo != null)
            {
                IsSwitchAgency = userinfo.IsSwitchAgency;
            }
            // Queues the first load on the main thread, so the constructor returns before any
            // request is made.
            Device.BeginInvokeOnMainThread(async () => { await Init(); });
        }

        public async Task Init()
        {   
            IsBusy = true;
            // Cleared on every call, so a pull-down refresh re-enables scroll loading after the
            // end had been reached.
            loadComplete = false;
            IsLoad = false;
            var request = new VoucherReleaseQuery()
            {
                Page = page,
                GetUseType = true,
                VoucherType = VoucherType.Mall,
                IsSwitchAgency = IsSwitchAgency
            };
            await client.ProcessRequestAsync(new GetAvailableReleaseListRequest(request), async (ClientResponse<EntitySet<VoucherReleaseResult>> response) =>
            {
                if (response.IsSuccess)
                {
                    var data = response?.Data;
                    // page advances only on success, so after a failure the same page is requested
                    // again.
                    page++;
                    // An empty page resets page to 0, so a later call starts again from the
                    // beginning.
                    if (data.Entities?.Count == 0)
                    {
                        loadComplete = true;
                        IsLoad = true;
                        page = 0;
                    }
                    foreach (var voucher in data.Entities)
                    {
                        var info = new VoucherViewInfo()
                        {
                            Id = voucher.Id,
                            Value = voucher.Value,
                            AwardStatus = voucher.AwardStatus,
                            UsageStart = voucher.UsageStart,
                            UsageEnd = voucher.UsageEnd,
                            VoucherTypeLimited = new VoucherTypeLimited()
                            {
                                OrderAmount = voucher.OrderAmount,
                                UseType = voucher.UseType
                            },
                            IsHasAward = !voucher.Awarded,
                            VoucherTypeName = GlobalizationSettings.GetCulture().TextInfo.ToTitleCase(voucher.VoucherTypeName)
                        };
                        if (voucher.Awarded)
                        {
                            info.IsChecked = true;
                        }
                        info.ApplyFor = VoucherHelper.ConvertVoucherApplyFor(voucher.UseType);
                        info.Condition = VoucherHelper.ConvertVoucherTypeLimited(info.VoucherTypeLimited);
                        // Vouchers whose status is ReceiveFinished or Expired are not added to the
                        // list.
                        if (voucher.AwardStatus != EVoucherAwardStatus.ReceiveFinished
                            && voucher.AwardStatus != EVoucherAwardStatus.Expired)
                        {
                            // True while some vouchers remain unclaimed: TotalCount 100 and
                            // AwardCount 40 give true, and 100 and 100 give false.
                            info.IsNoneVoucher = (voucher.TotalCount > voucher.AwardCount);
                            VoucherAwardList.Add(info);
                        }
                    }
                }
                await Task.CompletedTask;
            }, async response =>
            {

                // A null response is shown as a network error; otherwise the server's code and
                // message are shown as "code:message".
                var message = response == null
                   ? MobileResources.NetException
                   : $"{response.ErrCode}:{response.ErrMsg}";
                ShowToast(message);
                await Task.CompletedTask;

            }, async response =>
             {
                 // The third callback is where IsBusy is cleared, which re-enables scroll loading.
                 IsBusy = false;
                 await Task.CompletedTask;
             });
           
        }

        private async Task CreateVoucherAward(VoucherAwardParameter parameter)
        {
            IsBusy = true;
            DialogService.ShowLoading(MobileResources.Loading, MaskType.Clear);
            await client.ProcessRequestAsync(new CreateVoucherAwardRequest(parameter), async (ClientResponse<CommonResult> response) =>
            {
               
                if (response.IsSuccess)
                {
                    var data = response?.Data;
                    foreach (var item in VoucherAwardList)
                    {
                        if (item.Id == parameter.VoucherId)
                        {
                            // Every entry with the claimed id is toggled rather than set, so its
                            // IsHasAward goes from true to false after the first successful claim.
                            item.IsHasAward = !item.IsHasAward;
                        }
                    }
                    
                }
                await Task.CompletedTask;
            }, async response =>
             {
                 var message = response == null
                  ? MobileResources.NetException
                  : $"{response.ErrCode}:{response.ErrMsg}";
                 ShowToast(message);
                 await Task.CompletedTask;
             }, async response =>
             {
                 // The loading dialog and IsBusy are both cleared here, after the success or error
                 // callbacks.
                 DialogService.HideLoading();
                 IsBusy = false;
                 await Task.CompletedTask;
             });
        }

        /// <summary>
        /// No validations are registered for this view model.
        /// </summary>
        protected override void AddValidity(System.Collections.Generic.IList<ValleLia.Mobile.Forms.Validations.IValidity> validities)
        {
        }
    }
}
