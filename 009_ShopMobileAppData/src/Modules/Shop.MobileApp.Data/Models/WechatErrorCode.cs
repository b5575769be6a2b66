/*
 * Defines WeChat result codes and maps each known code to a fixed user-facing Chinese message.
 */
namespace Velbetro.Shop.MobileApp.Data.Models
{
    public enum WechatErrorCode
    {
        OK = 0,
        Common = -1,
        UserCancel = -2,
    }
    public static class WechatErrorCodeExtensions
    {
        public static string GetDescription(this WechatErrorCode errorCode)
        {
            switch (errorCode)
            {
                case WechatErrorCode.OK:
                    return "支付成功";
                case WechatErrorCode.Common:
                    return "支付失败";
                case WechatErrorCode.UserCancel:
                    return "取消授权";
                // Undefined values fall back to ToString, which yields the number, so
                // (WechatErrorCode)(-5) gives "-5".
                default:
                    return errorCode.ToString();
            }
        }
    }
}
