namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WareReceiptOrdersErrorCode
    {
        /// <summary>
        /// 功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WareReceipt;

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 单据不存在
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
        /// 合作商错误
        /// </summary>
        public const string PartnerIdErrCode = "005";
        /// <summary>
        /// 单据类型错误
        /// </summary>
        public const string TypeErrCode = "006";
        /// <summary>
        /// 单据状态错误
        /// </summary>
        public const string StatusErrCode = "007";
        /// <summary>
        /// 入库详情为空
        /// </summary>
        public const string DetailIsNullErrCode = "008";
        /// <summary>
        /// 入库失败
        /// </summary>
        public const string ReceiptFailErrCode = "009";
        /// <summary>
        /// 未入库完成不能结单
        /// </summary>
        public const string ReceiptCanNotFinishErrCode = "010";
        /// <summary>
        /// 入库数量错误
        /// </summary>
        public const string QuantityErrCode = "011";
        /// <summary>
        /// 仓位错误
        /// </summary>
        public const string PostionError = "012";
    }
}
