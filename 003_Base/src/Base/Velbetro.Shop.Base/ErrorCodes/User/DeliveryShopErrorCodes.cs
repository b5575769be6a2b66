namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 送货门店错误代码
    /// </summary>
    public class DeliveryShopErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "15";

        #region Create&Update DeliveryShop

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 代理区域不存在
        /// </summary>
        public const string DeliveryShopIsNotExist = "002";

        /// <summary>
        /// 门店有单据执行中，无法作废
        /// </summary>
        public const string CanNotCancelled = "003";

        #endregion
    }
}
