namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 签到错误码
    /// </summary>
    public class SigningErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "04";

        /// <summary>
        /// 参数无效
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 未签退
        /// </summary>
        public const string NotYetSignOut = "002";

        /// <summary>
        /// 未找到门店
        /// </summary>
        public const string NotFoundShop = "003";

        /// <summary>
        /// 当前地址与门店地址距离超过20m，无法签到
        /// </summary>
        public const string CheckInDistanceExc = "004";

        /// <summary>
        /// 当前已是【最后一间门点】无需顺序检查
        /// </summary>
        public const string NoShopIndex = "005";

        /// <summary>
        /// 未按预约拜访顺序进行拜访，请检查
        /// </summary>
        public const string SortError = "006";

        /// <summary>
        /// 未签到
        /// </summary>
        public const string NotYetSignIn = "007";

        /// <summary>
        /// 未设置不合格原因
        /// </summary>
        public const string NoReason = "008";

        /// <summary>
        /// 客户描述为空
        /// </summary>
        public const string NoDescription = "009";

        /// <summary>
        /// 当前地址与门店地址距离超过20m，无法签退
        /// </summary>
        public const string CheckOutDistanceExc = "010";
        
        /// <summary>
        /// 没有巡查门店记录
        /// </summary>
        public const string NoDutySchedulings = "011";
        
        /// <summary>
        /// 当前门店当天不在排班列表
        /// </summary>
        public const string ShopNotInDutySched = "012";
        
        /// <summary>
        /// 未找到当前上一家门店的巡查顺序
        /// </summary>
        public const string NotFoundPrevShopDutySched = "013";
    }
}
