namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WarePartnerErrorCode
    {
        /// <summary>
        /// 合作商，功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WarePartner;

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
        /// 合作商不存在
        /// </summary>
        public const string IsNotExistWithParam = "004";
        /// <summary>
        /// 合作商ID不能为空
        /// </summary>
        public const string IdNullErrCode = "005";
        /// <summary>
        /// 合作商状态错误
        /// </summary>
        public const string StatusErrCode = "006";


    }
}
