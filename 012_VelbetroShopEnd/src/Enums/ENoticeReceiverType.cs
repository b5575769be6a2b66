namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 消息接受者类型
    /// </summary>
    public enum ENoticeReceiverType
    {
        /// <summary>
        /// 所有用户
        /// </summary>
        All = 1,

        /// <summary>
        /// 个人
        /// </summary>
        Individual = 2,

        /// <summary>
        /// 经销商下所有用户
        /// </summary>
        AgencyAllUser = 3,

        /// <summary>
        /// 经销商下所有门店
        /// </summary>
        AgencyAllShop = 4,

        /// <summary>
        /// 员工
        /// </summary>
        Staff = 5
    }
}
