/*
 * Backs a paged list of dealer complaints. It loads pages of 20 through the app client into
 * ComplainCollect, filters them by a progress status chosen in a segmented control, and opens the
 * create and detail pages. LoadListAsync is the single loader. The load-more, filter and re-init
 * paths each set PageIndex, FilterStatus and IsLastPage before calling it. The filter and re-init
 * paths clear the collection first, so the pages that follow are appended to a fresh list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Request.AgencyComplain;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using ValueChangedEventArgs = SegmentedControl.FormsPlugin.Abstractions.ValueChangedEventArgs;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// 经销商投诉ViewModel
    /// </summary>
    public class DealerComplainListViewModel:AppViewModelBase
    {
        private readonly IMobileClient _client = null;

        /// <summary>
        /// Page number sent with each request. LoadDataCommand increments it before loading, so
        /// starting from 0 the first load-more asks for page 1.
        /// </summary>
        private int PageIndex { get; set; } = 0;

        private EComplainProgressStatus FilterStatus { get; set; }
        /// <summary>
        /// Stays false until the first InitAsync call, and only the calls after that reload the
        /// list.
        /// </summary>
        private bool _isInit = false;

        public ObservableCollection<AgencyComplainResult> ComplainCollect { get; set; } =
            new ObservableCollection<AgencyComplainResult>();
        /// <summary>
        /// Set once a page returns fewer than 20 items, and while it is true LoadDataCommand loads
        /// nothing. The filter and re-init paths set it back to false.
        /// </summary>
        public bool IsLastPage { get; set; } = false;

        public DealerComplainListViewModel()
        {
            _client = GetClient<AppClient>();
        }

        #region Command

        /// <summary>
        /// 新增页面Command
        /// </summary>
        public ICommand CreateCommand
        {
            get => new Command(async () =>
            {
                await NavigationHandler.PushAsync(new DealerComplainCreatePage(), true);
            });
        }

        /// <summary>
        /// 查看详情Command
        /// </summary>
        public ICommand ViewDetailCommand
        {
            get=>new Command<object>(async (args) =>
            {
                // Expects the list's tap event args. The tapped item is copied into a new detail
                // view model, with the time formatted as text and the progress status as its
                // integer value.
                var _args = args as ItemTappedEventArgs;
                AgencyComplainResult data = _args.Item as AgencyComplainResult;
                DealerComplainDetailViewModel viewModel = new DealerComplainDetailViewModel()
                {
                    Content = data.Content,
                    CreateTime = data.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    Status = (int)data.CoordinateProgress
                };
                await NavigationHandler.PushAsync(new DealerComplainDetailPage(viewModel) { BindingContext = viewModel }, true);
            });
        }

        /// <summary>
        /// 过滤Command
        /// </summary>
        public ICommand FilterCommand
        {
            get => new Command<object>(async (args) =>
            {
                await ExecFilterAsync(args);
            });
        }

        /// <summary>
        /// 加载数据Command
        /// </summary>
        public ICommand LoadDataCommand
        {
            get => new Command<object>(async (args) =>
            {
                if (!IsLastPage)
                {
                    // 列表最后一行显示时加载更多
                    if (args == null || ((ItemVisibilityEventArgs)args).Item == ComplainCollect.LastOrDefault())
                    {
                        PageIndex += 1;
                        await LoadListAsync();
                    }
                }
            });
        }

        #endregion

        private async Task LoadListAsync()
        {
            GetAgencyComplainListRequest request =
                new GetAgencyComplainListRequest(PageIndex, FilterStatus, 20);
            await _client.TryRequestAsync<ClientResponse<EntitySet<AgencyComplainResult>>>(this, request,
                async (success) =>
                {
                    foreach (var data in success.Data.Entities)
                    {
                        ComplainCollect.Add(data);
                    }

                    // Fewer than the 20 requested means there are no further pages: 20 items
                    // leaves IsLastPage false, while 7 sets it true.
                    if (success.Data.Entities.Count < 20)
                    {
                        IsLastPage = true;
                    }
                    await Task.CompletedTask;
                });
        }

        private async Task ExecFilterAsync(object args)
        {
            if (args is ValueChangedEventArgs)
            {
                int? value = (args as ValueChangedEventArgs).NewValue;
                if (value != null)
                {
                    ComplainCollect.Clear();
                    IsLastPage = false;
                    // The cast binds before the addition, so segment index 0 maps to the status
                    // with underlying value 1, and index 2 to value 3.
                    FilterStatus = (EComplainProgressStatus)value.Value+1;
                    PageIndex = 0;
                    await LoadListAsync();
                }
            }
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }

        public async Task InitAsync()
        {
            // The first call only marks the view model as initialized and loads nothing. Each
            // later call clears the list and reloads page 0 with the current filter.
            if (!_isInit)
            {
                _isInit = true;
            }
            else
            {
                ComplainCollect.Clear();
                IsLastPage = false;
                PageIndex = 0;
                await LoadListAsync();
            }
        }
    }
}
