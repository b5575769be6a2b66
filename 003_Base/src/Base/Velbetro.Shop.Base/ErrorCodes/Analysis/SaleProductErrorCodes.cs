namespace Velbetro.Shop.Base.ErrorCodes.Analysis
{
    /// <summary>
    /// 销售产品分析错误代码
    /// </summary>
    public class SaleProductErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "05";

        /// <summary>
        /// 总公司编号参数错误
        /// </summary>
        public const string HeadCIdErrCode = "001";

        /// <summary>
        /// 分公司编号参数错误
        /// </summary>
        public const string BranchCIdErrCode = "002";

        /// <summary>
        /// 代理区域编号参数错误
        /// </summary>
        public const string AgencyIdErrCode = "003";
        /// <summary>
        /// 渠道参数错误
        /// </summary>
        public const string ChannelErrCode = "004";
        /// <summary>
        /// 客户参数错误
        /// </summary>
        public const string CustomerErrCode = "005";

        /// <summary>
        /// sku参数错误
        /// </summary>
        public const string SkuErrCode = "006";

        /// <summary>
        /// 时间参数错误
        /// </summary>
        public const string TimeErrCode = "007";

        /// <summary>
        /// 销售总数
        /// </summary>
        public const string TotalProductCountErrCode = "008";
        /// <summary>
        /// 商品参数错误
        /// </summary>
        public const string ProductErrCode = "009";
        /// <summary>
        ///商品名为空
        /// </summary>
        public const string ProductNameErrCode = "010";
        /// <summary>
        /// sku名为空
        /// </summary>
        public const string SkuNameErrCode = "011";
        /// <summary>
        /// 店铺名为空
        /// </summary>
        public const string CustomerNickErrCode = "012";
        /// <summary>
        /// 店铺电话为空
        /// </summary>
        public const string CustomerPhoneErrCode = "013";
        /// <summary>
        /// 导购ID为空
        /// </summary>
        public const string SalemanIdErrCode = "014";
        /// <summary>
        /// 导购电话为空
        /// </summary>
        public const string SalemanMobileErrCode = "015";
    }
}
