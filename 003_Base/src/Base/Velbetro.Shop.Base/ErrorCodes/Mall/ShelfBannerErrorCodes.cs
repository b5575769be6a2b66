namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 商城banner错误代码
    /// </summary>
    public class ShelfBannerErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "21";

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 日期段起始时间错误
        /// </summary>
        public const string StartDateIsInvalid = "002";

        /// <summary>
        /// 日期段截止时间错误
        /// </summary>
        public const string EndDateIsInvalid = "003";


        /// <summary>
        /// 设置冲突 - 存在时间冲突的banner设置，相同位置不能存在设置时间冲突的banner
        /// </summary>
        public const string ConflictSetupBannerDay = "004";
    }
}
