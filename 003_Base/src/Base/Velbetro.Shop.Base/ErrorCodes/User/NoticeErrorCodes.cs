namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 通知模板错误代码
    /// </summary>
    public class NoticeErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "10";

        #region Update Template

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 已经不存在
        /// </summary>
        public const string TemplateIsNotExist = "002";

        /// <summary>
        /// 模板不正确或者不可用
        /// </summary>
        public const string TemplateIsIncorrect = "003";

        #endregion
    }
}
