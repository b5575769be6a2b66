namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 客户错误代码
    /// </summary>
    public class CustomerErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "08";

        #region Create&Update Customer

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 客户报备不存在
        /// </summary>
        public const string RegisterIsNotExist = "002";

        #endregion

        /// <summary>
        /// 客户不存在
        /// </summary>
        public const string CustomerIsNotExist = "003";

        /// <summary>
        /// 没有待审核信息
        /// </summary>
        public const string NoAuditCustomer = "004";

        /// <summary>
        /// 客户的信息不能全部通过
        /// </summary>
        public const string SomeAuditFail = "005";

        /// <summary>
        /// 关闭原因不能为空
        /// </summary>
        public const string CloseReasonIsRequred = "006";

        /// <summary>
        /// 客户來源不存在
        /// </summary>
        public const string CustomerSourceIsNotExist = "007";

        /// <summary>
        /// 没有任何商铺列表
        /// </summary>
        public const string NoAnyShop = "008";

        /// <summary>
        /// 用户名已经被使用
        /// </summary>
        public const string UserNameHasBeenUsed = "009";

        /// <summary>
        /// 推廣人不存在
        /// </summary>
        public const string SalesmanIsNotExist = "010";

        /// <summary>
        /// 没有岗位
        /// </summary>
        public const string PositionIsRequred = "011";

        /// <summary>
        /// 启用状态的客户才能进行登陆验证
        /// </summary>
        public const string StatusLoginError = "012";

        /// <summary>
        /// 客户是否有绑定第三方账户
        /// </summary>
        public const string IsExistBindInfo = "013";

        /// <summary>
        /// 不能设置的收款方式
        /// </summary>
        public const string CannotSetPaymentMethod = "014";
    }
}
