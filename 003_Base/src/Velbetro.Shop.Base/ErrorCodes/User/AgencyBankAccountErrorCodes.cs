namespace Velbetro.Shop.Base.ErrorCodes.User
{
    public class AgencyBankAccountErrorCodes
    {
        public const string FunctionCode = "18";
        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 银行账号不存在
        /// </summary>
        public const string BankAccountNotFound = "002";
        /// <summary>
        /// 账户名称重复
        /// </summary>
        public const string NameIsUsed = "003";
        /// <summary>
        /// 账号重复
        /// </summary>
        public const string AccountIdIsUsed = "004";
    }
}
