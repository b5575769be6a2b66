namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WareBrandErrorCode
    {
        /// <summary>
        /// 品牌功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WareBrand;

        /// <summary>
        /// 默认名称为空
        /// </summary>
        public const string NameNullErrCode = "001";
        /// <summary>
        /// 同级名称重复
        /// </summary>
        public const string SameNameErrCode = "002";
    }
}
