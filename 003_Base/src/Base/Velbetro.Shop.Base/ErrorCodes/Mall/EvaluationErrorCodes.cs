namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 小程序点评错误代码
    /// </summary>
    public class EvaluationErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "05";

        /// <summary>
        /// 參數為空
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 点评不存在
        /// </summary>
        public const string EvaluationIsNotExist = "002";

        /// <summary>
        /// 投诉不存在
        /// </summary>
        public const string ComplainIsNotExist = "003";
    }
}
