namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 總代理人員错误代码
    /// </summary>
    public class CompanyStaffErrorCode
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "02";

        /// <summary>
        /// 总公司编号不存在
        /// </summary>
        public const string HeadCIdErrCode = "001";

        /// <summary>
        /// 用户名为空
        /// </summary>
        public const string UserNameNullErrCode = "002";

        /// <summary>
        /// 名字为空
        /// </summary>
        public const string NameNullErrCode = "003";

        /// <summary>
        /// 性别为空
        /// </summary>
        public const string SexNullErrCode = "004";

        /// <summary>
        /// 电话响应异常
        /// </summary>
        public const string MobileErrCode = "005";

        /// <summary>
        /// 员工编号参数异常
        /// </summary>
        public const string StaffIdErrCode = "006";

        /// <summary>
        /// 状态参数异常
        /// </summary>
        public const string StatusErrCode = "007";

        /// <summary>
        /// 中英文与数字组合
        /// </summary>
        public const string LettersOrDigitsErrCode = "008";

        /// <summary>
        /// 员工状态被关闭
        /// </summary>
        public const string StaffClosedErrCode = "009";

        /// <summary>
        /// 员工不存在
        /// </summary>
        public const string StaffNullErrCode = "010";

        /// <summary>
        /// 没有找到服务人员信息
        /// </summary>
        public const string NotfoundSV = "011";


    }
}
