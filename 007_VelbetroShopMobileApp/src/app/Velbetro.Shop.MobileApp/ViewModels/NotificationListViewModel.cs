/*
 * Loads a buyer's notifications page by page from the server and turns the JSON message in each
 * record into a detail view model appended to an observable list. InitAsync resets the page
 * counter and the completion flag, then loads page zero. LoadCommand fetches the next page when
 * the last shown item scrolls into view. LoadDataAsync sets IsBusy before each request and the
 * final callback clears it, so scroll events cannot start overlapping loads. Tapping an item opens
 * the trade detail page for its trade id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Client;
using Velbetro.Shop.MobileApp.Extensions;
using ValleLia.Mobile.Forms.ViewModels;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Request.Notice;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Command = Xamarin.Forms.Command;
using ItemTappedEventArgs = Xamarin.Forms.ItemTappedEventArgs;
using ItemVisibilityEventArgs = Xamarin.Forms.ItemVisibilityEventArgs;
using System.IO;
using System;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class NotificationListViewModel : AppViewModelBase
    {
        private int _page;
        /// <summary>
        /// Set once a page comes back short, and after that it stops all further paging until
        /// InitAsync runs again.
        /// </summary>
        private bool _loadComplete;
        private readonly IMobileClient _client;
        public NotificationListViewModel()
        {
            _client = GetClient<AppClient>();
            Notices = new ObservableCollection<NotificationDetailViewModel>();
        }

        public ObservableCollection<NotificationDetailViewModel> Notices { get; set; }

        /// <summary>
        /// Only a tap that has arguments navigates, and the tapped item must be a notification
        /// detail view model that carries the trade id.
        /// </summary>
        public ICommand ViewDetailCommand => new Command(async args =>
        {
            if (args != null)
            {
                var result = ((args as ItemTappedEventArgs)!).Item as NotificationDetailViewModel;
                await NavigationHandler.PushAsync(new TradeDetailPage(result!.TradeId), true);
            }
        });

        public ICommand LoadCommand => new Command(async args =>
        {
            if (!_loadComplete && !IsBusy)
            {
                // The next page is requested only when the visible item is the current last
                // notice. For example, after page 0 returns 20 items, showing item 20 requests
                // page 1.
                if ((args as ItemVisibilityEventArgs)?.Item == Notices.LastOrDefault())
                {
                    _page++;
                    await LoadDataAsync();
                }
            }
        });
        /// <summary>
        /// Call this before the list is first shown; clearing the list and the flags first makes a
        /// reload start again from page zero.
        /// </summary>
        public async Task InitAsync()
        {
            Notices.Clear();
            _page = 0;
            _loadComplete = false;
            await LoadDataAsync();
        }
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
        private async Task LoadDataAsync()
        {
            IsBusy = true;
            ShowBusyIndicator();
            // The request takes three callbacks: one for success, one for failure, and one that
            // runs after either.
            await _client.TryRequestAsync(this, new GetFirebaseMessageListRequest(new FirebaseMessageQueryModel()
            {
                Page = _page,
                BuyerApp = true
            }), async response =>
            {
                // A page with fewer than 20 items is taken as the last page. For example, 13 items
                // sets the flag, so LoadCommand stops.
                if (response.Data.Count < 20)
                    _loadComplete = true;
                response.Data.ForEach(notice =>
                {
                    var message = JsonConvert.DeserializeObject<FirebaseMessageInfo>(notice.Message);
                    // The check is case-sensitive, and the two delivery flags are always set as
                    // opposites.
                    var isDelivery = message.Title.Contains("DELIVERY");
                    #region 修复开发人员忘记添加字段
                    // When the message has no nick, it is read from the cached buyer center JSON
                    // in local application data. If that file is missing or empty, Nick stays
                    // null.
                    if (message.Nick == null)
                    {
                        // 拿到缓存的用户收货地址信息
                        string JsonPath = "CenterInfo.json";
                        string _json = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), JsonPath);
                        if (System.IO.File.Exists(_json))
                        {
                            string save = File.ReadAllText(_json);
                            if (!string.IsNullOrEmpty(save))
                            {
                                var address = Newtonsoft.Json.JsonConvert.DeserializeObject<BuyerCenterViewModel>(save);
                                message.Nick = address.Nick;
                            }
                        }
                    }
                    #endregion
                    Notices.Add(new NotificationDetailViewModel()
                    {
                        Title = message.Title,
                        IsDelivery = isDelivery,
                        IsNotDelivery = !isDelivery,
                        SubTitle = message.SubTitle,
                        CreatedTime = notice.CreatedTime,
                        Nick = message.Nick,
                        Name = message.Name,
                        Content = message.Content,
                        TradeId = message.TradeId,
                    });
                });
                await Task.CompletedTask;
            }, response =>
            {
                // A null response gives the localized network error; any other failure shows the
                // server's error code and message.
                var errmsg = response == null
                    ? Localizations.MobileResources.NetException
                    : $"{response.ErrCode}:{response.ErrMsg}";
                ShowToast(errmsg,1.0);
                return Task.CompletedTask;
            }, async response =>
            {
                // Clearing IsBusy here, after success or failure, lets LoadCommand page again.
                DialogService.HideLoading();
                IsBusy = false;
                await Task.CompletedTask;
            });
        }
    }
}
