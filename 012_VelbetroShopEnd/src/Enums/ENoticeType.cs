namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum ENoticeType
    {
        /// <summary>
        /// 资格认证成功
        /// </summary>
        AuditSuccess = 1,

        /// <summary>
        /// 新配送任务
        /// </summary>
        DeliveryNewTask = 2,

        /// <summary>
        /// 发货通知
        /// </summary>
        DeliveryTrade = 3,

        /// <summary>
        /// 订单完成
        /// </summary>
        TradeComplete = 4,

        /// <summary>
        /// 抢单信息过期
        /// </summary>
        ContendOrderTimeout = 5,

        /// <summary>
        /// 自定义消息
        /// </summary>
        Custom = 6,

        /// <summary>
        /// 更新店铺审核结果
        /// </summary>
        AuditUpdateShop = 7,

        /// <summary>
        /// 代下订单发货
        /// </summary>
        DeliveryTrade4Staff = 8,

        /// <summary>
        /// 代下订单完成
        /// </summary>
        TradeComplete4Staff = 9,

        /// <summary>
        /// 销售指标
        /// </summary>
        SalesQuota = 10,

        /// <summary>
        /// 市场任务
        /// </summary>
        NewMarketTask = 11,

        /// <summary>
        /// 未完成任务
        /// </summary>
        UncompletedTask = 12
    }
}
