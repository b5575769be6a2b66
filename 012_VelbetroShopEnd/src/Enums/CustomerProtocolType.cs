namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 客户协议类型
    /// </summary>
    public enum ECustomerProtocolType
    {
        /// <summary>
        /// AMS PC 后台客户
        /// </summary>
        AMS = 1,

        /// <summary>
        /// 微信公众号客户
        /// </summary>
        WechatMS = 2,

        /// <summary>
        /// A2D 客户
        /// </summary>
        A2D = 3,
    }
}
