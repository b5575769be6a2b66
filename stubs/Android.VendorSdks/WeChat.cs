// Headless stand-in for the WeChat OpenSDK on Android, written from the Android head's uses. The WeChat app is not
// installed on this phone: the API says so, sends no request (SendReq answers false) and no answer comes back
// (HandleIntent finds none in an intent).
using Android.Content;

namespace Com.Tencent.MM.Opensdk.Modelbase
{
    public abstract class BaseReq : Java.Lang.Object
    {
    }

    public abstract class BaseResp : Java.Lang.Object
    {
        public int ErrCode { get; set; }
        public string ErrStr { get; set; }
        public string Transaction { get; set; }
        public string OpenId { get; set; }

        // The kind of request answered (ConstantsAPI).
        public abstract int Type { get; }
    }

    public static class ConstantsAPI
    {
        public const int CommandSendauth = 1;
        public const int CommandPayByWx = 5;
    }
}

namespace Com.Tencent.MM.Opensdk.Modelmsg
{
    using Com.Tencent.MM.Opensdk.Modelbase;

    // Login through WeChat.
    public static class SendAuth
    {
        public class Req : BaseReq
        {
            public string Scope { get; set; }
            public string State { get; set; }
        }

        public class Resp : BaseResp
        {
            public string Code { get; set; }
            public string State { get; set; }
            public string Url { get; set; }
            public string Lang { get; set; }
            public string Country { get; set; }

            public override int Type => ConstantsAPI.CommandSendauth;
        }
    }
}

namespace Com.Tencent.MM.Opensdk.Modelpay
{
    using Com.Tencent.MM.Opensdk.Modelbase;

    public class PayReq : BaseReq
    {
        public string AppId { get; set; }
        public string PartnerId { get; set; }
        public string PrepayId { get; set; }
        public string NonceStr { get; set; }
        public string TimeStamp { get; set; }
        public string PackageValue { get; set; }
        public string Sign { get; set; }
    }

    public class PayResp : BaseResp
    {
        public string PrepayId { get; set; }
        public string ReturnKey { get; set; }
        public string ExtData { get; set; }

        public override int Type => ConstantsAPI.CommandPayByWx;
    }
}

namespace Com.Tencent.MM.Opensdk.Openapi
{
    using Com.Tencent.MM.Opensdk.Modelbase;

    public interface IWXAPIEventHandler
    {
        void OnReq(BaseReq req);
        void OnResp(BaseResp resp);
    }

    public interface IWXAPI
    {
        bool IsWXAppInstalled { get; }

        // The API level of the installed WeChat app (0 without one).
        int WXAppSupportAPI { get; }

        bool RegisterApp(string appId);

        // Hands WeChat's request or answer in the intent to the handler; false when the intent holds none.
        bool HandleIntent(Intent intent, IWXAPIEventHandler handler);

        // Sends the request to the WeChat app; false when it cannot.
        bool SendReq(BaseReq req);
    }

    public static class WXAPIFactory
    {
        public static IWXAPI CreateWXAPI(Context context, string appId, bool checkSignature) => new NoWeChatApi();

        sealed class NoWeChatApi : IWXAPI
        {
            public bool IsWXAppInstalled => false;

            public int WXAppSupportAPI => 0;

            public bool RegisterApp(string appId) => false;

            public bool HandleIntent(Intent intent, IWXAPIEventHandler handler) => false;

            public bool SendReq(BaseReq req) => false;
        }
    }
}
