namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 客户协议错误代码
    /// </summary>
    public class CustomerProtocolErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "14";

        #region Create&Update Protocol

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 没有模板信息
        /// </summary>
        public const string NotFountTempalte = "002";

        #endregion

    }
}
