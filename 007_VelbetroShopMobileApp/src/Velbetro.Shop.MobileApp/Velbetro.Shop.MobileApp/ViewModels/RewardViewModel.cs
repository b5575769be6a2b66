/*
 * Backs a rewards list screen. It loads per-status counts and 20-item pages of accumulation items
 * from the mobile client, and it filters those items by customer status. The constructor starts
 * both loads, and later loads come from the filter and load-more commands. Status, _pageIndex and
 * RewardCollection are shared: filtering resets the page and replaces the list, while load-more
 * advances the page and appends. Underway items get their current cycle window computed locally,
 * and Finish items get a display text and colour.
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
    public class RewardViewModel : AppViewModelBase
    {

        #region Members

        private readonly IMobileClient _mobileClient;
        /// <summary>
        /// Zero-based page sent with every list request. The filter command sets it back to 0, and
        /// load-more raises it by one before each request.
        /// </summary>
        private int _pageIndex = 0;
        private EAccumulationCustomerStatus _status = EAccumulationCustomerStatus.Underway;
        public ObservableCollection<AccumulationWithAnalysisResultExtension> RewardCollection { get; set; } = new ObservableCollection<AccumulationWithAnalysisResultExtension>();

        #endregion

        #region Constructors

        public RewardViewModel()
        {
            _mobileClient = GetClient<AppClient>();

            // Neither task is awaited, so the constructor returns before any data arrives, and the
            // two requests may complete in either order.
            Task.Run(async () => await GetAccumulationCountAsync());
            Task.Run(async () => await GetRewardItemsAsync(append: false));
        }

        #endregion

        #region IAppViewModel Members

        public int TotalRewardCount
        {
            get
            {
                // Stays 0 until the count request has succeeded and filled CountInfo.
                if (CountInfo == null) return 0;

                switch (Status)
                {
                    case EAccumulationCustomerStatus.Finish:
                        return CountInfo.FinishCount;
                    case EAccumulationCustomerStatus.Underway:
                        return CountInfo.UnderwayCount;
                    case EAccumulationCustomerStatus.UnFinish:
                        return CountInfo.UnFinishCount;
                    case EAccumulationCustomerStatus.Wait:
                        return CountInfo.WaitCount;
                    default:
                        return 0;
                }
            }
        }

        public AccumulationCountResult CountInfo { get; set; }

        #endregion

        #region AppViewModelBase Members
        public EAccumulationCustomerStatus Status
        {
            get { return _status; }
            set
            {
                SetProperty(ref _status, value);
            }
        }
        /// <summary>
        /// Enum.Parse ignores case here, so "finish" selects Finish. A string matching no member
        /// makes it throw before any request is sent.
        /// </summary>
        public ICommand FilterCommand => new Command(async args =>
        {
            _pageIndex = 0;

            Status = (EAccumulationCustomerStatus)Enum.Parse(typeof(EAccumulationCustomerStatus), args.ToString(), true);

            // TotalRewardCount has no setter, so changing Status does not refresh it by itself.
            OnPropertyChanged(nameof(TotalRewardCount));

            await GetRewardItemsAsync(append: false);
        });

        public ICommand GotoDetailCommand => new Command(async args =>
        {
            if ((args as ItemTappedEventArgs)?.Item is AccumulationWithAnalysisResult item)
            {
                await NavigationHandler.PushAsync(new RewardDetailPage(item, Status));
            }
        });

        public ICommand LoadMoreCommand => new Command(async args =>
        {
            // A null argument always loads the next page. Otherwise the next page loads only when
            // the item scrolling into view is the current last item, and an argument of another
            // type makes the cast throw.
            if (args == null ||
                ((ItemVisibilityEventArgs)args).Item == RewardCollection.LastOrDefault())
            {
                _pageIndex++;

                await GetRewardItemsAsync();
            }
        });

        #endregion

        #region Methods

        private async Task GetRewardItemsAsync(bool append = true)
        {
            if (!append)
            {
                // The list is cleared both before the request and again in the success callback.
                // The second clear drops anything added to the collection while this request was
                // pending.
                RewardCollection.Clear();
            }

            await _mobileClient.TryRequestAsync(this,
                new RewardListRequest(status: _status, pageIndex: _pageIndex, pageSize: 20),
                async response =>
                {
                    if (!append)
                    {
                        RewardCollection.Clear();
                    }

                    response.Data.ForEach(item =>
                    {
                        var accumulation = item.Accumulation;
                        var startDate = accumulation.StartDate;
                        var endDate = accumulation.EndDate;
                        if (Status == EAccumulationCustomerStatus.Underway)
                        {
                            //Reset start time and end time
                            if (DateTime.Now.Date < accumulation.StartDate)
                            {
                                startDate = accumulation.StartDate;
                            }
                            else
                            {
                                // Integer division counts whole cycles elapsed. With today 17 days
                                // after StartDate and Cycle 7, index is 2, so the window starts 14
                                // days after StartDate and ends 20 days after it, which covers
                                // today.
                                var index = (DateTime.Now.Date - accumulation.StartDate).Days / accumulation.Cycle;
                                startDate = accumulation.StartDate.AddDays(index * accumulation.Cycle);
                            }
                            endDate = startDate.AddDays(accumulation.Cycle - 1);

                            // For Underway items, any analysis from the response is replaced by
                            // one carrying only the computed window.
                            item.Analysis = new AccumulationFinishAnalysisResult();
                            item.Analysis.AccumulationStartTime = startDate;
                            item.Analysis.AccumulationEndTime = endDate;
                        }
                        var result = new AccumulationWithAnalysisResultExtension()
                        {
                            Accumulation = item.Accumulation,
                            Analysis = item.Analysis,
                        };
                        if(Status == EAccumulationCustomerStatus.Finish)
                        {
                            // A GiftTime of DateTime.MinValue counts as no gift yet, which gives
                            // the wait-settle text and the second colour. A set gift time gives
                            // the finish text and the first colour.
                            result.FinishText = item.Analysis.GiftTime != DateTime.MinValue ? MobileResources.AccumulationCustomerStatus_Finish : MobileResources.WaitSettle;
                            result.FinishColor = item.Analysis.GiftTime != DateTime.MinValue ? "#66BB11" : "#4477EE";
                        }
                        RewardCollection.Add(result);
                    });

                    await Task.CompletedTask;
                });
        }

        private async Task GetAccumulationCountAsync()
        {
            // Failures go to HandleClientExceptionAsync. The list request instead passes this to
            // the client.
            await _mobileClient.TryRequestAsync<ClientResponse<AccumulationCountResult>>(
            request: new GetAccumulationCountRequest(),
            success: async response =>
            {
                CountInfo = response.Data;
                OnPropertyChanged(nameof(TotalRewardCount));

                await Task.CompletedTask;
            },
            errorHandler: async exception =>
            {
                await HandleClientExceptionAsync(exception);
            }
            );
        }

        #endregion

        #region Validations

        /// <summary>
        /// The screen has no input, so it adds no validation rules.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }

        #endregion
    }

    /// <summary>
    /// Adds display fields used by the rewards list. They are filled only while Status is Finish
    /// and stay null for other statuses.
    /// </summary>
    public class AccumulationWithAnalysisResultExtension : AccumulationWithAnalysisResult
    {
        public string FinishColor { get; set; }

        public string FinishText { get; set; }
    }
}
