 /*
  * Backs a paged product list for one group or variety, together with the order promotions shown
  * beside it. InitialAsync stores the id and type, fetches the title from the server when no name
  * is given, and then loads the first product page followed by the order promotions.
  * LoadDataCommand fetches the next page while HasMore holds. RefreshCommand clears the list, the
  * promotions and the page counter, then repeats both loads. Both loads take agency and channel
  * ids from the login status and stop early for anonymous users, or for guests with no stored
  * channel.
  */
 using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Data;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Request.Category;
using Velbetro.Shop.MobileApp.Request.Product;
using Velbetro.Shop.MobileApp.Seedwork;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class GroupProductViewModel : TabViewModel
    {
        public ObservableCollection<ProductItemViewModel> ProductViewModels { get; set; } =
            new ObservableCollection<ProductItemViewModel>();

        private readonly IMobileClient _mobileClient;
        private List<PromotionItemViewModel> _orderOrderPromotionCollection;
        private bool _hasPromotion;
        private bool _hasMore;
        /// <summary>
        /// Page number sent to the server. It starts at 0, is raised by one before each further
        /// page, and is set back to 0 by RefreshCommand.
        /// </summary>
        private int _pageIndex;
        private string _groupName;

        /// <summary>
        /// Maps the three negative group ids that denote promotion lists to a PromotionType value.
        /// GetHashCode on an enum yields its underlying integer.
        /// </summary>
        private readonly Dictionary<long, int> _dicPromotionType = new Dictionary<long, int>();

        public GroupProductViewModel()
        {
            _mobileClient = GetClient<AppClient>();

            _dicPromotionType.Add(-12, PromotionType.Promotions.GetHashCode());
            _dicPromotionType.Add(-13, PromotionType.Livelihood.GetHashCode());
            _dicPromotionType.Add(-14, PromotionType.BargainingPromotions.GetHashCode());
        }

        /// <summary>
        /// Set once, when the view model is created, from the login status at that moment. The
        /// shown code never refreshes it.
        /// </summary>
        private bool _showLoginButton = App.Instance.LoginStatus != LoginStatus.SignedIn;

        public bool ShowLoginButton
        {
            get => _showLoginButton;
            set => SetProperty(ref _showLoginButton, value);
        }

        public long GroupId { get; private set; }

        public string GroupName
        {
            get => _groupName;
            set => SetProperty(ref _groupName, value);
        }

        public EGroupVarietyType GroupType { get; private set; }

        public bool HasPromotion
        {
            get => _hasPromotion;
            set => SetProperty(ref _hasPromotion, value);
        }

        public bool HasMore
        {
            get => _hasMore;
            set => SetProperty(ref _hasMore, value);
        }

        public List<PromotionItemViewModel> OrderPromotionCollection
        {
            get => _orderOrderPromotionCollection;
            set => SetProperty(ref _orderOrderPromotionCollection, value);
        }

        public bool IsSwitchAgency { get; set; }

        public ICommand LoadDataCommand
        {
            get
            {
                return new Command(async args =>
                {
                    // HasMore starts false and only a completed load sets it, so the command does
                    // nothing until the first page has arrived. The page index is raised only when
                    // another page exists.
                    if (!HasMore)
                        return;

                    _pageIndex++;

                    await LoadDataAsync();
                });
            }
        }


        public ICommand RefreshCommand
        {
            get
            {
                return new Command(async () =>
                {
                    HasPromotion = false;
                    OrderPromotionCollection = null;
                    // Resetting the index along with the list makes the following LoadDataAsync
                    // fetch the first page again instead of appending a later one.
                    ProductViewModels.Clear();
                    _pageIndex = 0;
                    await LoadDataAsync();
                    await GetOrderPromotionDataAsync();
                });
            }
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }

        private async Task LoadDataAsync(List<long> productIds = null)
        {
            var appInfo = PropertyHelper.GetAppUserInfo();
            if (appInfo != null)
                IsSwitchAgency = appInfo.IsSwitchAgency;

            long agencyId = 0;
            long channelId = 0;

            // Anonymous users return before any request, so IsBusy and HasMore stay as they were.
            // Signed-in users send agency and channel ids of 0.
            switch (App.Instance.LoginStatus)
            {
                case LoginStatus.Anonymous:
                    return;
                case LoginStatus.Guest:
                    var customerInfo = PropertyHelper.GetChannel();

                    if (customerInfo == null)
                        return;

                    agencyId = customerInfo.AgencyId;
                    channelId = customerInfo.Id;

                    break;
                case LoginStatus.SignedIn:
                    break;
            }

            var clientQuery = new ProductInfoListQuery()
            {
                Page = _pageIndex,
                Size = 20,
                VisitorInfo = new VisitorUserInfo()
                {
                    AgencyId = agencyId,
                    ChannelId = channelId
                }
            };

            if (productIds != null)
                clientQuery.ProductIds = productIds;

            // A points mall asks for items with a points cost. Any other mall type asks for priced
            // items.
            if (GlobalSettings.MallType == EMallType.Points)
            {
                clientQuery.IsCostPoints = true;
            }
            else
            {
                clientQuery.IsPriced = true;
                clientQuery.IsHasPrice = true;
            }

            // A Group filters by GroupIds only when the id is positive. Every other type sends
            // GroupId as VarietyId, even when it is negative.
            if (GroupType == EGroupVarietyType.Group)
            {
                if (GroupId > 0)
                    clientQuery.GroupIds = new List<long>() { GroupId };
            }
            else
            {
                clientQuery.VarietyId = GroupId;
            }

            // The dictionary indexer needs GroupId to be -12, -13 or -14. Any other negative id
            // throws KeyNotFoundException before the request is sent.
            if (GroupId < 0)
                clientQuery.PromotionType = _dicPromotionType[GroupId];

            clientQuery.IsSwitchAgency = IsSwitchAgency;

            // Cleared again in the final callback passed to ProcessRequestAsync.
            IsBusy = true;

            var request = new GetProductListRequest(clientQuery);

            await _mobileClient.ProcessRequestAsync(request, async response =>
            {
                // A missing or empty entity list ends paging, so later LoadDataCommand calls
                // return at the HasMore check.
                if (response?.Data?.Entities == null)
                {
                    HasMore = false;

                    return;
                }

                if (response.Data.Entities.Count == 0)
                {
                    HasMore = false;
                    return;
                }

                // Paging follows the server's HasNextPage flag, not how many items were actually
                // added below.
                HasMore = response.Data.HasNextPage;

                foreach (var t in response.Data.Entities)
                {
                    // A product is dropped when any of its SKUs is priced at zero. A page of 20
                    // entities can therefore add fewer rows, or none, while HasMore remains true.
                    if (t.ProductInfo.Skus.Any(p => p.Pricing.Price == decimal.Zero))
                        continue;

                    ProductViewModels.Add(ProductHelper.GetViewModel(t, GlobalSettings.MallType));
                }

                await Task.CompletedTask;
            },
            null,
            async response =>
            {
                IsBusy = false;
                await Task.CompletedTask;
            });
        }

        private async Task GetOrderPromotionDataAsync()
        {
            // Order promotions apply only to a money mall, so points malls never show them.
            if (GlobalSettings.MallType != EMallType.Money)
                return;

            long agencyId = 0;
            long channelId = 0;

            switch (App.Instance.LoginStatus)
            {
                case LoginStatus.Anonymous:
                    return;
                case LoginStatus.Guest:
                    var customerInfo = PropertyHelper.GetChannel();

                    if (customerInfo == null)
                        return;

                    agencyId = customerInfo.AgencyId;
                    channelId = customerInfo.Id;

                    break;
                case LoginStatus.SignedIn:
                    break;
            }

            // The result is stored without a busy indicator or a final callback. IsSwitchAgency
            // here is the value the preceding LoadDataAsync read from the stored user info.
            await _mobileClient.ProcessRequestAsync(new GetOrderPromotionsRequest(agencyId,
                    channelId,
                    IsSwitchAgency),
                async response =>
                {
                    if (response?.Data == null)
                        return;

                    // Turns the raw response into item view models. The result is copied into a
                    // new list so the property setter receives a fresh reference.
                    var data = PromotionHelper.AnalyzeData(response.Data, false, false);

                    OrderPromotionCollection = new List<PromotionItemViewModel>(data);

                    // Drives whether the promotion area is visible. An empty analysed list hides
                    // it.
                    HasPromotion = OrderPromotionCollection.Count > 0;

                    await Task.CompletedTask;
                },
                null,
                null);
        }

        public async Task InitialAsync(long groupId, string groupName, EGroupVarietyType groupType,
            List<long> productIds = null)
        {
            GroupId = groupId;

            GroupType = groupType;

            // A null or empty name makes the server lookup supply both GroupName and Title before
            // products are loaded.
            if (!string.IsNullOrEmpty(groupName))
            {
                GroupName = groupName;

                Title = groupName;
            }
            else
            {
                await GetCategoryInfo(groupId, groupType);
            }

            // The product id filter is applied to this first page only. LoadDataCommand and
            // RefreshCommand call LoadDataAsync without it.
            await LoadDataAsync(productIds);

            await GetOrderPromotionDataAsync();
        }


        private async Task GetCategoryInfo(long id, EGroupVarietyType groupVarietyType)
        {
            var request = new GetGroupVarietyRequest(id, groupVarietyType, GlobalSettings.MallType);

            await _mobileClient.ProcessRequestAsync(request, async response =>
            {
                if (response?.Data != null)
                {
                    // Sets both the bindable GroupName and the page Title from a single value.
                    // When no data comes back, both keep their previous values.
                    GroupName = Title = response.Data.Name;
                }

                await Task.CompletedTask;
            }, null, null);
        }
    }
}
