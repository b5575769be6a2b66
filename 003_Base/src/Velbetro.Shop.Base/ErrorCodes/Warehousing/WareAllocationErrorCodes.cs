namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WareAllocationErrorCode
    {
        /// <summary>
        /// 调拨功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WareAllocation;

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 调拨单不存在
        /// </summary>
        public const string OrderIsNotExist = "002";
        /// <summary>
        /// 公司错误
        /// </summary>
        public const string AgencyIdErrCode = "003";
        /// <summary>
        /// 仓库错误
        /// </summary>
        public const string WarehouseIdErrCode = "004";
        /// <summary>
        /// 调拨单类型错误
        /// </summary>
        public const string TypeErrCode = "005";
        /// <summary>
        /// 调拨单状态错误
        /// </summary>
        public const string StatusErrCode = "006";
        /// <summary>
        /// 调拨单详情为空
        /// </summary>
        public const string DetailIsNullErrCode = "007";
        /// <summary>
        /// 创建出库单失败
        /// </summary>
        public const string CreateShipmentFailErrCode = "008";
        /// <summary>
        /// 创建入库单失败
        /// </summary>
        public const string CreateReceiptFailErrCode = "009";
        /// <summary>
        /// 锁定库存失败
        /// </summary>
        public const string LockStoreFailErrCode = "010";
        /// <summary>
        /// 调拨数量错误
        /// </summary>
        public const string QuantityErrCode = "011";
        /// <summary>
        /// 仓位错误
        /// </summary>
        public const string PostionError = "012";
    }
}
