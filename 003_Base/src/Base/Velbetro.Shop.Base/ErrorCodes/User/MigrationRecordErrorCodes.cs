namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 代理区域迁移记录错误代码
    /// </summary>
    public class MigrationRecordErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "11";

        /// <summary>
        /// 总公司编号参数异常
        /// </summary>
        public const string HeadCIdErrorCode = "001";

        /// <summary>
        /// 记录类型参数异常
        /// </summary>
        public const string TypeErrorCode = "002";

        /// <summary>
        /// 代理区域编号参数异常
        /// </summary>
        public const string AgencyIdErrorCode = "003";

        /// <summary>
        /// 转移公司编号参数异常
        /// </summary>
        public const string NewBranchCompanyIdErrorCode = "004";

        /// <summary>
        /// 转移公司状态不可用
        /// </summary>
        public const string NewBranchCompanyStatusErrorCode = "005";

        /// <summary>
        /// 代理迁移记录重复
        /// </summary>
        public const string AgencyMigrationRepetitionErrorCode = "006";

        /// <summary>
        /// 客户编号参数异常
        /// </summary>
        public const string CustomerIdErrorCode = "007";

        /// <summary>
        /// 目标代理区域编号参数异常
        /// </summary>
        public const string NewAgencyIdErrorCode = "008";

        /// <summary>
        /// 目标代理区域状态不可用
        /// </summary>
        public const string NewAgencyStatusErrorCode = "009";

        /// <summary>
        /// 客户迁移记录重复
        /// </summary>
        public const string CustomerMigrationRepetitionErrorCode = "010";

        /// <summary>
        /// 迁移记录编号参数异常
        /// </summary>
        public const string MigrationRecordIdErrorCode = "011";

        /// <summary>
        /// 迁移记录状态参数异常
        /// </summary>
        public const string MigrationRecordStatusErrorCode = "012";

        /// <summary>
        /// 代理运营公司与目标公司相同
        /// </summary>
        public const string EqualCompanyOldAndNewErrorCode = "013";

        /// <summary>
        /// 原代理区域与目标代理区域相同
        /// </summary>
        public const string EqualAgencyOldAndNewErrorCode = "014";

        /// <summary>
        /// 分公司编号参数异常
        /// </summary>
        public const string OldBranchCompanyIdErrorCode = "015";

        /// <summary>
        /// 分公司代理迁移记录重复
        /// </summary>
        public const string BranchCompanyMigrationRepetitionErrorCode = "016";

        /// <summary>
        /// 上级分公司迁移记录重复
        /// </summary>
        public const string ParentBranchCompanyMigrationRepetitionErrorCode = "017";
    }
}
