namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 门店资料变更错误码
    /// </summary>
    public class UpdateShopRecordErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "08";

        /// <summary>
        /// 参数无效
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 未找到资料变更记录
        /// </summary>
        public const string NotFoundRecord = "002";
    }
}
