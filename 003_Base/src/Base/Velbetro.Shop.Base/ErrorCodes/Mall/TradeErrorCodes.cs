namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 订单错误代码
    /// </summary>
    public class TradeErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "13";

        /// <summary>
        /// 订单不存在
        /// </summary>
        public const string NotFoundTrade = "001";

        /// <summary>
        /// 非法的订单状态
        /// </summary>
        public const string FailTradeStatus = "002";

        /// <summary>
        /// 只有待付款的订单才能关闭
        /// </summary>
        public const string ErrorTradeStatusNotClose = "003";

        /// <summary>
        /// 订单支付失敗
        /// </summary>
        public const string PayFail = "004";

        /// <summary>
        /// 自動生成訂單失敗
        /// </summary>
        public const string AutoCreateTradeFail = "005";

        /// <summary>
        /// 支付費用没有满足全部费用
        /// </summary>
        public const string FailPayMoney = "006";

        /// <summary>
        /// 无法预约的抢购商品库存不足
        /// </summary>
        public const string NotEnoughCount = "007";

        /// <summary>
        /// 待付款的订单才能修改配送区域
        /// </summary>
        public const string ErrorTradeStatusNotChangeDistrict = "008";

        /// <summary>
        /// 无法预约的抢购商品抢购库存不足
        /// </summary>
        public const string NotEnoughMiaoshaCount = "009";

        /// <summary>
        /// 满足的促销促销已经结束
        /// </summary>
        public const string MatchedPromotionFinished = "010";

        /// <summary>
        /// 验证xendit的payment权限异常
        /// </summary>
        public const string ValidateXenditInvoices = "011";

        public const string DisburseNoTrades = "012";

        public const string DisburseZeroAmount = "013";

        public const string DisburseXenditError = "014";

        public const string DisburseXenditDuplicateTransaction = "015";
    }
}
