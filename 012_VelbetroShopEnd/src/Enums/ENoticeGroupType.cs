namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 消息组类型
    /// </summary>
    public enum ENoticeGroupType
    {
        /// <summary>
        /// 商城
        /// </summary>
        Mall=1,

        /// <summary>
        /// 店铺
        /// </summary>
        Shop=2,

        /// <summary>
        /// 任务
        /// </summary>
        Task=3,

        /// <summary>
        /// 全部
        /// </summary>
        All=4
    }
}
