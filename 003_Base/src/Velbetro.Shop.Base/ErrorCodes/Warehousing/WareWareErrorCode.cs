/*
 * Error codes for the goods function of warehousing, each a three-digit suffix under FunctionCode
 * "13" taken from WarehousingFunctionCodes.WareWare. Passed to
 * WarehousingFunctionCodes.GetErrorCode, whose module argument is WareAllocation "05",
 * NameNullErrCode gives "A" + "05" + "13" + "002" = "A0513002".
 */
namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WareWareErrorCode
    {
        /// <summary>
        /// 商品，功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WareWare;

        /// <summary>
        /// 代理商参数为空
        /// </summary>
        public const string AgencyIdErrCode = "001";
        /// <summary>
        /// 名称参数为空
        /// </summary>
        public const string NameNullErrCode = "002";
        /// <summary>
        /// 名称重复
        /// </summary>
        public const string SameNameErrCode = "003";
        /// <summary>
        /// 商品编码参数为空
        /// </summary>
        public const string WareCodeNullErrCode = "004";
        /// <summary>
        /// 商品编码重复
        /// </summary>
        public const string SameWareCodeErrCode = "005";
        /// <summary>
        /// 品牌ID为空
        /// </summary>
        public const string BrandNullErrCode = "006";
        /// <summary>
        /// 类别ID为空
        /// </summary>
        public const string CategoryNullErrCode = "007";
        /// <summary>
        /// 距离过期天数小于0
        /// </summary>
        public const string ExpirationDaysLessThanZeroErrCode = "008";
        /// <summary>
        /// 报废天数小于0
        /// </summary>
        public const string WarningDaysLessThanZeroErrCode = "009";
        /// <summary>
        /// 商品单位名称为空
        /// </summary>
        public const string WareUnitNameNullErrCode = "010";
        /// <summary>
        /// 商品单位同名
        /// </summary>
        public const string WareUnitSameNameNullErrCode = "011";
        /// <summary>
        /// 商品单位数量小于0
        /// </summary>
        public const string WareUnitQuantityLessThanZeroErrCode = "012";
        /// <summary>
        /// 商品商品单位条码为空
        /// </summary>
        public const string WareUnitBarcodeNullErrCode = "013";
        /// <summary>
        /// 商品单位重量小于0
        /// </summary>
        public const string WareUnitWeightLessThanZeroErrCode = "014";
        /// <summary>
        /// The constants from here down carry no summary; their values run on from "014" to "022"
        /// without gaps, so the next new code here would be "023". Each value must stay unique
        /// within the class, since two constants with the same value produce the same full code and
        /// callers could not tell them apart.
        /// </summary>
        public const string WareUnitVolumeLessThanZeroErrCode = "015";
        public const string WareUnitPriceLessThanZeroErrCode = "016";
        public const string WareUnitLogisticsCoefficientLessThanZeroErrCode = "017";
        /// <summary>
        /// Kept separate from WareUnitBarcodeNullErrCode "013"; the two names differ only by "Same"
        /// yet map to different suffixes.
        /// </summary>
        public const string WareUnitSameBarcodeNullErrCode = "018";
        public const string WareUnitNoDefaultUnitErrCode = "019";
        public const string NotMoreThanOneUnitQuantityOneErrCode = "020";
        public const string WareUnitSameQuanlityErrCode = "021";
        public const string BrandNameNullErrCode = "022";
    }
}
