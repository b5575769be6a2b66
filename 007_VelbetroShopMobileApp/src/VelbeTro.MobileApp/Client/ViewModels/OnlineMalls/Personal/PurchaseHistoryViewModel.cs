/*
 * Backs a paged purchase-history list and an optional promotion list. Construction loads the first
 * product page and, without awaiting it, requests promotions. Further pages load through
 * LoadDataCommand when the list's last item appears. PageIndex, IsLastPage and _isLoading together
 * prevent duplicate or extra requests, and each response is turned into item view models by
 * helpers and appended to the bound collections.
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
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.HistoryBuys;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Request.Product;
using Velbetro.Shop.MobileApp.Request.Trade;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class PurchaseHistoryViewModel : TabViewModel
    {
        public ObservableCollection<ProductItemViewModel> ProductViewModels { get; set; } = new ObservableCollection<ProductItemViewModel>();

        public ObservableCollection<PromotionItemViewModel> PromotionItemViewModels { get; set; } = new ObservableCollection<PromotionItemViewModel>();


        #region 字段

        private readonly IMobileClient _mobileClient;

        private bool _hasPromotion;

        /// <summary>
        /// True while a history page request runs, so a second trigger arriving meanwhile is
        /// ignored.
        /// </summary>
        private bool _isLoading;
        #endregion

        #region 构造函数

        public PurchaseHistoryViewModel() : base()
        {
            _mobileClient = GetClient<AppClient>();
            // Passing default makes args null, which skips the last-item check and loads page 0 at
            // once.
            LoadDataCommand.Execute(default);
            // Not awaited, so the promotion request runs alongside the first history page.
            GetOrderPromotionDataAsync();
        }
        #endregion
        /// <summary>
        /// The next page to request, starting at 0; it advances only when a page returns at least
        /// one entity.
        /// </summary>
        public int PageIndex { get; set; }

        public bool IsLastPage { get; set; }

        public bool HasPromotion
        {
            get => _hasPromotion;
            set => SetProperty(ref _hasPromotion, value);
        }
        #region 命令
        public ICommand LoadDataCommand
        {
            get
            {
                // A new Command is built on each get, but the paging state lives in the view model
                // and is shared by every instance.
                return new Command(async args =>
                {
                    if (!IsLastPage && !_isLoading)
                    {
                        // Any non-null argument must be an ItemVisibilityEventArgs, or the cast
                        // throws.
                        if (args == null || ((ItemVisibilityEventArgs)args).Item == ProductViewModels.LastOrDefault())
                        {
                            _isLoading = true;
                            var query = new HistoryBuyProductQuery() { Page = PageIndex, Size = 20 };
                            await _mobileClient.TryRequestAsync(this, new PurchaseHistoryListRequest(query), async response =>
                            {
                                if (response.Data.Entities.Count > 0)
                                {
                                    PageIndex++;
                                    var productItems = ProductListHelper.AnalyzeData(GlobalSettings.MallType, response.Data.Entities);
                                    foreach (var productItemViewModel in productItems)
                                    {
                                        ProductViewModels.Add(productItemViewModel);
                                    }
                                }
                                // A short page marks the end: with Size 20, a response of 20 keeps
                                // paging open, while 7 or 0 sets IsLastPage.
                                if (response.Data.Entities.Count < query.Size)
                                {
                                    IsLastPage = true;
                                }

                                await Task.CompletedTask;
                            });
                            _isLoading = false;
                        }
                    }
                });
            }
        }
        #endregion
        public async Task GetOrderPromotionDataAsync()
        {
            // For other mall types the collection stays empty and HasPromotion stays false.
            if (GlobalSettings.MallType == EMallType.守合易购)
            {
                await _mobileClient.TryRequestAsync(this, new GetOrderPromotionsRequest(0, 0, false), async response =>
                {
                    var promotions = response.Data;
                    if (promotions.Count > 0)
                    {
                        var promotionItems = PromotionHelper.AnalyzeData(promotions, false, false);
                        foreach (var promotionItemViewModel in promotionItems)
                        {
                            PromotionItemViewModels.Add(promotionItemViewModel);
                        }
                        // Set only after at least one promotion is added.
                        HasPromotion = true;
                    }

                    await Task.CompletedTask;
                });
            }


        }

        protected override void AddValidity(IList<IValidity> validities)
        {

        }
    }
}
