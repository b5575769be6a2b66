namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 積分项错误代码
    /// </summary>
    public class IntegralErrorCode
    {

        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "16";

        /// <summary>
        /// 渠道重复
        /// </summary>
        public const string ChannelRuleDuplicate = "001";

        /// <summary>
        /// 规则为空
        /// </summary>
        public const string RuleNull = "002";

        /// <summary>
        /// 人员沒有積分
        /// </summary>
        public const string AgencyStaffNoIntegral = "003";
    }
}
