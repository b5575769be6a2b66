namespace Velbetro.Shop.Base.ErrorCodes.WeChat
{
    /// <summary>
    /// 微信用户 模块的错误码
    /// </summary>
    public class WxUserErrorCodes
    {

        /// <summary>
        /// 微信用户功能码
        /// </summary>
        public const string FunctionCode = WeChatFunctionCodes.WxUser;

        /// <summary>
        /// 公众id不合规
        /// </summary>
        public const string WechatAccountIdIllegality = "001";

        /// <summary>
        /// 标签获取失败
        /// </summary>
        public const string WxUserTagsGetFailure = "002";

        /// <summary>
        /// 无效的Uid
        /// </summary>
        public const string UidIllegality = "003";

        /// <summary>
        /// 微信用户获取失败
        /// </summary>
        public const string WxUserGetFailure = "004";

        /// <summary>
        /// 微信用户详情获取失败
        /// </summary>
        public const string WxUserDetailGetFailure = "005";

        /// <summary>
        /// 无效的微信用户id
        /// </summary>
        public const string WxUserIdIllegality = "006";

        /// <summary>
        /// 微信用户摘要获取失败
        /// </summary>
        public const string WxUserSummaryGetFailure = "007";

        /// <summary>
        /// 无效的地区代码
        /// </summary>
        public const string AreaIdIllegality = "008";

        /// <summary>
        /// 地区标签名称为空
        /// </summary>
        public const string AreaNameNull = "009";

        /// <summary>
        /// 公众号获取失败
        /// </summary>
        public const string OfficialAccountGetFailure = "010";

        /// <summary>
        /// 无效的微信用户标签id
        /// </summary>
        public const string WxUserTagIdIllegality = "011";

        /// <summary>
        /// 没有查询到需要同步的微信用户
        /// </summary>
        public const string NoneWxUserNeedSyncTags = "012";

        /// <summary>
        /// 微信用户标签名称
        /// </summary>
        public const string WxUserTagNameNull = "013";

        /// <summary>
        /// 微信标签创建失败
        /// </summary>
        public const string WxTagCreateFailure = "014";

        /// <summary>
        /// 微信标签取消失败
        /// </summary>
        public const string WxTagCancelFailure = "015";
        /// <summary>
        /// 微信标签设置失败
        /// </summary>
        public const string WxTagSetFailure = "016";
        /// <summary>
        /// 公众账号与微信用户不匹配
        /// </summary>
        public const string WechatAccountIdNotMatch = "017";
        /// <summary>
        /// 微信标签设置失败
        /// </summary>
        public const string WxUserSetAreaTagFailure = "018";

        /// <summary>
        /// 微信变更地区标签失败
        /// </summary>
        public const string WxUserChangeAreaTagFailure = "019";
    }
}
