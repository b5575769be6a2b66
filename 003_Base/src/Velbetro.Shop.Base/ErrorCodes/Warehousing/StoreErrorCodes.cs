namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class StoreErrorCodes
    {
        /// <summary>
        /// 功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.Store;
        /// <summary>
        /// 参数为空
        /// </summary>
        public const string ParameterNull = "001";
        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParameterError = "002";
        /// <summary>
        /// 未找到相应仓库的数据
        /// </summary>
        public const string WarehouseNotFound = "003";
        /// <summary>
        /// 单据信息错误
        /// </summary>
        public const string SrcOrderInfoError = "004";
        /// <summary>
        /// 数量不足
        /// </summary>
        public const string QuantityNotEnough = "005";
        /// <summary>
        /// 未找到商品
        /// </summary>
        public const string WareNotFound = "006";
        /// <summary>
        /// 单据详情错误
        /// </summary>
        public const string DetailsError = "007";
    }
}
