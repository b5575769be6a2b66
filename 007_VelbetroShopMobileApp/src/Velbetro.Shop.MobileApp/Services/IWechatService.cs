using Velbetro.Shop.MobileApp.Data.Models;

namespace Velbetro.Shop.MobileApp.Services
{
    /// <summary>
    /// Called with WeChat's answer to a login or a payment.
    /// </summary>
    public delegate void WechatApiRespHandler(WechatApiResp resp);

    /// <summary>
    /// Login and payment through the WeChat app.
    /// </summary>
    public interface IWechatService
    {
        bool AppInstalled();

        bool PaySupported();

        void Login(string state, WechatApiRespHandler loginResultHandler);

        void Pay(WechatPayParams payParams, WechatApiRespHandler payResultHandler);
    }
}
