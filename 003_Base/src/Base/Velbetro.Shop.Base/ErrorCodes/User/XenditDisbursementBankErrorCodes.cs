/*
 * Error codes for the Xendit disbursement-bank function; "20" equals
 * UserFunctionCodes.XenditDisbursementBank.
 */
namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// Xendit提现通道错误代码
    /// </summary>
    public class XenditDisbursementBankErrorCodes
    {
        public const string FunctionCode = "20";

        #region Xendit Api
        /// <summary>
        /// Xendit接口错误
        /// </summary>
        public const string XenditApiError = "001";

        #endregion

    }
}
