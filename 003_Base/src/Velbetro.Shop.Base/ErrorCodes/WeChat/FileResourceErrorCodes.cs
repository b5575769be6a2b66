/*
 * Error codes for the file resource function of the WeChat module, each a three-digit suffix
 * placed after FunctionCode "10".
 */
namespace Velbetro.Shop.Base.ErrorCodes.WeChat
{
    public class FileResourceErrorCodes
    {
        /// <summary>
        /// Through WeChatFunctionCodes.GetErrorCode, FileIsNotExist "002" becomes "A0410002".
        /// </summary>
        public const string FunctionCode = WeChatFunctionCodes.FileResource;

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 文件不存在
        /// </summary>
        public const string FileIsNotExist = "002";
        /// <summary>
        /// 文件不存在
        /// </summary>
        public const string FileIsNotExistWithParam = "003";
    }
}
