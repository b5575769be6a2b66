/*
 * Lists the vouchers a buyer can apply to one trade and lets at most one of them be selected. Init
 * requests one page from the server, built from TradePrice, Id and the page counter, and appends
 * the mapped VoucherViewInfo rows to VoucherAwardList. LoadDataCommand asks for the next page when
 * the last row appears, and PullDownLoadData starts again from page 0. CheckedCommand keeps at
 * most one row checked and copies that row into VoucherId, ValueAmount, AwardId and IsChecked.
 * AffirmVoucherCommand then publishes this view model through MessagingCenter and leaves the page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia;
using ValleLia.Api.Client;
using Xamarin.Forms;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Request.Voucher;
using Velbetro.Shop.MobileApp.Seedwork;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class VoucherChooseViewModel : AppViewModelBase
    {
        private readonly ValleLia.Mobile.Client.IMobileClient client;

        public VoucherChooseViewModel()
        {
            // The client is resolved once here, and every Init call reuses it.
            this.client = base.GetClient<Velbetro.Shop.MobileApp.AppClient>();
        }

        // 代金券选择Id
        private long voucherId;

        public long VoucherId
        {
            set { base.SetProperty(ref this.voucherId, value, "VoucherId"); }
            get { return this.voucherId; }
        }

        private decimal valueAmount;

        public decimal ValueAmount
        {
            set { base.SetProperty(ref this.valueAmount, value, "ValueAmount"); }
            get { return this.valueAmount; }
        }

        /// <summary>
        /// Sent as OrderAmount in each query, so it stays 50 unless a caller sets TradePrice before
        /// Init runs.
        /// </summary>
        private decimal tradePrice = 50;

        public decimal TradePrice
        {
            set { base.SetProperty(ref this.tradePrice, value, "TradePrice"); }
            get { return this.tradePrice; }
        }


        /// <summary>
        /// Holds the trade identifier that Init sends as TradeId.
        /// </summary>
        private long id;

        public bool isChecked;

        public bool IsChecked
        {
            set { base.SetProperty(ref isChecked, value, "IsChecked"); }
            get { return this.isChecked; }
        }

        private bool isLoad = false;

        public bool IsLoad
        {
            set => base.SetProperty(ref this.isLoad, value, "IsLoad");
            get => this.isLoad;
        }

        private long buyerId;
        /// <summary>
        /// page is the next page Init requests and starts at 0; loadComplete stops further paging
        /// once an empty page arrives.
        /// </summary>
        private int page;
        private bool loadComplete;
        private long awardId;

        public long BuyerId
        {
            set => base.SetProperty(ref buyerId, value, "BuyerId");
            get => this.buyerId;
        }

        public long Id
        {
            set { base.SetProperty(ref this.id, value, "Id"); }
            get { return this.id; }
        }

        /// <summary>
        /// 代金券选择AwardId
        /// </summary>
        public long AwardId
        {
            set { base.SetProperty(ref this.awardId, value, "AwardId"); }
            get { return this.awardId; }
        }

        public ICommand LoadDataCommand
        {
            get
            {
                return new Command(async args =>
                {
                    // The argument must be the ItemVisibilityEventArgs of the list's
                    // item-appearing event. A page is requested only when the appearing row is the
                    // last one, no Init is running and the server has not yet returned an empty
                    // page.
                    if (this.loadComplete || this.IsBusy || ((ItemVisibilityEventArgs)args).Item != VoucherAwardList.LastOrDefault())
                        return;
                    await this.Init();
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
                    // The list is cleared and page reset before reloading, so the refreshed list
                    // does not keep rows from the old pages next to the new ones.
                    this.VoucherAwardList.Clear();
                    this.page = 0;
                    await this.Init();
                });
            }
        }

        public ObservableCollection<VoucherViewInfo> VoucherAwardList
        {
            get;
            set;
        } = new ObservableCollection<VoucherViewInfo>();

		#region 事件
		public ICommand CheckedCommand
        {
            get
            {
                return new Command(args =>
                {
                    // The parameter must be a boxed long, or the cast throws. Ids of zero or less,
                    // and ids not found in the list, leave the selection unchanged.
                    long id = (long)args;
                    if (id <= 0)
                        return;
                    var model = VoucherAwardList.FirstOrDefault(x => x.Id == id);
                    if (model != null)
                    {
                        // Toggling lets a second tap on the checked row clear the selection.
                        model.IsChecked = !model.IsChecked;
                        if (model.IsChecked)
                        {
                            this.VoucherId = model.VoucherId;
                            this.ValueAmount = model.Value;
                            this.IsChecked = model.IsChecked;
                            this.AwardId = model.Id;
                            // Example: rows 5 and 7 are listed and row 5 is checked. Tapping 7
                            // checks it and copies its values here, and this loop unchecks 5, so
                            // only 7 stays checked.
                            foreach (var item in VoucherAwardList)
                            {
                                if (item.Id == id)
                                {
                                    item.IsChecked = true;
                                    continue;
                                }

                                item.IsChecked = false;
                            }
                        }
                        else
                        {
                            // Zero in all selection fields means no voucher is chosen.
                            this.VoucherId = 0;
                            this.ValueAmount = 0;
                            this.IsChecked = false;
                            this.AwardId = 0;
                            foreach (var item in VoucherAwardList)
                            {
                                item.IsChecked = false;
                            }
                        }
                    }
                });
            }
        }

        public ICommand AffirmVoucherCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Receivers get this view model as the sender and can read VoucherId,
                    // ValueAmount and AwardId from it; the message goes out before the page is
                    // popped.
                    MessagingCenter.Send<VoucherChooseViewModel>(this, "VoucherChoose");
                    await NavigationHandler.PopAsync(true);
                });
            }
        }
        #endregion

        public async Task Init()
        {
            // IsBusy holds off LoadDataCommand while this request runs and is cleared in the third
            // callback below; IsLoad is reset so it only reports the outcome of this request.
            this.IsBusy = true;
            this.loadComplete = false;
            this.IsLoad = false;
            var query = new VoucherAwardQuery()
            {
                Page = this.page,
                OrderAmount = this.TradePrice,
                TradeId = this.Id
            };
            var appUser = PropertyHelper.GetAppUserInfo();
            if (appUser != null)
            {
                query.IsSwitchAgency = appUser.IsSwitchAgency;
            }
            // The request takes three callbacks: the first maps a successful reply, the second
            // shows a toast with ErrCode:ErrMsg (or the network message when there is no
            // response), and the third clears IsBusy.
            await this.client.ProcessRequestAsync(new GetVoucherChooseSetRequest(query), async (response) =>
            {
                if (response.IsSuccess)
                {
                    EntitySet<VoucherAwardResult> result = response?.Data;
                    // page advances on every successful reply, and an empty reply then resets it.
                    // Example: pages 0 and 1 return rows and page 2 returns none, so page goes to
                    // 3, is reset to 0, and loadComplete stops LoadDataCommand.
                    this.page++;
                    if (result?.Entities.Count == 0)
                    {
                        this.loadComplete = true;
                        this.IsLoad = true;
                        this.page = 0;
                    }
                    foreach (var item in result.Entities)
                    {
                        // PriceSpread becomes DifferAmount, and a positive spread sets
                        // IsHasMeetAmount; the type name is title-cased with the culture from
                        // GlobalizationSettings.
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
                            DifferAmount = item.PriceSpread,
                            IsHasMeetAmount = item.PriceSpread > 0,
                            VoucherTypeName = GlobalizationSettings.GetCulture().TextInfo.ToTitleCase(item.VoucherTypeName)
                        };
                        model.ApplyFor = VoucherHelper.ConvertVoucherApplyFor(item.UseType);
                        // Condition comes from this class's own ConvertVoucherTypeLimited.
                        model.Condition = ConvertVoucherTypeLimited(model.VoucherTypeLimited);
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

        public string ConvertVoucherTypeLimited(object value)
        {
            // The value must be a VoucherTypeLimited or null; any other type makes the cast throw.
            // Null gives an empty string, a zero OrderAmount gives "None", and any other amount
            // gives "Min. Spend" followed by the amount as formatted by ToCurrencyString.
            var model = (VoucherTypeLimited)value;
            if (model == null)
                return string.Empty;
            var condition = "None";
            if (model.OrderAmount != decimal.Zero)
                condition = $"Min. Spend {model.OrderAmount.ToCurrencyString()}";
            return condition;
        }

        /// <summary>
        /// No validation rules are registered for this view model.
        /// </summary>
        protected override void AddValidity(IList<ValleLia.Mobile.Forms.Validations.IValidity> validities)
        {
        }
    }
}
