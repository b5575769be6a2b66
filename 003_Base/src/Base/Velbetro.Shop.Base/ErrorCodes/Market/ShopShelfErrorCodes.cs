namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 货架资料错误代码
    /// </summary>
    public class ShopShelfErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "10";

        /// <summary>
        /// 总公司编号参数异常
        /// </summary>
        public const string HeadCIdErrCode = "001";

        /// <summary>
        /// 商店编号参数异常
        /// </summary>
        public const string ShopIdErrCode = "002";

        /// <summary>
        /// 货架名字参数异常
        /// </summary>
        public const string NameErrCode = "003";

        /// <summary>
        /// 货架类型参数异常
        /// </summary>
        public const string TypeErrCode = "004";

        /// <summary>
        /// 图片参数异常
        /// </summary>
        public const string ImgIdsErrCode = "005";

        /// <summary>
        /// ID不能为空
        /// </summary>
        public const string IdErrCode = "006";
    }
}
