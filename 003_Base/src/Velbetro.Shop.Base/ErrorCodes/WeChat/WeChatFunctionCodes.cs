namespace Velbetro.Shop.Base.ErrorCodes.WeChat
{
    public class WeChatFunctionCodes
    {
        /// <summary>
        /// 活动功能编码
        /// </summary>
        internal const string Activity = "01";

        /// <summary>
        ///  菜单功能编码
        /// </summary>
        internal const string Menu = "02";

        /// <summary>
        /// 消息功能编码
        /// </summary>
        internal const string Msg = "03";

        /// <summary>
        /// 公众号 功能编码
        /// </summary>
        internal const string WechatAccount = "04";
        /// <summary>
        /// 二维码 功能编码
        /// </summary>
        internal const string QrCode = "05";
        /// <summary>
        /// 红包 功能编码
        /// </summary>
        internal const string RedEnvelope = "06";
        /// <summary>
        /// 投票 功能编码
        /// </summary>
        internal const string Vote = "07";
        /// <summary>
        /// 微信用户 功能编码
        /// </summary>
        internal const string WxUser = "08";
        /// <summary>
        /// 资源组 功能编码
        /// </summary>
        internal const string ResourceGroup = "09";
        /// <summary>
        /// 文件素材 功能编码
        /// </summary>
        internal const string FileResource = "10";
        /// <summary>
        /// 图文素材 功能编码
        /// </summary>
        internal const string NewsResource = "11";

        public static string GetErrorCode(string functionCode, string errorCode)
        {
            return ErrorCodeHelper.GetFullErrorCode(ModuleCodes.WeChat, functionCode, errorCode);
        }
    }
}
