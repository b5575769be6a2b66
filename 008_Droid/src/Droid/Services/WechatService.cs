/*
 * Lets shared code sign in and pay through the WeChat Android SDK. One lazily created API object
 * sends the requests. One event-handler object receives the SDK's responses, which
 * WXPayEntryActivity passes in through HandleIntent. Login and Pay store their result callback on
 * that handler before sending, so each response goes to the callback set most recently for its
 * type. The callbacks are never cleared.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Modelmsg;
using Com.Tencent.MM.Opensdk.Modelpay;
using Com.Tencent.MM.Opensdk.Openapi;
using Velbetro.Shop.MobileApp.Data.Models;
using Velbetro.Shop.MobileApp.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Velbetro.Shop.MobileApp.Droid.Services.WechatService))]
namespace Velbetro.Shop.MobileApp.Droid.Services
{
    public class WechatService : IWechatService
    {
        private static readonly object locker = new object();

        private static IWXAPI api;

        /// <summary>
        /// Created and registered with the app ID on first access under a lock, so concurrent first
        /// calls share one instance. Using the application context keeps it independent of any
        /// activity.
        /// </summary>
        private static IWXAPI Api
        {
            get
            {
                lock (locker)
                {
                    if (api == null)
                    {
                        api = WXAPIFactory.CreateWXAPI(Application.Context, "YOUR_WECHAT_APP_ID", false); 
                        api.RegisterApp("YOUR_WECHAT_APP_ID");
                    }

                    return api;
                }
            }
        }

        #region Class

        /// <summary>
        /// Extends Java.Lang.Object so the SDK's Java side can call it through IWXAPIEventHandler.
        /// </summary>
        private class WXAPIEventHandler : Java.Lang.Object, IWXAPIEventHandler
        {
            private static readonly object locker = new object();

            private static WXAPIEventHandler instance;

            public static WXAPIEventHandler Instance
            {
                get
                {
                    lock (locker)
                    {
                        if (instance == null)
                        {
                            instance = new WXAPIEventHandler();
                        }

                        return instance;
                    }
                }
            }

            /// <summary>
            /// Each property holds only the latest callback, and a new Login or Pay call replaces
            /// the previous one.
            /// </summary>
            public WechatApiRespHandler PayHandler { get; set; }
            public WechatApiRespHandler LoginHandler { get; set; }

            private WXAPIEventHandler()
            {

            }

            public void OnReq(BaseReq req)
            {
            }

            public void OnResp(BaseResp resp)
            {
                // Fields common to every response are copied first, and the cases below add the
                // type-specific ones.
                var response = new WechatApiResp
                {
                    ErrCode = (WechatErrorCode)resp.ErrCode,
                    ErrStr = resp.ErrStr,
                    Transaction = resp.Transaction,
                    OpenId = resp.OpenId,
                };

                // Login and payment responses are filled in and delivered only when their callback
                // is set. Other response types reach no callback.
                switch (resp.Type)
                {
                    case ConstantsAPI.CommandSendauth:
                        if (LoginHandler != null)
                        {
                            var sendAuthResp = (SendAuth.Resp)resp;
                            response.Code = sendAuthResp.Code;
                            response.State = sendAuthResp.State;
                            response.Url = sendAuthResp.Url;
                            response.Lang = sendAuthResp.Lang;
                            response.Country = sendAuthResp.Country;

                            LoginHandler(response);
                        }
                        break;
                    case ConstantsAPI.CommandPayByWx:
                        if (PayHandler != null)
                        {
                            var payResp = (PayResp)resp;
                            response.PrepayId = payResp.PrepayId;
                            response.ReturnKey = payResp.ReturnKey;
                            response.ExtData = payResp.ExtData;

                            PayHandler(response);
                        }
                        break;
                }

                // Any non-OK result shows a toast, even when no callback got the response. The
                // toast uses the SDK's error text, or the error code's description when that text
                // is null.
                if (response.ErrCode != WechatErrorCode.OK)
                {
                    Toast.MakeText(Application.Context, response.ErrStr ?? response.ErrCode.GetDescription(), ToastLength.Short).Show();
                }
            }
        }

        #endregion

        /// <summary>
        /// Static so the entry activity can call it without an instance. The SDK decodes the intent
        /// and calls OnResp on the shared handler.
        /// </summary>
        public static void HandleIntent(Intent intent)
        {
            Api.HandleIntent(intent, WXAPIEventHandler.Instance);
        }

        public bool AppInstalled()
        {
            return Api.IsWXAppInstalled;
        }

        public bool PaySupported()
        {
            // Payment needs the app installed and its reported API level at or above this fixed
            // minimum.
            return AppInstalled() && Api.WXAppSupportAPI >= 570425345;
        }

        public void Login(string state, WechatApiRespHandler loginResultHandler)
        {
            WXAPIEventHandler.Instance.LoginHandler = loginResultHandler;

            // The state string travels with the request and comes back in the response's State
            // field.
            var authReq = new SendAuth.Req
            {
                Scope = "snsapi_userinfo",
                State = state
            };

            bool sended = Api.SendReq(authReq);
        }

        public void Pay(WechatPayParams payParams, WechatApiRespHandler payResultHandler)
        {
            WXAPIEventHandler.Instance.PayHandler = payResultHandler;

            // Each field is copied unchanged from payParams, with NonceString and Package mapped
            // to the SDK's NonceStr and PackageValue.
            var req = new PayReq
            {
                AppId = payParams.AppId,
                PartnerId = payParams.PartnerId,
                PrepayId = payParams.PrepayId,
                NonceStr = payParams.NonceString,
                TimeStamp = payParams.TimeStamp,
                PackageValue = payParams.Package,
                Sign = payParams.Sign
            };

            Api.SendReq(req);
        }
    }
}
