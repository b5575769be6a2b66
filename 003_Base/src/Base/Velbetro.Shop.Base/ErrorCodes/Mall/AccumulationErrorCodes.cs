namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 促销促销错误代码
    /// </summary>
    public class AccumulationErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "01";

        /// <summary>
        /// 积分错误
        /// </summary>
        public const string AccumulationErrCode = "001";

        /// <summary>
        /// 换取礼品时间已经开启，请关闭后编辑
        /// </summary>
        public const string GiftEditTiemErrCode = "002";

        /// <summary>
        /// 积分不是已关闭状态，不能使用仅开启功能
        /// </summary>
        public const string ClosedOpenErrCode = "003";

        /// <summary>
        /// 积分已开启，不能再使用开启
        /// </summary>
        public const string OpenedOpenErrCode = "004";

        /// <summary>
        /// 开始有效期不是今天的日期
        /// </summary>
        public const string StartTimeErrCode = "005";

        /// <summary>
        /// 积分不是已开启状态，不能使用仅关闭功能
        /// </summary>
        public const string ClosedCloseErrCode = "006";

        /// <summary>
        /// 积分是全新状态，不能使用关闭
        /// </summary>
        public const string NewCloseErrCode = "007";

        /// <summary>
        /// 请编辑积分说明
        /// </summary>
        public const string ExplainErrCode = "008";
        /// <summary>
        /// 该积分已经结算
        /// </summary>
        public const string SettleErrCode = "009";
        /// <summary>
        /// 换取礼品异常，请重新提交申请
        /// </summary>
        public const string CreateOrderErrCode = "010";
        /// <summary>
        /// 请编辑规则名字
        /// </summary>
        public const string NameErrCode = "011";
        /// <summary>
        /// 请编辑开始日期
        /// </summary>
        public const string NullStartTimeErrCode = "012";
        /// <summary>
        /// 请编辑结束日期
        /// </summary>
        public const string NullEndTimeErrCode = "013";
        /// <summary>
        /// 结束日不能小于开始日
        /// </summary>
        public const string EndTimeErrCode = "014";
        /// <summary>
        /// 请编辑至少一项积分周期
        /// </summary>
        public const string CycleErrCode = "015";
        /// <summary>
        /// 编辑失败
        /// </summary>
        public const string AccumulationEditErrCode = "016";
        /// <summary>
        /// 请选择至少一项积分规则
        /// </summary>
        public const string RulesErrCode = "017";
        /// <summary>
        /// 请编辑消费满额
        /// </summary>
        public const string LimitMoneyErrCode = "018";
        /// <summary>
        /// 请编至少一项礼品编号
        /// </summary>
        public const string GiftIdErrCode = "019";
        /// <summary>
        /// 请编辑礼品一次最多支付数量
        /// </summary>
        public const string GiftCountErrCode = "020";
        /// <summary>
        /// 编辑礼品类型
        /// </summary>
        public const string GiftTypeErrCode = "021";
        /// <summary>
        /// 该积分已结算
        /// </summary>
        public const string HasSettledErrCode = "022";
        /// <summary>
        /// 编辑积分执行的渠道类型
        /// </summary>
        public const string TypeErrCode = "023";
        /// <summary>
        /// 请适用sku
        /// </summary>
        public const string JoinSkuIdsErrCode = "024";
    }
}
