namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 产品备案记录错误代码
    /// </summary>
    public class ProductRecordErrorCode
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "07";

        /// <summary>
        /// 商店编号不能为空
        /// </summary>
        public const string InvalidShopId = "001";

        /// <summary>
        /// 备案人编号不能为空
        /// </summary>
        public const string InvalidCreateMan = "002";

        /// <summary>
        /// 备案明细记录不能为空
        /// </summary>
        public const string InvalidDetail = "003";

        /// <summary>
        /// 备案产品品类与品种错误
        /// </summary>
        public const string InvalidClassifyOrVariety = "004";

        /// <summary>
        /// 备案产品信息不能为空
        /// </summary>
        public const string InvalidProductInfo = "005";

        /// <summary>
        /// 产品备案记录编号不能为空
        /// </summary>
        public const string InvalidRecordId = "006";

    }
}
