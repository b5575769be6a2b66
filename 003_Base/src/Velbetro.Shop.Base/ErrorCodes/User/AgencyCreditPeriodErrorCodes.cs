namespace Velbetro.Shop.Base.ErrorCodes.User
{
    public class AgencyCreditPeriodErrorCodes
    {
        public const string FunctionCode = "17";
        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 账期不存在
        /// </summary>
        public const string CreditPeriodNotFound = "002";
        /// <summary>
        /// 名称重复
        /// </summary>
        public const string NameIsUsed = "003";
        /// <summary>
        /// 有绑定客户
        /// </summary>
        public const string HasBoundCustomers = "004";
        /// <summary>
        /// 没有满足条件的账期和银行账户
        /// </summary>
        public const string CreditPeriodAndBankAccountNotFound = "005";
    }
}
