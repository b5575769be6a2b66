/*
 * Drives a paged trade list filtered by status tabs. Each full reload first fetches per-status
 * counts through LoadTradeSummaryAsync, then fetches a page of trades through LoadDataAsync into
 * TradeCollection. Filter changes, refresh, messages from the evaluation and detail view models,
 * and closing the search popup with changed criteria all reset _pageIndex and the collection
 * before reloading. LoadTradesCommand appends the next page. The single _searchPage instance
 * supplies the product name, trade id and sort order for every query. HasNext is recomputed per
 * filter after each page and gates further paging.
 */
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Request.Trade;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class TradeListViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;
        /// <summary>
        /// Zero-based page number sent as Page; reset to 0 before every full reload and incremented
        /// only by LoadTradesCommand.
        /// </summary>
        private int _pageIndex;
        /// <summary>
        /// One of "All", "WaitPay", "Delivered", "TradeSuccess" or "WaitForDeliver". It selects
        /// both the status sent to the server and the rule LoadDataAsync uses to compute HasNext.
        /// </summary>
        private string _filterType = "All";
        private int _waitPayCount;
        private int _waitDeliveryCount;
        private int _waitCheckCount;
        private int _waitEvaluateCount;
        /// <summary>
        /// Starts true so the first scroll-triggered LoadTradesCommand can request page 1.
        /// </summary>
        private bool _hasNext = true;
        private bool _showFooter;
        /// <summary>
        /// Reused popup whose ProductName, TradeId and SortType are read on every LoadDataAsync, so
        /// search criteria persist across loads until FilterCommand clears them.
        /// </summary>
        private readonly TradeSearchPage _searchPage = new TradeSearchPage();
        public string FilterType { get => _filterType; set => SetProperty(ref _filterType, value); }
        public int WaitPayCount { get => _waitPayCount; set => SetProperty(ref _waitPayCount, value); }
        public int WaitDeliveryCount { get => _waitDeliveryCount; set => SetProperty(ref _waitDeliveryCount, value); }
        public int WaitCheckCount { get => _waitCheckCount; set => SetProperty(ref _waitCheckCount, value); }
        public int WaitEvaluateCount { get => _waitEvaluateCount; set => SetProperty(ref _waitEvaluateCount, value); }
        public ObservableCollection<TradeAndOrders> TradeCollection { get; set; } = new ObservableCollection<TradeAndOrders>();
        public bool HasNext { get => _hasNext; set => SetProperty(ref _hasNext, value); }
        public bool ShowFooter { get => _showFooter; set => SetProperty(ref _showFooter, value); }

        /// <summary>
        /// 当前是否切换代理
        /// </summary>
        public bool IsSwitchAgency { set; get; }
        public TradeListViewModel()
        {
            _mobileClient = GetClient<AppClient>();
            // After an evaluation, a confirmed receipt or a closed trade, counts are reloaded
            // before the list because HasNext for the status filters compares against those
            // counts.
            MessagingCenter.Subscribe<TradeEvaluationViewModel>(this, "EvaluateSuccess", async args =>
           {
               await LoadTradeSummaryAsync();
               RefreshCommand.Execute(null);
           });
            MessagingCenter.Subscribe<TradeEvaluationViewModel>(this, "TradeConfirmReceived", async args =>
            {
                await LoadTradeSummaryAsync();
                RefreshCommand.Execute(null);
            });
            MessagingCenter.Subscribe<TradeEvaluationViewModel>(this, "TradeClosed", async args =>
            {
                await LoadTradeSummaryAsync();
                RefreshCommand.Execute(null);
            });
            // Switches to the "TradeSuccess" tab. FilterCommand ignores this while busy or when
            // that tab is already selected, so the list is then not reloaded.
            MessagingCenter.Subscribe<TradeDetailViewModel>(this, "CompleteOrderSuccess", async args =>
            {
                FilterCommand.Execute("TradeSuccess");
            });
            _searchPage.Disappearing += async (sender, args) =>
            {
                // ShowSearchBoxCommand resets ConditionChanged before opening the popup, so
                // dismissing it without changes keeps the current list.
                if (!_searchPage.ConditionChanged) return;
                TradeCollection.Clear();
                _pageIndex = 0;
                await LoadDataAsync();
            };
            var userinfo = PropertyHelper.GetAppUserInfo();
            if (userinfo != null)
            {
                IsSwitchAgency = userinfo.IsSwitchAgency;
            }
        }

        /// <summary>
        /// Filters the command.
        /// </summary>
        /// <value>The filter command.</value>
        public ICommand FilterCommand
        {
            get
            {
                return new Command<string>(async args =>
                {
                    // Ignoring taps while a load is running keeps two loads from interleaving
                    // their pages into the same collection.
                    if (IsBusy) return; //Client sent a request, We are waiting for a server response
                    if (args == FilterType) return;
                    FilterType = args;
                    // Blocks LoadTradesCommand from advancing the page while the new tab reloads;
                    // LoadDataAsync sets HasNext again when the response arrives.
                    HasNext = false;
                    TradeCollection.Clear();
                    _pageIndex = 0;
                    // Search criteria are dropped on a tab change so the new tab is not filtered
                    // by an earlier search.
                    _searchPage.ProductName = string.Empty;
                    _searchPage.TradeId = 0;
                    await LoadTradeSummaryAsync();
                    await LoadDataAsync();
                });
            }
        }

        /// <summary>
        /// Shows the search box command.
        /// </summary>
        /// <value>The show search box command.</value>
        public ICommand ShowSearchBoxCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Lets the Disappearing handler tell whether the user changed the criteria
                    // during this showing of the popup.
                    _searchPage.ConditionChanged = false;
                    await PopupNavigation.Instance.PushAsync(_searchPage);
                });
            }
        }

        /// <summary>
        /// Gotos the detail command.
        /// </summary>
        /// <value>The goto detail command.</value>
        public ICommand GotoDetailCommand
        {
            get
            {
                // args is the tapped list item; its Trade.Id identifies the trade for the detail
                // page.
                return new Command<TradeAndOrders>(async args => await NavigationHandler.PushAsync(new TradeDetailPage(args.Trade.Id)));
            }
        }

        /// <summary>
        /// Gotos the evaluate command.
        /// </summary>
        /// <value>The goto evaluate command.</value>
        public ICommand GotoEvaluateCommand
        {
            get
            {
                return new Command<TradeAndOrders>(async args =>
                 await NavigationHandler.PushAsync(new TradeEvaluationPage(args.Trade.Id)));
            }
        }

        /// <summary>
        /// Loads the trades command.
        /// </summary>
        /// <value>The load trades command.</value>
        public ICommand LoadTradesCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Stops at the end of the data. _pageIndex is only incremented when another
                    // page is expected, so it stays aligned with what was loaded.
                    if (!HasNext) return;
                    _pageIndex++;
                    await LoadDataAsync();
                });
            }
        }

        /// <summary>
        /// Refreshes the command.
        /// </summary>
        /// <value>The refresh command.</value>
        public ICommand RefreshCommand
        {
            get
            {
                return new Command(async () =>
                {
                    _pageIndex = 0;
                    TradeCollection.Clear();
                    await LoadTradeSummaryAsync();
                    await LoadDataAsync();
                });
            }
        }

        /// <summary>
        /// Loads counts, then the first page. The footer is shown only after this first load, so it
        /// does not appear over an empty list.
        /// </summary>
        public async Task InitialAsync()
        {
            await LoadTradeSummaryAsync();
            await LoadDataAsync();
            ShowFooter = true;
        }

        private async Task LoadDataAsync()
        {
            IsBusy = true;
            // Any SortType other than "Descending" is sent as "Aes".
            var request = new TradeListRequest(new TradeListQuery
            {
                ProductName = _searchPage.ProductName,
                TradeId = _searchPage.TradeId,
                Page = _pageIndex,
                Sort = _searchPage.SortType == "Descending" ? "Desc" : "Aes",
                TradeStatus = ConvertFilterTypeToTradeStatus(FilterType),
                IsSwitchAgency = IsSwitchAgency
            });
            try
            {
                // Page 0 is cleared again inside the response callback, so a first-page response
                // replaces whatever the collection holds when it arrives rather than appending to
                // it.
                if (_pageIndex == 0) TradeCollection.Clear();
                await _mobileClient.ProcessRequestAsync(request, async (ClientResponse<List<TradeAndOrders>> response) =>
                {
                    if (_pageIndex == 0) TradeCollection.Clear();
                    foreach (var trade in response.Data)
                    {
                        TradeCollection.Add(trade);
                    }
                    // "All" has no total count, so a full page of 10 means more may follow: 10
                    // returned gives true, 7 gives false. The other filters compare the loaded
                    // count with the summary count: WaitPayCount 23 with 20 loaded gives true, and
                    // 23 loaded gives false.
                    switch (FilterType)
                    {
                        case "All":
                            HasNext = response.Data.Count == 10;
                            break;

                        case "WaitPay":
                            HasNext = TradeCollection.Count < WaitPayCount;
                            break;

                        // "Delivered" is checked against WaitCheckCount and "TradeSuccess" against
                        // WaitEvaluateCount.
                        case "Delivered":
                            HasNext = TradeCollection.Count < WaitCheckCount;
                            break;

                        case "TradeSuccess":
                            HasNext = TradeCollection.Count < WaitEvaluateCount;
                            break;

                        case "WaitForDeliver":
                            HasNext = TradeCollection.Count < WaitDeliveryCount;
                            break;

                        // An unrecognised filter disables further paging.
                        default:
                            HasNext = false;
                            break;
                    }

                    await Task.CompletedTask;
                },
                async response =>
                {
                    await DialogService.AlertAsync(response.ErrMsg);
                });
            }
            catch (System.Exception e)
            {

                // Exceptions are only written to the console; the list keeps whatever it already
                // had.
                System.Console.WriteLine(e);
            }
            finally
            {
                // Runs on success, error or exception, so FilterCommand and other IsBusy checks
                // are not left blocked.
                IsBusy = false;
                await Task.CompletedTask;
            }
        }

        private async Task LoadTradeSummaryAsync()
        {
            // No error callback is passed here, so a failed count request shows no message and the
            // previous counts remain.
            var request = new TradeStatusCountRequest(IsSwitchAgency);
            try
            {
                await _mobileClient.ProcessRequestAsync(request, async (ClientResponse<MobileTradeListViewModel> response) =>
                {
                    // A response without data leaves all four counts unchanged.
                    if (response.Data != null)
                    {
                        var tradeSummary = response.Data.UserTradeTotalCount;
                        WaitPayCount = tradeSummary.WaitPayCount;
                        WaitDeliveryCount = tradeSummary.WaitDeCount;
                        WaitCheckCount = tradeSummary.WaitCheckCount;
                        WaitEvaluateCount = tradeSummary.WaitEva;
                    }

                    await Task.CompletedTask;
                });
            }
            catch (System.Exception e)
            {

                System.Console.WriteLine(e);
            }
        }

        protected override void AddValidity(IList<IValidity> validations)
        {
        }

        /// <summary>
        /// Maps a filter name to the numeric status the list request expects. Unknown names get 0,
        /// the same value as "TradeSuccess".
        /// </summary>
        private static int ConvertFilterTypeToTradeStatus(string filterType)
        {
            switch (filterType)
            {
                case "All":
                    return -100;

                case "WaitPay":
                    return 1;

                case "Delivered":
                    return 3;

                case "TradeSuccess":
                    return 0;

                case "WaitForDeliver":
                    return 2;

                default:
                    return 0;
            }
        }
    }
}
