namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 节假日错误代码
    /// </summary>
    public class PublicHolidayErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "22";

        #region Create&Update PublicHolidayErrorCodes

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 日期段截止时间错误
        /// </summary>
        public const string EndDateIsInvalid = "002";

        /// <summary>
        /// 固定节假日冲突
        /// </summary>
        public const string ConflictFixedHoliday = "003";
        
        /// <summary>
        /// 弹性节假日冲突
        /// </summary>
        public const string ConflictFlexibleHoliday = "004";

        /// <summary>
        /// 日期段起始时间错误
        /// </summary>
        public const string StartDateIsInvalid = "005";

        /// <summary>
        /// 节假日已经开始或超过今天，不能删除
        /// </summary>
        public const string CannotDeletePublicHoliday = "006";

        #endregion
    }
}
