namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WareCategoryErrorCode
    {
        /// <summary>
        /// 类别功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WareCategory;

        /// <summary>
        /// agency参数为空
        /// </summary>
        public const string AgencyIdErrCode = "001";
        /// <summary>
        /// 默认名称为空
        /// </summary>
        public const string NameNullErrCode = "002";
        /// <summary>
        /// 同级名称重复
        /// </summary>
        public const string SameNameErrCode = "003";
    }
}
