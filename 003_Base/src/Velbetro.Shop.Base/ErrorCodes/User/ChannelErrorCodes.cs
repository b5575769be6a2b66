/*
 * Error codes for the notification channel function, FunctionCode "06" under User; combined with
 * ModuleCodes.User by ErrorCodeHelper.GetFullErrorCode, ChannelIsNotExist gives "A0206002".
 */
namespace Velbetro.Shop.Base.ErrorCodes.User
{
    public class ChannelErrorCodes
    {
        public const string FunctionCode = "06";
        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 通知渠道不存在
        /// </summary>
        public const string ChannelIsNotExist = "002";
        /// <summary>
        /// 通知渠道不存在
        /// </summary>
        public const string ChannelIsNotExistWithParam = "003";
    }
}
