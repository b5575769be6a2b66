namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WareShipmentErrorCode
    {
        /// <summary>
        /// 出库功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WareShipment;

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 出库单不存在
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
        /// 出库单类型错误
        /// </summary>
        public const string TypeErrCode = "005";
        /// <summary>
        /// 出库单状态错误
        /// </summary>
        public const string StatusErrCode = "006";
        /// <summary>
        /// 出库单详情为空
        /// </summary>
        public const string DetailIsNullErrCode = "007";
        /// <summary>
        /// 合作商错误
        /// </summary>
        public const string PartnerIdErrCode = "008";
        /// <summary>
        /// 解锁销售锁定筐库存失败
        /// </summary>
        public const string UpdateSellShipmentQuantityErrCode = "009";
        /// <summary>
        /// 出库数量不能大于锁定库存
        /// </summary>
        public const string QuantityErrCode = "010";
    }
}
