namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 客户绑定错误
    /// </summary>
    public class UserBindingErrorCode
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "13";

        /// <summary>
        /// 客户已经绑定
        /// </summary>
        public const string AlreadyBounded = "001";
    }
}
