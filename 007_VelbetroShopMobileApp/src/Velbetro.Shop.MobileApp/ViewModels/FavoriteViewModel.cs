/*
 * Drives the favorites list by fetching pages of favorite products for the selected mall type into
 * ProductCollection. HasMore is taken from the server, and IsBusy holds off load-more while a
 * request runs. Switching mall type, refreshing and deleting all reset _pageIndex to 0 and clear
 * the collection before calling GetFavoriteItemsAsync, because that method appends rather than
 * replaces. Deletions remove items locally, send a toggle request with the ids, and on success
 * reload from the first page. Order promotions are requested only when the mall type is Mobile.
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
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Favorite;
using Velbetro.Shop.MobileApp.Request.Product;
using Velbetro.Shop.MobileApp.ViewModels.ContextActions;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class FavoriteViewModel : TabViewModel
    {
        private readonly IMobileClient _mobileClient;

        /// <summary>
        /// Starts as Mobile, and FilterCommand is the only code here that changes it. The value is
        /// sent with every list and toggle request.
        /// </summary>
        private EMallType _mallType = EMallType.Mobile;
        private bool _hasMore;

        /// <summary>
        /// 商城类型
        /// </summary>
        public EMallType MallType
        {
            get => _mallType;
            set => SetProperty(ref _mallType, value);
        }
        public ObservableCollection<ProductItemViewModel> ProductCollection { get; set; } =
            new ObservableCollection<ProductItemViewModel>();

        /// <summary>
        /// 加载下页数据
        /// </summary>
        public bool HasMore
        {
            get => _hasMore;
            set => SetProperty(ref _hasMore, value);
        }

        /// <summary>
        /// 当前页码
        /// </summary>
        private int _pageIndex;

        /// <summary>
        /// 订单促销列表
        /// </summary>
        private List<PromotionItemViewModel> _promotionCollection;

        /// <summary>
        /// 订单促销列表
        /// </summary>
        public List<PromotionItemViewModel> PromotionCollection
        {
            get => _promotionCollection;
            set => SetProperty(ref _promotionCollection, value);
        }

        private bool _hasPromotion;

        /// <summary>
        /// 是否有订单促销活动
        /// </summary>
        public bool HasPromotion
        {
            get => _hasPromotion;
            set => SetProperty(ref _hasPromotion, value);
        }

        public FavoriteViewModel()
        {
            _mobileClient = GetClient<AppClient>();
        }

        public ICommand FilterCommand => new Command<object>(async idx =>
        {
            if (idx == null)
                return;
            // The command parameter must be the enum member's name as a string. Other types, and
            // the mall type already selected, are ignored, so tapping the current tab again causes
            // no reload.
            if (!(idx is string))
                return;
            if (idx.ToString() == MallType.ToString())
                return;

            MallType = (EMallType)Enum.Parse(typeof(EMallType), idx.ToString());

            HasMore = false;
            _pageIndex = 0;
            ProductCollection.Clear();
            HasPromotion = false;

            await GetFavoriteItemsAsync();

            // Promotions are requested only after the favorites have loaded, and
            // GetOrderPromotionDataAsync also checks the global mall type.
            if (MallType == EMallType.Mobile)
                await GetOrderPromotionDataAsync();
        });

        public ICommand RefreshCommand => new Command(async () =>
        {
            _pageIndex = 0;
            ProductCollection.Clear();
            await GetFavoriteItemsAsync();
        });

        public ICommand LoadMoreCommand => new Command(
            async () =>
            {
                // Returns while a request is in flight, since GetFavoriteItemsAsync keeps IsBusy
                // true until its end action runs. This way repeated load-more events cannot
                // advance _pageIndex past a page that has not arrived yet.
                if (IsBusy)
                    return;

                _pageIndex++;
                await GetFavoriteItemsAsync();
            });


        /// <summary>
        /// 删除收藏商品
        /// </summary>
        public ICommand DeleteFavoriteCommand => new Command<object>(async args =>
        {
            // The context-action parameter wraps the ProductItemViewModel whose Id is deleted once
            // the user confirms.
            var productItem = (args as ProductContextActionsViewModel).Parameters as ProductItemViewModel;

            var confirm =
                await base.DialogService.ConfirmAsync(MobileResources.ConfirmDeleteFavorite);

            if (!confirm)
                return;

            await ChangeFavoriteStateAsync(productItem.Id);
        });

        /// <summary>
        /// 删除批量商品
        /// </summary>
        public ICommand DeleteFavoriteBatchCommand => new Command<object>(async args =>
        {
            var selected = this.ProductCollection.Where(t => t.Selected).Select(t => t.Id).ToArray();

            // With nothing selected, the command returns before the confirmation dialog is shown.
            if (selected.Length == 0)
                return;

            var confirm =
                await base.DialogService.ConfirmAsync(MobileResources.ConfirmDeleteFavorite);

            if (!confirm)
                return;

            await ChangeFavoriteStateAsync(selected);
        });

        public async Task GetFavoriteItemsAsync()
        {
            this.IsBusy = true;

            await _mobileClient.ProcessRequestAsync(
                new FavoriteListRequest(_mallType, _pageIndex),
                async response =>
                {
                    // An alert is shown and the page ignored only when both ErrCode and ErrMsg are
                    // non-empty. A code with no message falls through to reading the data.
                    if (!String.IsNullOrEmpty(response.ErrCode) && !String.IsNullOrEmpty(response.ErrMsg))
                    {
                        await base.DialogService.AlertAsync(response.ErrMsg);
                        return;
                    }

                    // ProductListHelper turns the raw entities into item view models for the
                    // current mall type. A null result adds nothing, but HasMore is still updated
                    // from the response.
                    var items = ProductListHelper.AnalyzeData(_mallType, response.Data.Entities);

                    if (items != null)
                    {
                        items.ToList().ForEach(productItemViewModel =>
                        {
                            ProductCollection.Add(productItemViewModel);
                        });
                    }

                    HasMore = response.Data.HasNextPage;
                },
                endAction: async response =>
                {
                    this.IsBusy = false;
                    await Task.CompletedTask;
                });
        }

        private async Task GetOrderPromotionDataAsync()
        {
            await Task.CompletedTask;

            if (GlobalSettings.MallType != EMallType.Mobile)
                return;

            await _mobileClient.ProcessRequestAsync(new GetOrderPromotionsRequest(0, 0, false), async response =>
            {
                var data = response.Data;

                // An empty response leaves PromotionCollection as it was.
                if (data.Count > 0)
                {
                    var promotions = PromotionHelper.AnalyzeData(data, false, false);

                    PromotionCollection = promotions;
                }

                await Task.CompletedTask;
            });
        }

        /// <summary>
        /// 修改商品某个属性状态（如收藏、关注，批量或者单个取消）
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        private async Task ChangeFavoriteStateAsync(params long[] productId)
        {
            // Accepts one id or many, and a null or empty set does nothing.
            if (productId == null || productId.Length == 0)
                return;

            // Iterates over a copy so that items can be removed from the bound collection during
            // the loop, which takes them off screen before the server call.
            this.ProductCollection.ToList().ForEach(item =>
            {
                if (productId.Contains(item.Id))
                    this.ProductCollection.Remove(item);
            });

            var list = new List<long>(productId);

            this.IsBusy = true;

            // The ids, the false flag and the mall type go to the toggle request. On success the
            // whole list is cleared and reloaded from page 0, so paging starts again from the
            // server's current state.
            await _mobileClient.ProcessRequestAsync(
                new ToggleFavoriteRequest(list, false, _mallType),
                async (successActionResponse) =>
                {
                    this.ProductCollection.Clear();
                    _pageIndex = 0;
                    await this.GetFavoriteItemsAsync();
                },
                endAction: async response =>
                {
                    this.IsBusy = false;
                    await Task.CompletedTask;
                });
        }

        protected override void AddValidity(IList<IValidity> validations)
        {
        }
    }
}
