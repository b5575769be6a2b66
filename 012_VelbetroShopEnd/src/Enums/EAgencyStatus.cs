namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 经销商状态
    /// </summary>
    public enum EAgencyStatus
    {
        /// <summary>
        /// 新申请
        /// </summary>
        New = 1,

        /// <summary>
        /// 正常
        /// </summary>
        Normal = 2,

        /// <summary>
        /// 已冻结
        /// </summary>
        Freezed = 3,

        /// <summary>
        /// 注销
        /// </summary>
        Cancelled = 4,
    }
}
