namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 搜索错误代码
    /// </summary>
    public class SearchErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "10";

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 已经不存在
        /// </summary>
        public const string KeywordIsNotExist = "002";

        /// <summary>
        /// 禁用关键字不存在
        /// </summary>
        public const string KeywordIsNotExistWithParam = "003";
        /// <summary>
        /// 已经被使用
        /// </summary>
        public const string KeywordIsUsed = "004";
    }
}
