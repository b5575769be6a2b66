/*
 * Shows a paged list of notices. InitAsync clears the list and fetches page 0, and LoadCommand
 * fetches the next page when the last item scrolls into view. Each fetched page is appended as
 * NoticeDetailViewModel items, and a page of fewer than 10 items ends paging. SetAllNoticesRead
 * sends the ids of all unread items in one request and clears their IsNew flags in the response
 * callback.
 */
namespace Velbetro.Shop.MobileApp.ViewModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.Forms;
    using Velbetro.Shop.MobileApp.Extensions;
    using Velbetro.Shop.MobileApp.Handlers;
    using Velbetro.Shop.MobileApp.Request.Notice;
    using Velbetro.Shop.MobileApp.Views;
    using Velbetro.Shop.User.ExchangeData.Models.Results;
    using ValleLia.Api.Client;
    using ValleLia.Mobile.Client;
    using ValleLia.Mobile.Forms.Validations;

    public class NoticeListViewModel : AppViewModelBase
    {
        private int _page;
        /// <summary>
        /// Set once a page comes back short, so no more pages are requested until InitAsync resets
        /// it.
        /// </summary>
        private bool _loadComplete;
        /// <summary>
        /// Blocks repeat visibility events from starting a second request while one page is still
        /// loading.
        /// </summary>
        private bool _isLoading;
        private readonly IMobileClient _client;

        public NoticeListViewModel()
        {
            _client = GetClient<AppClient>();
            Notices = new ObservableCollection<NoticeDetailViewModel>();
        }

        public ObservableCollection<NoticeDetailViewModel> Notices { get; set; }

        public ICommand SetAllNoticesRead => new Command(async () =>
        {
            // ToList takes a snapshot, so the callback clears exactly the items whose ids were
            // sent, even if Notices grows in the meantime.
            var newNotices = Notices.Where(n => n.IsNew).ToList();
            if (newNotices.Count == 0)
                return;
            await _client.TryRequestAsync(this,
                new ReadNoticesRequest(newNotices.Select(n => n.Id).ToList()),
                async response =>
                {
                    newNotices.ForEach(n => n.IsNew = false);
                    await Task.CompletedTask;
                }, null, null, true);
        });

        public ICommand ViewDetailCommand => new Command<object>(async args =>
            await NavigationHandler.PushAsync(new NoticeDetailPage((NoticeDetailViewModel)((ItemTappedEventArgs)args).Item)));

        public ICommand LoadCommand => new Command<object>(async args =>
        {
            if (!_loadComplete && !_isLoading)
            {
                // Only the current last item triggers paging. For example, with 10 notices loaded,
                // showing the tenth requests page 1.
                if ((((ItemVisibilityEventArgs)args).Item as NoticeDetailViewModel) == Notices.LastOrDefault())
                {
                    _isLoading = true;
                    _page++;
                    await LoadDataAsync();
                    _isLoading = false;
                }
            }
        });

        public async Task InitAsync()
        {
            Notices.Clear();
            _page = 0;
            _loadComplete = false;
            await LoadDataAsync();
        }

        protected override void AddValidity(IList<IValidity> validities) { }

        private async Task LoadDataAsync()
        {
            await _client.TryRequestAsync(this, new GetNoticeListRequest(_page), async response =>
            {
                // A full page of 10 keeps paging open, while a page of 7 marks the end of the
                // list.
                if (response.Data.Count < 10)
                    _loadComplete = true;
                response.Data.ForEach(notice =>
                {
                    Notices.Add(new NoticeDetailViewModel
                    {
                        Id = notice.Id,
                        NoticeTitle = notice.Title,
                        Content = notice.Content,
                        CreateTime = notice.CreateTime,
                        IsNew = notice.IsNew
                    });
                });
                await Task.CompletedTask;
            });
        }
    }
}
