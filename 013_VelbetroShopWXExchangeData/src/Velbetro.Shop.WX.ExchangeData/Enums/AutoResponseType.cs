namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    /// <summary>
    /// 微信公众号 自动回复类型 枚举
    /// </summary>
    public enum AutoResponseType
    {
        /// <summary>
        /// 默认自动回复
        /// </summary>
        Default = 1,
        /// <summary>
        /// 关注后自动回复
        /// </summary>
        Subscribe = 2,
        /// <summary>
        /// 关键词自动回复
        /// </summary>
        Keywords = 3,
        /// <summary>
        /// 活动成功后自动回复
        /// </summary>
        ActivitySuc = 4,
        /// <summary>
        /// 活动失败后自动回复
        /// </summary>
        ActivityFail = 5,
        /// <summary>
        /// 积分查询后自动回复
        /// </summary>
        CreditCheck = 6
    }
}
