/*
 * Error codes for the news resource function of the WeChat module, each a three-digit suffix
 * placed after FunctionCode "11".
 */
namespace Velbetro.Shop.Base.ErrorCodes.WeChat
{
    public class NewsResourceErrorCodes
    {
        /// <summary>
        /// Through WeChatFunctionCodes.GetErrorCode, NewsIsNotExist "002" becomes "A0411002".
        /// </summary>
        public const string FunctionCode = WeChatFunctionCodes.NewsResource;

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 数据不存在
        /// </summary>
        public const string NewsIsNotExist = "002";
        /// <summary>
        /// 数据不存在
        /// </summary>
        public const string NewsIsNotExistWithParam = "003";
    }
}
