namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 货架模版错误代码
    /// </summary>
    public class ShelfTemplateErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "17";
        /// <summary>
        /// 货架模版编号为空
        /// </summary>
        public const string IdErrCode = "001";
        /// <summary>
        /// 货架名字为空
        /// </summary>
        public const string NameNullErrCode = "002";
        /// <summary>
        /// 货架名字重复
        /// </summary>
        public const string NameRepetitionErrCode = "003";
        /// <summary>
        /// 货架操作员是不是编码异常
        /// </summary>
        public const string OperatorNullErrCode = "004";
        /// <summary>
        /// 货架企业编号为空
        /// </summary>
        public const string HeadCIdErrCode = "005";
        /// <summary>
        /// 货架状态异常
        /// </summary>
        public const string StatusErrCode = "006";
    }
}
