namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 收藏错误代码
    /// </summary>
    public class CollectionErrorCodes
    {
        public const string FunctionCode = "03";

        /// <summary>
        /// 客户编号错误
        /// </summary>
        public const string CustomerErrCode = "001";

        /// <summary>
        /// 商品编号错误
        /// </summary>
        public const string ProductErrCode = "002";

        /// <summary>
        /// 类型错误
        /// </summary>
        public const string MallTypeErrCode = "003";

    }
}
