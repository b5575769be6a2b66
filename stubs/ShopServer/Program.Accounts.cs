// Part of the stand-in for the shop's back end (not in this code): the endpoints of registering a shop (the register
// form's data, the checks of a user name and mobile number, registering and registering again), of uploading one
// image, of the passwords (change, and reset with an SMS code) and of a salesman's register QR code. The rules are
// the Store's (Store.Accounts.cs).
using System;
using Microsoft.AspNetCore.Builder;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Velbetro.Shop.WX.ExchangeData.Models.Parameters;

namespace ShopServer
{
    public static partial class ShopServerApp
    {
        private static void MapAccounts(WebApplication app, Store store)
        {
            // The register form
            Map<long>(app, "/Register/GetShopTypies", (http, headCId) => Ok(store.GetShopTypes(headCId)));
            Map<long>(app, "/Register/GetChannels", (http, agencyId) => Ok(store.GetChannels(agencyId)));
            Map<CommonParam>(app, "/Register/MatchAgencyChannel", (http, position) =>
            {
                var channel = store.MatchAgencyChannel(position?.Latitude ?? 0, position?.Longitude ?? 0);
                return channel == null ? Fail("400", "No agency serves this place yet.") : Ok(channel);
            });
            Map<CommonParam>(app, "/Register/MatchBlock", (http, position) => Ok(store.MatchBlocks(position ?? new CommonParam())));
            Map<object>(app, "/Common/GetStateRegion", (http, _) => Ok(store.GetCountry()));
            Map<string>(app, "/Common/GetRegions", (http, code) =>
            {
                var province = store.GetProvince(code);
                return province == null ? Fail("400", "The province does not exist.") : Ok(province);
            });
            Map<UploadFileInfo>(app, "/Common/UploadImg", (http, file) =>
            {
                var id = store.UploadImage(GetCustomer(store, http), file ?? new UploadFileInfo());
                return id == 0 ? Fail("400", "The image could not be read.") : Ok(id);
            });

            // Checks and registering
            Map<string>(app, "/Register/CheckUserName", (http, userName) => Answer(store.CheckUserName(userName), Ok));
            Map<CommonParam>(app, "/Register/CheckMobile", (http, query) => Answer(store.CheckMobile(query?.Mobile), Ok));
            Map<CustomerQueryModel>(app, "/Register/CheckUserNameMultipleLogin", (http, query) =>
            {
                var customer = store.FindCustomer(query?.UserNames?.Count > 0 ? query.UserNames[0] : null);
                if (customer == null)
                {
                    return Ok<CustomerBaseResult>(null);
                }
                return customer.AgencyIds.Contains(query.AgencyId)
                    ? Fail("A0219001", "This user is already registered with this agency.")
                    : Fail("A0219002", "The user name is taken. If it is yours, register your shop with this agency too?");
            });
            Map<CustomerQueryModel>(app, "/Register/GetCustomerBaseAndUidByUserName", (http, query) =>
            {
                var customer = store.GetCustomerBaseAndUid(query?.UserNames?.Count > 0 ? query.UserNames[0] : null);
                return customer == null ? Fail("400", "The user does not exist.") : Ok(customer);
            });
            Map<string>(app, "/Register/SendMsgCode", (http, mobile) => Answer(store.SendRegisterCode(mobile, DateTime.Now), Ok));
            foreach (var url in new[] { "/Register/RegisterByAccount", "/Register/RegisterPost" })
            {
                Map<RegisterInfo>(app, url, (http, info) =>
                {
                    var (id, error) = store.Register(info, DateTime.Now);
                    return Answer(error, () => Ok(id));
                });
            }
            Map<RegisterInfo>(app, "/Register/AgainRegister", (http, info) =>
            {
                var (id, error) = store.RegisterAgain(info ?? new RegisterInfo(), DateTime.Now);
                return Answer(error, () => Ok(id));
            });
            Map<string>(app, "/Register/GetRegister", (http, uid) =>
            {
                var registration = store.GetRegistration(uid);
                return registration == null ? Fail("400", "The registration does not exist.") : Ok(registration);
            });

            // Passwords: the SMS code is sent (kept and written on the console), never answered.
            Map<MobileForVerCodeQuery>(app, "/Account/SentOTP", (http, query) =>
                Answer(store.SendResetPasswordCode(query?.UserName, query?.Mobile, DateTime.Now), Ok));
            Map<UserAccountQuery>(app, "/Account/ResetPasswordByOTPTokenAsync", (http, query) => Answer(store.ResetPassword(query, DateTime.Now), Ok));
            MapForCustomer<UserAccountSettingQuery>(app, store, "/Account/ChangePassword", (customer, query) => Answer(store.ChangePassword(customer, query), Ok));

            // A salesman's register QR code
            MapForCustomer<long>(app, store, "/Customer/GetSalesmanQrcodeDeliveryShops", (customer, agencyId) => Ok(store.GetDeliveryShops(agencyId)));
        }
    }
}
