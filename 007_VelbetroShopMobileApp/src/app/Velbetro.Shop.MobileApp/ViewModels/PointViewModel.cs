/*
 * Shows the user's points: the available and historical totals, plus a paged list of credit
 * records filtered to all, rewards or deductions. InitAsync loads the totals first and then the
 * first page. The filter, refresh and load-more commands share the page index, filter type and
 * record collection. Filter and refresh reset to page 0 and clear the list before reloading, while
 * load-more appends the next page. GetPointListAsync builds the query from those fields and sets
 * HasMore from the size of each returned page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using Xamarin.Forms;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Request.Points;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using ValleLia.Mobile.Forms.ViewModels;
using Velbetro.Shop.MobileApp.Request;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Mobile.ExchangeData.Filters;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class PointViewModel : AppViewModelBase
    {
        readonly IMobileClient _mobileClient;
        public PointViewModel()
        {
            // One client instance serves both the overview request and every list request.
            _mobileClient = GetClient<AppClient>();
        }
        /// <summary>
        /// Records accumulate across pages and are cleared only by a filter change or a refresh.
        /// </summary>
        public ObservableCollection<CreditRecordResult> PointCollection { get; set; } = new ObservableCollection<CreditRecordResult>();
        private int _availablePoint;
        public int AvailablePoint
        {
            get { return _availablePoint; }
            set { SetProperty(ref _availablePoint, value); }
        }

        private int _totalPoint;
        public int TotalPoint
        {
            get { return _totalPoint; }
            set { SetProperty(ref _totalPoint, value); }
        }

        /// <summary>
        /// 积分总数
        /// </summary>
        int _totalCount;
        /// <summary>
        /// 当前查询页
        /// </summary>
        int _pageIndex;
        /// <summary>
        /// 是否有更多数据
        /// </summary>
        bool _hasMore;
        public bool HasMore
        {
            get { return _hasMore; }
            set { SetProperty(ref _hasMore, value); }
        }

        /// <summary>
        /// 积分记录类型
        /// </summary>
        PointFilterType _filterType;
        public PointFilterType FilterType
        {
            get { return _filterType; }
            set { SetProperty(ref _filterType, value); }
        }

        /// <summary>
        /// 过滤命令
        /// </summary>
        public ICommand FilterCommand => new Command<string>(async (args) =>
        {
            // A filter tap that arrives while a list request is running is dropped.
            if (IsBusy)
            {
                return;
            }
            // Args must match the enum name, so tapping "Award" while FilterType is already Award
            // does nothing.
            if (args == FilterType.ToString())
            {
                return;
            }
            switch (args)
            {
                case "All":
                    FilterType = PointFilterType.All;
                    break;
                case "Award":
                    FilterType = PointFilterType.Award;
                    break;
                case "Cost":
                    FilterType = PointFilterType.Cost;
                    break;
                // Any other string leaves the filter, page and list unchanged.
                default:
                    return;
            }
            // Restart at page 0 and clear the list, so records of the old filter are not mixed
            // with the new ones.
            _pageIndex = 0;
            PointCollection.Clear();
            await GetPointListAsync();
        });

        /// <summary>
        /// 刷新列表命令
        /// </summary>
        public ICommand RefreshCommand => new Command(async () =>
        {
            // Only the record list is reloaded; the available and total point values are not
            // requested again.
            _pageIndex = 0;
            PointCollection.Clear();
            await GetPointListAsync();
        });

        /// <summary>
        /// 加载更多命令
        /// </summary>
        public ICommand LoadMoreCommand => new Command(async () =>
        {
            // The page advances before the request, so from page 0 the next query asks for Page =
            // 1; HasMore and IsBusy are not checked here.
            _pageIndex++;
            await GetPointListAsync();
        });


        #region Methods
        public async Task InitAsync()
        {
            // The two requests run one after the other, the totals first.
            await GetPointInfoAsync();
            await GetPointListAsync();
        }

        /// <summary>
        /// 获取积分概况
        /// </summary>
        async Task GetPointInfoAsync()
        {
            var request = new GetPointOverviewRequest();
            await _mobileClient.ProcessRequestAsync(request, async response =>
           {
               // AvailableCredits feeds the available figure and HistoryCredits the lifetime
               // total.
               AvailablePoint = response.Data.AvailableCredits;
               TotalPoint = response.Data.HistoryCredits;
               await Task.CompletedTask;
           });
        }

        /// <summary>
        /// 获取积分列表
        /// </summary>
        async Task GetPointListAsync()
        {
            // Award maps to Reward and Cost to Deduction, while All leaves Type unset so that no
            // type filter is sent.
            var filter = new CreditRecordQueryModel { Page = _pageIndex };
            switch (FilterType)
            {
                case PointFilterType.Award:
                    filter.Type = ECreditType.Reward;
                    break;
                case PointFilterType.Cost:
                    filter.Type = ECreditType.Deduction;
                    break;
                case PointFilterType.All:
                    break;
                default:
                    // An unknown filter value returns before any request, and IsBusy is left
                    // untouched.
                    return;
            }
            var request = new GetPointListRequest(filter);
            // IsBusy is set before sending and cleared by the last callback passed to
            // ProcessRequestAsync.
            IsBusy = true;
            await _mobileClient.ProcessRequestAsync(request, async response =>
             {
                 // An empty page ends paging and adds nothing to the list.
                 if (response.Data.Credits.Count == 0)
                 {
                     HasMore = false;
                     return;
                 }
                 _totalCount = response.Data.TotalRecord;
                 // A full page of 10 means more may follow, for example 10 records give true and 7
                 // give false; with exactly 10 records in total, the next load returns none and
                 // HasMore turns false.
                 HasMore = response.Data.Credits.Count == 10; // 服务器默认设置10条记录
                 foreach (var item in response.Data.Credits)
                 {
                     PointCollection.Add(item);
                 }
                 await Task.CompletedTask;
             }, null, async (res) =>
             {
                 IsBusy = false;
                 await Task.CompletedTask;
             });
        }

        /// <summary>
        /// Points need no validation rules.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
        #endregion
    }
}
