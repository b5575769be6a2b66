namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 企业投诉 模块的错误码
    /// </summary>
    public class AgencyComplainErrorCode
    {
        /// <summary>
        /// 投诉管理功能码
        /// </summary>
        public const string FunctionCode = "12";

        // ////////////投诉管理错误码列表//////////////
        /// <summary>
        /// 参数不匹配
        /// </summary>
        public const string ComplainParameterErrCode = "001";
        /// <summary>
        /// 投诉内容不能为空
        /// </summary>
        public const string ComplainContentNullErrCode = "002";
        /// <summary>
        /// 投诉ID不能为空
        /// </summary>
        public const string ComplainIdNullErrCode = "003";
        /// <summary>
        /// 不是协调阶段问题
        /// </summary>
        public const string CoordinateProgressErrCode = "004";
        /// <summary>
        /// 备注不能为空
        /// </summary>
        public const string ComplainRemarkNullErrCode = "005";
    }
}
