/*
 * Runs a keyword search from the search results page. The page title becomes the keyword. A
 * signed-in customer's keyword is recorded first. Then a product query built from the keyword
 * fills ProductViewModels with up to 20 results. The visitor agency and channel go with the query
 * only when nobody is signed in.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using ValleLia;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Request.Product;
using Velbetro.Shop.MobileApp.Request.Search;
using Velbetro.Shop.MobileApp.Seedwork;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The search results in their plainest form: the products of the mall shown whose name holds the keyword
    /// (the search is recorded for a signed-in customer).
    /// </summary>
    public class SearchResultViewModel : TabViewModel
    {
        private readonly IMobileClient _mobileClient;

        public SearchResultViewModel()
        {
            _mobileClient = GetClient<AppClient>();
        }

        public ObservableCollection<ProductItemViewModel> ProductViewModels { get; } = new ObservableCollection<ProductItemViewModel>();

        public async Task SearchAsync(string keyword)
        {
            Title = keyword;
            // Read once so the recording step and the visitor info below agree on the login state.
            var signedIn = App.Instance.LoginStatus == LoginStatus.SignedIn;
            if (signedIn)
            {
                // Both callbacks do nothing, so the outcome of recording is ignored and the
                // product query runs next either way.
                await _mobileClient.TryRequestAsync<ClientResponse>(this, new RecordSearchRequest(keyword), response => Task.CompletedTask, response => Task.CompletedTask);
            }

            var channel = PropertyHelper.GetChannel();
            // Signed in, AgencyId and ChannelId are both 0. A visitor sends the saved channel's
            // ids, or 0 when no channel is saved. For example, a visitor whose channel has Id 5
            // and AgencyId 3 sends ChannelId 5 and AgencyId 3. Size caps the results at 20.
            var query = new ProductInfoListQuery
            {
                Name = keyword,
                Size = 20,
                IsSwitchAgency = PropertyHelper.GetAppUserInfo()?.IsSwitchAgency ?? false,
                VisitorInfo = new VisitorUserInfo { AgencyId = signedIn ? 0 : channel?.AgencyId ?? 0, ChannelId = signedIn ? 0 : channel?.Id ?? 0 }
            };
            await _mobileClient.TryRequestAsync<ClientResponse<EntitySet<ProductInfoWithBuyCountResult>>>(this, new GetProductListRequest(query), response =>
            {
                // Cleared only inside the success callback, so a failed request leaves the
                // previous results on screen.
                ProductViewModels.Clear();
                // A response without Data yields no items instead of failing.
                foreach (var product in response.Data?.Entities ?? new List<ProductInfoWithBuyCountResult>())
                {
                    ProductViewModels.Add(ProductHelper.GetViewModel(product, GlobalSettings.MallType));
                }
                return Task.CompletedTask;
            }, busyIndicator: true);
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
