/*
 * Error codes for the official account function of the WeChat module, each a three-digit suffix
 * placed after FunctionCode "04".
 */
namespace Velbetro.Shop.Base.ErrorCodes.WeChat
{
    public class WechatAccountErrorCodes
    {
        /// <summary>
        /// GetErrorCode passes this same "04" as module, so AccountIsNotExist becomes "A0404002".
        /// </summary>
        public const string FunctionCode = WeChatFunctionCodes.WechatAccount;

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 公众账号不存在
        /// </summary>
        public const string AccountIsNotExist = "002";
        /// <summary>
        /// 公众账号不存在
        /// </summary>
        public const string AccountIsNotExistWithParam = "003";
    }
}
