using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Misosha;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The flash sale page in its plainest form: the flash sale (the one asked for, else the one under way) and its
    /// products, each opening its product page. Its tabs, countdown and buying come with the flash sale page's
    /// later issue.
    /// </summary>
    public class MiaoshaListViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;
        private bool _hasMiaosha;
        private string _imageUrl;

        public MiaoshaListViewModel()
        {
            _mobileClient = GetClient<AppClient>();
            Title = MobileResources.ResourceManager.GetString("MiaoshaListPage_Title");
        }

        public ObservableCollection<MiaoshaProductViewModel> ProductCollection { get; } = new ObservableCollection<MiaoshaProductViewModel>();

        public bool HasMiaosha
        {
            get => _hasMiaosha;
            set => SetProperty(ref _hasMiaosha, value);
        }

        public string ImageUrl
        {
            get => _imageUrl;
            set => SetProperty(ref _imageUrl, value);
        }

        public ICommand GotoProductDetailCommand => new Command<long>(async productId =>
            await NavigationHandler.PushAsync(new ProductPage(EMallType.Group, productId)));

        public async Task InitAsync(long? id)
        {
            var channel = PropertyHelper.GetChannel();
            IClientRequest<ClientResponse<MiaoshaViewModel>> request = id.HasValue
                ? new GetMiaoshaByIdRequest(id.Value)
                : new GetMiaoshaRequest("Underway", channel?.AgencyId ?? 0, channel?.Id ?? 0);
            await _mobileClient.TryRequestAsync<ClientResponse<MiaoshaViewModel>>(this, request, async response =>
            {
                HasMiaosha = response.Data != null;
                if (!HasMiaosha)
                {
                    return;
                }

                ImageUrl = response.Data.ImageUrl;
                var query = new MiaoshaProductQueryModel { PromotionId = response.Data.Id };
                await _mobileClient.TryRequestAsync<ClientResponse<EntitySet<MiaoshaProductViewModel>>>(this, new GetMiaoshaProductListRequest(query), products =>
                {
                    ProductCollection.Clear();
                    foreach (var product in products.Data?.Entities ?? new List<MiaoshaProductViewModel>())
                    {
                        ProductCollection.Add(product);
                    }
                    return Task.CompletedTask;
                });
            });
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
