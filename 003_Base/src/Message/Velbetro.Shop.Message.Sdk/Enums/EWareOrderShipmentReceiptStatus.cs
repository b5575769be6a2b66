namespace Velbetro.Shop.Base
{
    /// <summary>
    /// 商城订单出库装车状态枚举
    /// </summary>
    public enum EWareOrderShipmentReceiptStatus
    {
        /// <summary>
        /// 未装车
        /// </summary>
        UnFind=1,
        /// <summary>
        /// 装车未完成
        /// </summary>
        UnFinished=2,
        /// <summary>
        /// 装车完成
        /// </summary>
        Completed=3
    }
}
