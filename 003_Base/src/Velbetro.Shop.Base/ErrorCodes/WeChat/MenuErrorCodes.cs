namespace Velbetro.Shop.Base.ErrorCodes.WeChat
{
    public class MenuErrorCodes
    {
        /// <summary>
        /// 菜单功能码
        /// </summary>
        public const string FunctionCode = WeChatFunctionCodes.Menu;

        /// <summary>
        /// 删除菜单 错误
        /// </summary>
        public const string MenuDeletedErrCode = "001";
        /// <summary>
        /// 删除子菜单 错误
        /// </summary>
        public const string ChildMenuDeletedErrCode = "002";
        /// <summary>
        /// 删除父菜单 错误
        /// </summary>
        public const string ParentMenuDeletedErrCode = "003";
        /// <summary>
        /// 一级菜单数量 错误
        /// </summary>
        public const string FirstLevelCountErrCode = "004";
        /// <summary>
        /// 二级菜单数量 错误
        /// </summary>
        public const string SecondLevelCountErrCode = "005";
        /// <summary>
        /// 一级菜单名称长度 错误
        /// </summary>
        public const string FirstLevelTextCountErrCode = "006";
        /// <summary>
        /// 二级菜单名称长度 错误
        /// </summary>
        public const string SecondLevelTextCountErrCode = "007";
        /// <summary>
        /// 菜单名称不能为空
        /// </summary>
        public const string NamenErrCode = "008";
        /// <summary>
        /// 菜单名称重复
        /// </summary>
        public const string NameRepetitionErrCode = "009";
        /// <summary>
        /// 回复消息内容不能为空
        /// </summary>
        public const string ReplyContentErrCode = "010";
        /// <summary>
        /// 回复消息素材不能为空
        /// </summary>
        public const string ReplyFileErrCode = "011";
        /// <summary>
        /// 菜单活动内容不能为空
        /// </summary>
        public const string ActivityContentErrCode = "012";
        /// <summary>
        /// 跳转链接不能为空
        /// </summary>
        public const string SkipLinkErrCode = "013";
        /// <summary>
        /// 菜单分组URL内容不能为空
        /// </summary>
        public const string LinkUrlErrCode = "014";
        /// <summary>
        /// 菜单响应不能为空
        /// </summary>
        public const string MenuActionErrCode = "015";
        /// <summary>
        /// 无效的公众账号
        /// </summary>
        public const string OfficialAccountErrCode = "016";
    }
}
