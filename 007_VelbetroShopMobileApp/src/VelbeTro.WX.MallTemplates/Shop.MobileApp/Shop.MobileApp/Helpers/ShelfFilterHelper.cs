/*
 * Turns a link URL into in-app navigation by testing it for marker substrings and pushing the
 * matching page through NavigationHandler. The checks are independent ifs rather than an else
 * chain, so a URL holding several markers triggers each matching navigation in order. The Voucher
 * check returns early for users who are not signed in, which skips every later check. Ids come
 * from regex captures parsed with TryParse, so a missing or non-numeric id becomes 0. The
 * promotion case calls the server through the view model's AppClient and navigates from its
 * callback.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Request.Shelf;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using ValleLia.Api.Client;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Helpers
{
    public class ShelfFilterHelper
    {
        
        public static async Task FilterUrl(AppViewModelBase viewmodel, string url)
        {
            //搜索
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            if (url.Contains("SearchInMall"))
            {
                // Captures everything after "SearchInMall?name=" up to the next '&'. For example,
                // "SearchInMall?name=red%20shoe&x=1" yields "red%20shoe", which UrlDecode turns
                // into "red shoe". A missing or empty name opens the category page instead.
                string keyword = Regex.Match(url, @"SearchInMall\?name=([^&]*)").Groups[1].Value;
                if (string.IsNullOrEmpty(keyword))
                {
                    await NavigationHandler.SetMainPageToCategory();
                }
                else
                {
                    await NavigationHandler.PushAsync(new SearchResultPage(HttpUtility.UrlDecode(keyword)));
                }
               
            }
            //兑换列表
            if (url.Contains("MiaoshaListPage"))
            {
                long id = 0;
                // TryParse leaves id at 0 when no "id=" digits are found, which selects the
                // parameterless page.
                long.TryParse(Regex.Match(url, @"id=(\d+)").Groups[1].Value, out id);
                if (id > 0)
                {
                    await NavigationHandler.PushAsync(new MiaoshaListPage(id));
                }
                else
                {
                    await NavigationHandler.PushAsync(new MiaoshaListPage());
                }
            }
            //商品详情
            if (url.Contains("ProductPage") || url.Contains("ShowProduct"))
            {
                // mallType is captured only when it directly follows the productId and is one
                // digit. For example, "productId=42&mallType=2" gives 42 and 2, while
                // "productId=42" gives 42 and mall type 0.
                Match match = Regex.Match(url, @"productId=(\d+)(?:&mallType=(\d))?");
                long productId = 0;
                long.TryParse(match.Groups[1].Value, out productId);
                int mallType = 0;
                int.TryParse(match.Groups[2].Value, out mallType);
                await NavigationHandler.PushAsync(new ProductPage((EMallType)mallType, productId));
            }

            if (url.Contains("Voucher"))
            {
                if (App.Instance.LoginStatus != Seedwork.LoginStatus.SignedIn)
                {
                    return;
                }
                await NavigationHandler.PushAsync(new VoucherCenterPage());
            }
            //商品组合
            if (url.Contains("ShowVarietyProduct"))
            {
                long.TryParse(Regex.Match(url, @"varietyId=(\d+)").Groups[1].Value, out long varietyId);
                await NavigationHandler.PushAsync(new GroupProductPage(varietyId, string.Empty, EGroupVarietyType.变体));
            }

            //商品分组
            if (url.Contains("ShowGroupProduct"))
            {
                long.TryParse(Regex.Match(url, @"groupId=(\d+)").Groups[1].Value, out long groupId);
                await NavigationHandler.PushAsync(new GroupProductPage(groupId, string.Empty, EGroupVarietyType.分组));
            }

            if (url.Contains("ShowOnePromotionProduct"))
            {
                //促销分组
                long.TryParse(Regex.Match(url, @"promotionId=(\d+)").Groups[1].Value, out long promotionId);

                var request = new GetOnePromotionProductRequest(promotionId);
                // Signed-in users send the ids from their stored user info. Everyone else sends
                // the stored channel's ids, with the channel's Id in the channel position.
                if(App.Instance.LoginStatus == LoginStatus.SignedIn)
                {
                    var userInfo = PropertyHelper.GetAppUserInfo();
                    request = new GetOnePromotionProductRequest(promotionId, userInfo.HeadCId, userInfo.BranchCId, userInfo.AgencyId, userInfo.ChannelId);
                }
                else
                {
                    var channelInfo = PropertyHelper.GetChannel();
                    request = new GetOnePromotionProductRequest(promotionId, channelInfo.HeadCId, channelInfo.BranchCId, channelInfo.AgencyId, channelInfo.Id);
                }

               await viewmodel.GetClient<AppClient>().ProcessRequestAsync<ClientResponse<GetOnePromotionProductModel>>(request, async success =>
                {
                    if (success.IsSuccess)
                    {
                        GroupProductPage groupPage = null;
                        GetOnePromotionProductModel model = success.Data;
                        // A non-empty ProductIds list opens a group page with id 0 that lists
                        // those products; otherwise the page shows model.AllGroup by its id and
                        // name. A response that is not IsSuccess navigates nowhere.
                        if (model.ProductIds != null && model.ProductIds.Count > 0)
                        {    
                            groupPage = new GroupProductPage(0,model.Name,EGroupVarietyType.分组, model.ProductIds);
                        }
                        else
                        {
                            groupPage = new GroupProductPage( model.AllGroup.Id, model.AllGroup.Name, EGroupVarietyType.分组);
                        }
                        await NavigationHandler.PushAsync(groupPage);
                    }
                }, fail =>
                {
                    System.Console.WriteLine(fail);
                    return Task.CompletedTask;
                });
            }

            if (url.Contains("PointHomeShelf"))
            {
                // The global mall type is set before the event is raised, so subscribers already
                // see 专属商城 when they run.
                GlobalSettings.MallType = EMallType.专属商城;
                EventBus.Current.RaiseMallTypeChanged(null, EMallType.专属商城);
                await NavigationHandler.SetMainPageToHome();
                return;
            }
        }
    }
}
