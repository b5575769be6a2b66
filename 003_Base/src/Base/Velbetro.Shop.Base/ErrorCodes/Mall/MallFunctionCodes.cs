namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 商城功能编码管理
    /// </summary>
    public class MallFunctionCodes
    {
        /// <summary>
        /// 功能编码 - 积分
        /// </summary>
        internal const string Accumulation = "01";

        /// <summary>
        /// 功能编码 - 类目
        /// </summary>
        internal const string Category = "02";

        /// <summary>
        /// 功能编码 - 商品收藏功能
        /// </summary>
        internal const string Collection = "03";

        /// <summary>
        /// 功能编码 - 投诉
        /// </summary>
        internal const string Complaint = "04";

        /// <summary>
        /// 功能编码 - 评论
        /// </summary>
        internal const string Evaluation = "05";

        /// <summary>
        /// 功能编码 - 商品组合
        /// </summary>
        internal const string Group = "06";

        /// <summary>
        /// 功能编码 - 支付
        /// </summary>
        internal const string Pay = "07";

        /// <summary>
        /// 功能编码 - 促销促销
        /// </summary>
        internal const string Promotion = "08";

        /// <summary>
        /// 功能编码 - 退款
        /// </summary>
        internal const string Refund = "09";

        /// <summary>
        /// 功能编码 - 搜索
        /// </summary>
        internal const string Search = "10";

        /// <summary>
        /// 功能编码 - 货架
        /// </summary>
        internal const string Shelf = "11";

        /// <summary>
        /// 功能编码 - 购物车
        /// </summary>
        internal const string ShoppingCar = "12";

        /// <summary>
        /// 功能编码 - 订单
        /// </summary>
        internal const string Trade = "13";

        /// <summary>
        /// 功能编码 - 转发订单
        /// </summary>
        internal const string TransferOrder = "14";

        /// <summary>
        /// 功能编码 - 优惠券
        /// </summary>
        internal const string Voucher = "16";

        /// <summary>
        /// 功能编码 - 货架模版
        /// </summary>
        internal const string ShelfTemplate = "17";

        /// <summary>
        /// 功能编码 - 代理区域货架
        /// </summary>
        internal const string AgencyShelf = "18";

        /// <summary>
        /// 功能编码 - 备用金设置
        /// </summary>
        internal const string ImprestSetting = "19";

        /// <summary>
        /// 功能编码 - 交易手续费设置
        /// </summary>
        internal const string TransactionFeeConfiguration = "20";

        /// <summary>
        /// 功能编码 - 商城banner
        /// </summary>
        internal const string ShelfBanner = "21";

        /// <summary>
        /// 功能编码 - 代理价格设置
        /// </summary>
        internal const string CategoryProductPricing = "22";

        /// <summary>
        /// 功能编码 - 额外费用设置
        /// </summary>
        internal const string AdditionalFeeConfiguration = "23";

        /// <summary>
        /// 获取错误代码
        /// </summary>
        /// <param name="functionCode"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static string GetErrorCode(string functionCode, string errorCode)
        {
            return ErrorCodeHelper.GetFullErrorCode(ModuleCodes.Mall, functionCode, errorCode);
        }
    }
}
