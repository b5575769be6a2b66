namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WarePositionErrorCode
    {
        /// <summary>
        /// 功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WarePosition;
        /// <summary>
        /// 默认名称为空
        /// </summary>
        public const string NameNullErrCode = "001";
        /// <summary>
        /// 名称重复
        /// </summary>
        public const string NameRepetitionErrCode = "002";
        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "003";
        /// <summary>
        /// 类型不存在
        /// </summary>
        public const string IsNotExistWithParam = "004";
        /// <summary>
        /// 仓库ID存在为空
        /// </summary>
        public const string WarehouseIdErrCode = "005";
        /// <summary>
        /// 库区ID为空
        /// </summary>
        public const string FieldIdErrCode = "006";
        /// <summary>
        /// 仓位ID为空
        /// </summary>
        public const string IdNullErrCode = "007";
        /// <summary>
        /// 状体错误
        /// </summary>
        public const string StatusErrCode = "008";
    }
}
