namespace Velbetro.Shop.Base.ErrorCodes.User
{
    public class AgencyRelationErrorCodes
    {
        public const string FunctionCode = "04";
        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 事业部编码为空
        /// </summary>
        public const string BusinessDivisionCodeIsEmpty = "002";
        /// <summary>
        /// 事业部名称为空
        /// </summary>
        public const string BusinessDivisionNameIsEmpty = "003";
        /// <summary>
        /// 公司编码为空
        /// </summary>
        public const string AgencyCompanyCodeIsEmpty = "004";
        /// <summary>
        /// 公司名称为空
        /// </summary>
        public const string AgencyCompanyNameIsEmpty = "005";
        /// <summary>
        /// 签约单位编码为空
        /// </summary>
        public const string SignAgencyCodeIsEmpty = "006";
        /// <summary>
        /// 签约单位名称为空
        /// </summary>
        public const string SignAgencyNameIsEmpty = "007";
        /// <summary>
        /// 下单单位编码为空
        /// </summary>
        public const string AgencySellerCodeIsEmpty = "008";
        /// <summary>
        /// 下单单位名称为空
        /// </summary>
        public const string AgencySellerNameIsEmpty = "009";
        /// <summary>
        /// 下单单位名称已存在
        /// </summary>
        public const string AgencySellerNameIsExist = "010";
        /// <summary>
        /// 下单单位编码已存在
        /// </summary>
        public const string AgencySellerCodeIsExist = "011";
    }
}
