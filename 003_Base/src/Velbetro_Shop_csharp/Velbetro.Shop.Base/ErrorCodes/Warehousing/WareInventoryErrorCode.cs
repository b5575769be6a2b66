namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WareInventoryErrorCode
    {
        /// <summary>
        /// 盘点功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WareInventory;

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 盘点单不存在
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
        /// 盘点单类型错误
        /// </summary>
        public const string TypeErrCode = "005";
        /// <summary>
        /// 盘点单状态错误
        /// </summary>
        public const string StatusErrCode = "006";
        /// <summary>
        /// 盘点明细为空
        /// </summary>
        public const string DetailIsNullErrCode = "007";
        /// <summary>
        /// 盘点数量错误
        /// </summary>
        public const string InventoryQuantityErrCode = "008";


    }
}
