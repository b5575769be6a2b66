/*
 * Loads one reward accumulation record through the app client and turns it into bindable state for
 * a reward detail page. GetRewardDetailAsync sends a RewardDetailRequest and, in its callback,
 * fills DetailInfo and AnalysisInfo, derives the remaining-day tip and colour from Status,
 * StartDate and EndDate, and sets the flag properties. It then groups the rule entries into
 * AccumulationRuleViewModel items by LimitMoney, labels each group against the accumulated price,
 * and appends them to Rules. Status, StartDate and EndDate are read but not set by the request, so
 * the caller must assign them before calling it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Reward;
using Velbetro.Shop.MobileApp.Views;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class RewardDetailViewModel : AppViewModelBase
    {
        /// <summary>
        /// Bound list of rule groups; items are appended from the main thread, one per distinct
        /// LimitMoney.
        /// </summary>
        public ObservableCollection<AccumulationRuleViewModel> Rules { get; set; } = new ObservableCollection<AccumulationRuleViewModel>();
        private readonly IMobileClient _mobileClient;

        private AccumulationInfoResult _detailInfo;
        private AccumulationFinishAnalysisResult _analysisInfo;

        private bool _isAccumulationProduct;

        private bool _isFinished;

        private bool _isGift;

        private bool _isClear;

        private bool _isUnderwayOrWaitingFinish;

        /// <summary>
        /// Starts true, so the remaining-days tip area counts as shown until a loaded Underway
        /// record whose StartDate is still ahead sets it false.
        /// </summary>
        private bool _hasResidueDay = true;

        private DateTime _startDate;

        private DateTime _endDate;

        private string _accumulationGiftRemainDaysTip;

        private string _remainDayColor;

        private EAccumulationCustomerStatus _status;

        public RewardDetailViewModel()
        {
            // The client used by GetRewardDetailAsync to send the detail request.
            _mobileClient = GetClient<AppClient>();
        }

        public EAccumulationCustomerStatus Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        public DateTime StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value);
        }

        public DateTime EndDate
        {
            get => _endDate;
            set => SetProperty(ref _endDate, value);
        }

        public string AccumulationGiftRemainDaysTip
        {
            get => _accumulationGiftRemainDaysTip;
            set => SetProperty(ref _accumulationGiftRemainDaysTip, value);
        }

        public bool HasResidueDay
        {
            get => _hasResidueDay;
            set => SetProperty(ref _hasResidueDay, value);
        }

        public bool IsGift
        {
            get => _isGift;
            set => SetProperty(ref _isGift, value);
        }

        /// <summary>
        /// 是否补零
        /// </summary>
        public bool IsClear
        {
            get => _isClear;
            set => SetProperty(ref _isClear, value);
        }

        /// <summary>
        /// 是否方案酬
        /// </summary>
        public bool IsAccumulationProduct
        {
            get => _isAccumulationProduct;
            set => SetProperty(ref _isAccumulationProduct, value);
        }

        public bool IsUnderwayOrWaitingFinish
        {
            get => _isUnderwayOrWaitingFinish;
            set => SetProperty(ref _isUnderwayOrWaitingFinish, value);
        }

        public bool IsFinished
        {
            get => _isFinished;
            set => SetProperty(ref _isFinished, value);
        }

        public AccumulationInfoResult DetailInfo
        {
            get => _detailInfo;
            set => SetProperty(ref _detailInfo, value);
        }

        public AccumulationFinishAnalysisResult AnalysisInfo
        {
            get => _analysisInfo;
            set => SetProperty(ref _analysisInfo, value);
        }

        public string RemainDayColor
        {
            get => _remainDayColor;
            set => SetProperty(ref _remainDayColor, value);
        }

        /// <summary>
        /// A new Command is built on each read. The parameter is unboxed with (long), so the
        /// binding must pass a boxed long trade id; any other type throws InvalidCastException.
        /// </summary>
        public ICommand GoToTradeDetailCommand => new Command<object>(async args => {
            await NavigationHandler.PushAsync(new TradeDetailPage((long)args));
            await Task.CompletedTask;
        });

        public ICommand GoToVoucherListCommand => new Command(async () => {
            await NavigationHandler.PushAsync(new VoucherCenterPage());
            await Task.CompletedTask;
        });

        /// <summary>
        /// Results arrive only through the callback given to TryRequestAsync; with null response
        /// data only DetailInfo is set (to null) and nothing else changes.
        /// </summary>
        public async Task GetRewardDetailAsync(long id, DateTime startDate)
        {
            IsBusy = true;
            await _mobileClient.TryRequestAsync(this, new RewardDetailRequest(id, startDate),
                async response =>
                {
                    DetailInfo = response.Data?.AccumulationInfo;

                    if (response.Data != null)
                    {
                        // EndDate counts as a whole day, so one day is added before subtracting
                        // today's date. If EndDate is nine days after today, span is 10, and with
                        // a Cycle of 30 the ratio 10/30 ≈ 0.33 exceeds 0.25, giving "Green".
                        var remaining = EndDate.AddDays(1) - DateTime.Now.Date;
                        double span = remaining.TotalDays;
                        // Any status other than Underway always gets "Orange", whatever the ratio.
                        RemainDayColor = Status == EAccumulationCustomerStatus.Underway &&
                                         (span / (response.Data.AccumulationInfo.Cycle * 1.0)) > 0.25
                            ? "Green"
                            : "Orange";
                        if (Status == EAccumulationCustomerStatus.Underway)
                        {
                            // The tip is filled only once StartDate is past; before that,
                            // HasResidueDay false leaves the earlier tip text in place.
                            if (DateTime.Now > StartDate)
                            {
                                AccumulationGiftRemainDaysTip =
                                    string.Format(
                                        MobileResources.RewardDetailPage_LabelText_RemainDays,span);
                                HasResidueDay = true;
                            }
                            else
                            {
                                HasResidueDay = false;
                            }
                        }
                        else
                        {
                            AccumulationGiftRemainDaysTip = MobileResources.RewardEnd;
                        }

                        var dic = response.Data.AccumulationInfo.RuleInfos;
                        // Falls back to an empty analysis so later reads of AnalysisInfo do not
                        // meet null.
                        AnalysisInfo = response.Data.Analysis ?? new AccumulationFinishAnalysisResult();
                        // Only the first rule's gift type decides IsGift.
                        IsGift = DetailInfo.RuleInfos[0].GiftType == EAccumulationGiftType.SpecifyProduct;
                        // True whenever the analysis carries a GiftTime other than
                        // DateTime.MinValue.
                        IsClear = AnalysisInfo?.GiftTime != DateTime.MinValue;
                        IsAccumulationProduct =
                            DetailInfo.Type == EAccumulationType.AccumulationStockingProduct;

                        List<AccumulationRuleViewModel> ruleList = new List<AccumulationRuleViewModel>();

                        // Merges rules sharing a LimitMoney, keeping first-appearance order. For
                        // limits 100, 100, 200 this gives two groups: 100 with two details and 200
                        // with one.
                        dic?.ForEach(item =>
                        {
                            var vm = ruleList.Find(c => c.LimitMoney == item.LimitMoney);
                            if (vm != null)
                            {
                                vm.Details.Add(item);
                            }
                            else
                            {
                                ruleList.Add(new AccumulationRuleViewModel(item.LimitMoney,
                                    new List<AccumulationRuleInfoResult> { item }));
                            }
                        });

                        foreach (var item in ruleList)
                        {
                            string finishInfo = "";
                            // FindLast takes the last group in list order whose limit is at or
                            // below the accumulated price. For groups 100, 200, 300 and a price of
                            // 250 it finds 200, so 100 is marked inner, 200 reached target and 300
                            // not reached. When no group qualifies topMoney is zero, so any group
                            // with a positive limit counts as not reached.
                            AccumulationRuleViewModel topMoneyVM = ruleList.FindLast(c =>
                                c.LimitMoney <= AnalysisInfo?.AccumulationPrice);
                            var topMoney = (topMoneyVM == null) ? Decimal.Zero : topMoneyVM.LimitMoney;

                            bool isAboveTarget = false;
                            // A record that has not started yet gets the not-started text for
                            // every group, and IsAboveTarget stays false.
                            if (DateTime.Today < DetailInfo.StartDate)
                            {
                                finishInfo = MobileResources.RewardUnStart;
                            }
                            else if (item.LimitMoney < topMoney)
                            {
                                finishInfo = MobileResources.RewardInner;
                                isAboveTarget = true;
                            }
                            else if (item.LimitMoney == topMoney)
                            {
                                finishInfo = MobileResources.RewardFinishTarget;
                                isAboveTarget = true;
                            }
                            else
                            {
                                finishInfo = MobileResources.RewardUnFinishTarget;
                            }

                            StringBuilder builder = new StringBuilder();
                            int index = 0;
                            // The gift number increases only for product and voucher gifts, so
                            // other gift types are skipped without leaving gaps in the numbering.
                            // Count is cast to int, dropping any fraction.
                            foreach (var acc in item.Details)
                            {
                                if (acc.GiftType == EAccumulationGiftType.SpecifyProduct)
                                {
                                    builder.AppendLine(
                                        $"{MobileResources.RewardDetailPage_Gift}{++index}:{acc.ProductName} {acc.ProductSku} x {(int)acc.Count}");
                                }
                                else if (acc.GiftType == EAccumulationGiftType.GiftVoucher)
                                {
                                    builder.AppendLine(
                                        $"{MobileResources.RewardDetailPage_Gift}{++index}:{acc.VoucherValue}{MobileResources.Voucher} {acc.VoucherUsageStart.ToString(MobileResources.DateFormat)} - {acc.VoucherUsageEnd.ToString(MobileResources.DateFormat)} x {(int)acc.Count}");
                                }
                            }

                            // These properties do not raise change notifications, so they are set
                            // before the group is added to Rules.
                            item.TargetFinishInfo = finishInfo;
                            item.GiftsInfo = builder.ToString();
                            item.IsAboveTarget = isAboveTarget;

                            // Rules is bound to the page, so it is changed on the UI thread; the
                            // queued adds keep the loop order.
                            Device.BeginInvokeOnMainThread(() => { Rules.Add(item); });
                        }
                    }

                    await Task.CompletedTask;
                });
        }

        /// <summary>
        /// Contributes no validity checks.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }

    /// <summary>
    /// Plain holder for one LimitMoney tier and its rule entries; no property raises change
    /// notifications.
    /// </summary>
    public class AccumulationRuleViewModel
    {
        public AccumulationRuleViewModel(decimal money, List<AccumulationRuleInfoResult> details)
        {
            Details = details;
            LimitMoney = money;
        }

        public decimal LimitMoney { get; set; }

        /// <summary>
        /// Status text chosen by GetRewardDetailAsync: not started, inner, reached target or not
        /// reached.
        /// </summary>
        public string TargetFinishInfo { get; set; }

        /// <summary>
        /// True when the tier's limit is at or below the highest tier covered by the accumulated
        /// price.
        /// </summary>
        public bool IsAboveTarget { get; set; }

        /// <summary>
        /// Rule entries sharing this LimitMoney; the first is given at construction and later ones
        /// are appended while grouping.
        /// </summary>
        public List<AccumulationRuleInfoResult> Details { get; set; }
        /// <summary>
        /// One line per product or voucher gift, built from Details.
        /// </summary>
        public string GiftsInfo { get; set; }
    }
}
