// Stands in for the shop's back end (the Velbetro Shop API server), which is not in this code.
// It answers, on loopback, the Urls the app's request classes (010) post to: the body is the JSON of the request's
// Data, query values come from its SetParameters, and every answer is the envelope ValleLia.Data.JsonData
// (is_success, err_code, err_msg, data) serialised with Newtonsoft. A login starts a cookie session
// (.YH.Mobile.Identity, as the app's ClientApiProfile names it); an endpoint that needs a customer answers
// err_code "401" without one. Each answer is computed from the in-memory Store seeded from seed.json.
// Lists page from 0 (Page) by Size (0: 20) and say whether a next page exists.
// Start: dotnet run --project stubs/ShopServer -- --urls http://127.0.0.1:5080
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ValleLia.Data;
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mobile.ExchangeData;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Collections;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Shelfs;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using MobileGetSkuPromotionQuery = Velbetro.Shop.Mobile.ExchangeData.Mall.Data.GetSkuPromotionQuery;

namespace ShopServer
{
    public static partial class ShopServerApp
    {
        public const string IdentityCookieName = ".YH.Mobile.Identity";

        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// Builds the server with a fresh store from seed.json; args as on the command line (e.g. --urls).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var store = Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            // The store is the app's service too, so that a test in this process may act as Xendit on it (Store.PayInvoice).
            builder.Services.AddSingleton(store);
            var app = builder.Build();

            // Account
            Map<UserAccountQuery>(app, "/Account/Login", (http, query) =>
            {
                var customer = store.FindCustomer(query?.Username, query?.Password);
                if (customer == null)
                {
                    return Fail("LoginFailed", "Wrong user name or password.");
                }
                http.Response.Cookies.Append(IdentityCookieName, store.StartSession(customer.Id), new CookieOptions { HttpOnly = true });
                return Ok(store.GetAppUserInfo(customer));
            });
            Map<object>(app, "/Account/GuestLogin", (http, _) =>
            {
                http.Response.Cookies.Append(IdentityCookieName, store.StartSession(0), new CookieOptions { HttpOnly = true });
                return Ok();
            });
            Map<object>(app, "/Account/Logout", (http, _) =>
            {
                store.EndSession(http.Request.Cookies[IdentityCookieName]);
                http.Response.Cookies.Delete(IdentityCookieName);
                return Ok();
            });
            MapForCustomer<object>(app, store, "/Account/GetAppUserInfo", (customer, _) => Ok(store.GetAppUserInfo(customer)));
            MapForCustomer<bool>(app, store, "/Account/GetCustomerBaseInfo", (customer, _) => Ok(store.GetCustomerBase(customer)));
            MapForCustomer<EMallType>(app, store, "/Customer/BuyerCenter", (customer, mallType) => Ok(store.GetBuyerCenter(customer, mallType)));
            MapForCustomer<object>(app, store, "/Customer/GetAgencyAssignmentList", (customer, _) => Ok(store.GetAgencyAssignments(customer)));
            MapForCustomer<CustomerLoginActiveQueryModel>(app, store, "/Customer/SwitchAgency", (customer, query) =>
            {
                var assignment = store.SwitchAgency(customer, query?.AgencyId ?? 0);
                return assignment == null ? Fail("400", "The customer is not assigned to this agency.") : Ok(assignment);
            });

            // Shelf and categories: a signed-in customer sees its agency's, a visitor the agency it names.
            Map<MallHomeShelfQuery>(app, "/Shelf/HomeShelf", (http, query) =>
                Ok(store.GetHomeShelf(GetAgencyId(store, http, query?.AgencyId ?? 0))));
            Map<MallGroupInfoQuery>(app, "/ProductGroup/GetMallGroupInfo", (http, query) =>
                Ok(store.GetMallGroupInfo(GetAgencyId(store, http, query?.AgencyId ?? 0), query?.MallType ?? EMallType.Group, query?.GetImg ?? true)));
            Map<SubGroupVarietyListQuery>(app, "/ProductGroup/GetSubGroupVarietyList", (http, query) =>
                Ok(store.GetSubGroups(query?.Pid ?? 0)));

            // Cart
            MapForCustomer<bool>(app, store, "/ShoppingCar/GetShoppingCarCount", (customer, _) => Ok(store.GetCartCount(customer)));
            MapForCustomer<bool>(app, store, "/ShoppingCar/List", (customer, _) => Ok(store.GetCart(customer)));
            MapForCustomer<AddProductToCar>(app, store, "/ShoppingCar/AddProduct", (customer, products) =>
                Answer(store.AddToCart(customer, products), () => Ok(store.GetCartCount(customer))));
            MapForCustomer<ChangeCarCountModel>(app, store, "/ShoppingCar/ChangeCarCount", (customer, change) =>
                Answer(store.ChangeCartCount(customer, change), Ok));
            MapForCustomer<RemoveCartProductModel>(app, store, "/ShoppingCar/DeleteProduct", (customer, model) =>
            {
                store.RemoveCartLines(customer, model?.CarIds);
                return Ok();
            });
            MapForCustomer<AddProductToCar>(app, store, "/ShoppingCar/GetSkusProms", (customer, products) => Ok(store.MatchPromotions(products)));
            MapForCustomer<bool>(app, store, "/ShoppingCar/GetTimeWarningForOrder", (customer, _) => Ok(store.GetTimeWarning(customer, DateTime.Now)));

            // Products: priced in their mall; a signed-in customer also gets how many it bought.
            Map<ProducInfoQuery>(app, "/Shelf/GetProductInfo", (http, query) =>
            {
                var product = store.GetProductInfo(query?.ProductId ?? 0, GetCustomer(store, http));
                return product == null ? Fail("400", "The product does not exist.") : Ok(product);
            });
            Map<ProductInfoListQuery>(app, "/Shelf/GetProductInfoList", (http, query) =>
                Ok(store.GetProductInfoList(query ?? new ProductInfoListQuery(), GetCustomer(store, http))));
            Map<GroupVarietyQuery>(app, "/Shelf/GetGroupVariety", (http, query) =>
            {
                var groupVariety = store.GetGroupVariety(query?.Id ?? 0, query?.Type ?? EGroupVarietyType.Group);
                return groupVariety == null ? Fail("400", "The group does not exist.") : Ok(groupVariety);
            });

            // Promotions and flash sales
            Map<MobileGetSkuPromotionQuery>(app, "/Promotion/GetSkuPromotions", (http, query) => Ok(store.GetSkuPromotions(query?.SkuId ?? 0)));
            Map<VisitorUserInfo>(app, "/Promotion/GetOrderPromotions", (http, _) => Ok(store.GetOrderPromotions()));
            Map<GetOnePromotionProductQuery>(app, "/Promotion/GetOnePromotionProduct", (http, query) =>
            {
                var promotion = store.GetOnePromotionProduct(query?.PromotionId ?? 0);
                return promotion == null ? Fail("400", "The promotion does not exist.") : Ok(promotion);
            });
            foreach (var filterType in new[] { "Underway", "Pending", "Next" })
            {
                Map<VisitorUserInfo>(app, "/Miaosha/" + filterType, (http, visitor) =>
                    Ok(store.GetFlashSale(GetAgencyId(store, http, visitor?.AgencyId ?? 0), filterType, DateTime.Now)));
            }
            Map<GetMiaoshaByIdQueryModel>(app, "/Miaosha/GetMiaosha", (http, query) =>
            {
                var flashSale = store.GetFlashSale(query?.Id ?? 0);
                return flashSale == null ? Fail("400", "The flash sale does not exist.") : Ok(flashSale);
            });
            Map<MiaoshaProductQueryModel>(app, "/Miaosha/GetProductList", (http, query) =>
                Ok(store.GetFlashSaleProducts(query?.PromotionId ?? 0, query?.Page ?? 0, query?.Size ?? 0)));
            Map<MiaoshaProductQuery>(app, "/Miaosha/CheckSkus", (http, query) => Ok(store.CheckFlashSaleSkus(query?.SkuIds)));

            // Favourites: GetCollection takes productId from the query string, else from the body.
            MapForCustomer<CollectionQuery>(app, store, "/Collection/GetCollection", (http, customer, query) =>
            {
                long.TryParse(http.Request.Query["productId"], out var productId);
                return Ok(store.GetCollection(customer, productId > 0 ? productId : query?.ProductId ?? 0));
            });
            MapForCustomer<SetCollectionParameter>(app, store, "/Collection/SetCollection", (customer, parameter) =>
                Answer(store.SetCollection(customer, parameter), Ok));
            MapForCustomer<CollectionListQuery>(app, store, "/Collection/GetCollectionProductList", (customer, query) =>
                Ok(store.GetCollectionProducts(customer, query?.MallType ?? EMallType.Group, query?.Page ?? 0, query?.Size ?? 0)));

            // Search
            Map<object>(app, "/Search/GetHotSearchKeywords", (http, _) => Ok(store.GetHotSearchKeywords()));
            MapForCustomer<object>(app, store, "/Search/GetMySearchLog", (customer, _) => Ok(store.GetSearchLog(customer)));
            MapForCustomer<string>(app, store, "/Search/Search", (customer, keyword) =>
            {
                store.RecordSearch(customer, keyword);
                return Ok();
            });

            // Vouchers
            MapForCustomer<VoucherReleaseQuery>(app, store, "/Voucher/GetAvailableReleaseList", (customer, query) =>
                Ok(store.GetAvailableReleases(customer, query ?? new VoucherReleaseQuery(), DateTime.Now)));
            MapForCustomer<VoucherAwardParameter>(app, store, "/Voucher/CreateVoucherAward", (customer, parameter) =>
                Answer(store.ClaimVoucher(customer, parameter?.VoucherId ?? 0, DateTime.Now), () => Ok(new CommonResult { IsSuccess = true })));
            MapForCustomer<VoucherDetailParameter>(app, store, "/Voucher/GetVoucherReleaseDetail", (customer, parameter) =>
            {
                var voucher = store.GetVoucherReleaseDetail(customer, parameter?.Id ?? 0, DateTime.Now);
                return voucher == null ? Fail("400", "The voucher does not exist.") : Ok(voucher);
            });
            MapForCustomer<VoucherAwardQuery>(app, store, "/Voucher/GetOwnedVoucherList", (customer, query) =>
                Ok(store.GetOwnedVouchers(customer, query ?? new VoucherAwardQuery(), DateTime.Now)));
            MapForCustomer<object>(app, store, "/Voucher/GetShopVoucherCount", (customer, _) => Ok(store.GetVoucherCount(customer, DateTime.Now)));
            MapForCustomer<VoucherAwardQuery>(app, store, "/Voucher/GetVoucherChooseSet", (customer, query) =>
                Ok(store.GetVoucherChooseSet(customer, query ?? new VoucherAwardQuery(), DateTime.Now)));
            MapShopping(app, store);
            MapCheckout(app, store);

            MapTrades(app, store);
            MapRewards(app, store);
            MapMessages(app, store);
            MapComplaints(app, store);
            MapAccounts(app, store);

            return app;
        }

        /// <summary>
        /// Answers POST <paramref name="url"/>: the body is read as <typeparamref name="TData"/> (default when empty).
        /// </summary>
        private static void Map<TData>(WebApplication app, string url, Func<HttpContext, TData, JsonData> answer)
        {
            app.MapPost(url, async (HttpContext http) =>
            {
                string body;
                using (var reader = new StreamReader(http.Request.Body))
                {
                    body = await reader.ReadToEndAsync();
                }
                var data = string.IsNullOrWhiteSpace(body) ? default : JsonConvert.DeserializeObject<TData>(body);
                http.Response.ContentType = "application/json";
                await http.Response.WriteAsync(JsonConvert.SerializeObject(answer(http, data)));
            });
        }

        /// <summary>
        /// Answers like <see cref="Map{TData}"/> for the session's customer; without one, err_code "401".
        /// </summary>
        private static void MapForCustomer<TData>(WebApplication app, Store store, string url, Func<Customer, TData, JsonData> answer)
        {
            MapForCustomer<TData>(app, store, url, (http, customer, data) => answer(customer, data));
        }

        private static void MapForCustomer<TData>(WebApplication app, Store store, string url, Func<HttpContext, Customer, TData, JsonData> answer)
        {
            Map<TData>(app, url, (http, data) =>
            {
                var customer = GetCustomer(store, http);
                return customer == null ? Fail("401", "Please log in.") : answer(http, customer, data);
            });
        }

        /// <summary>
        /// Gets the session's customer, or null for a visitor.
        /// </summary>
        private static Customer GetCustomer(Store store, HttpContext http) => store.GetSessionCustomer(http.Request.Cookies[IdentityCookieName]);

        private static long GetAgencyId(Store store, HttpContext http, long visitorAgencyId)
        {
            return GetCustomer(store, http)?.AgencyId ?? visitorAgencyId;
        }

        private static JsonData Answer(string error, Func<JsonData> success) => error == null ? success() : Fail("400", error);

        private static JsonData Ok() => new JsonData { IsSuccess = true, ErrCode = "0" };

        private static JsonData Ok<T>(T data) => new JsonData<T>(data);

        private static JsonData Fail(string code, string message) => new JsonData { ErrCode = code, ErrMsg = message };
    }
}
