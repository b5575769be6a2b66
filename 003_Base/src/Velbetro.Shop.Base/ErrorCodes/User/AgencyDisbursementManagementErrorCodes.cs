namespace Velbetro.Shop.Base.ErrorCodes.User
{
    public class AgencyDisbursementManagementErrorCodes
    {
        public const string FunctionCode = "21";
        /// <summary>
        /// 时间区域冲突
        /// </summary>
        public const string ScheduleError = "001";
        /// <summary>
        /// 开始时间不能晚于结束时间
        /// </summary>
        public const string StartFromError = "002";
        /// <summary>
        /// 空的AgencyId
        /// </summary>
        public const string AgencyIdEmpty = "003";
        /// <summary>
        /// 已存在的AgencyId
        /// </summary>
        public const string AgencyIdExisted = "004";
        /// <summary>
        /// 出帐管理的对象不存在
        /// </summary>
        public const string AgencyDisbursementNotFound = "005";
        /// <summary>
        ///参数错误
        /// </summary>
        public const string ParamIsInvalid = "006";

    }
}
