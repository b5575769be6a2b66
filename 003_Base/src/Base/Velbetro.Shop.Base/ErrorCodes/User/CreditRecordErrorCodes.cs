namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 推廣人授信記錄錯誤碼
    /// </summary>
    public class CreditRecordErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "09";

        #region insert授信记录
        /// <summary>
        /// 授信记录参数无效
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 没找到该代理人
        /// </summary>
        public const string NotFoundCustomer = "002";

        /// <summary>
        /// 额度不足
        /// </summary>
        public const string NoEnoughCredit = "003";

        #endregion

    }
}
