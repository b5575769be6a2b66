/*
 * Error codes for the resource group function of the WeChat module, each a three-digit suffix
 * placed after FunctionCode "09".
 */
namespace Velbetro.Shop.Base.ErrorCodes.WeChat
{
    public class ResourceGroupErrorCodes
    {
        /// <summary>
        /// Through WeChatFunctionCodes.GetErrorCode, GroupIsNotExist "002" becomes "A0409002".
        /// </summary>
        public const string FunctionCode = WeChatFunctionCodes.ResourceGroup;

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 资源组不存在
        /// </summary>
        public const string GroupIsNotExist = "002";
        /// <summary>
        /// 资源组不存在
        /// </summary>
        public const string GroupIsNotExistWithParam = "003";
    }
}
