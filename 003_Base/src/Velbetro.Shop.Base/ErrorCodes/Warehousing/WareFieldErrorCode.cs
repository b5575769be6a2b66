namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WareFieldErrorCode
    {
        /// <summary>
        /// 库区，功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WareField;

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
        /// 库区不存在
        /// </summary>
        public const string IsNotExistWithParam = "004";
        /// <summary>
        /// 仓库ID不能为空
        /// </summary>
        public const string WarehouseIdErrCode = "005";
        /// <summary>
        /// 库区ID不能为空
        /// </summary>
        public const string IdNullErrCode = "006";
        /// <summary>
        /// 库区状态错误
        /// </summary>
        public const string StatusErrCode = "007";
    }
}
