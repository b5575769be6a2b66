namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 注册类型
    /// </summary>
    public enum ERegisterType
    {
        /// <summary>
        /// 经销商
        /// </summary>
        Agency = 1,

        /// <summary>
        /// 配送商
        /// </summary>
        Delivery = 2,

        /// <summary>
        /// 业务员
        /// </summary>
        Salesman = 3,

        /// <summary>
        /// 门店
        /// </summary>
        Shop = 4,

        /// <summary>
        /// 配送店铺管理员
        /// </summary>
        DeliveryShopManager = 5,

        /// <summary>
        /// 配送店铺司机（配送员）
        /// </summary>
        DeliveryShopDriver = 6,

        /// <summary>
        /// 司机（外协司机）
        /// </summary>
        OutsourcingDriver = 7
    }
}
