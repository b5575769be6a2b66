namespace Velbetro.Shop.Base.ErrorCodes.Transportation
{
    /// <summary>
    /// 外部订单错误代码
    /// </summary>
    public class OuterOrderErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "03";

        #region Create&Update OuterOrder
        /// <summary>
        /// 参数为空
        /// </summary>
        public const string ParamIsNull = "001";

        /// <summary>
        /// 详细信息不能为空
        /// </summary>
        public const string DetailIsNull = "002";

        /// <summary>
        /// 编辑的外部订单不存在
        /// </summary>
        public const string IdError = "003";

        /// <summary>
        /// 可操作的数量不足
        /// </summary>
        public const string DifferenceQuantityError = "004";

        /// <summary>
        /// 订单状态错误
        /// </summary>
        public const string StatusError = "005";
        #endregion
    }
}
