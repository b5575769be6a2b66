namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public  class WareLossBenefitErrorCode
    {
        /// <summary>
        /// 损益功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WareLossBenefit;

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 损益单不存在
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
        /// 类型错误
        /// </summary>
        public const string TypeErrCode = "005";
        /// <summary>
        /// 状态错误
        /// </summary>
        public const string StatusErrCode = "006";
        /// <summary>
        /// 盈亏无详情
        /// </summary>
        public const string DetailIsNullErrCode = "007";
        /// <summary>
        /// 盈亏数量不能为0
        /// </summary>
        public const string QuantityErrCode = "008";
    }
}
