namespace Velbetro.Shop.Base
{
    /// <summary>
    /// 出库单来源模块
    /// </summary>
    public enum SystemIdEnum
    {
        /// <summary>
        /// 商城
        /// </summary>
        EOrderMall=1,
        /// <summary>
        /// 运输
        /// </summary>
        EOrderTransportation=2,
        /// <summary>
        /// 仓储
        /// </summary>
        EOrderWarehousing=3
    }
}
