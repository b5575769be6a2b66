namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 备用金设置错误码
    /// </summary>
    public class ImprestSettingErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "19";

        /// <summary>
        /// 参数无效
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 同一渠道中不能存在两条有效的备用金设置
        /// </summary>
        public const string ChannelImprestSettingAlreadyExist = "002";

        /// <summary>
        /// 没有需要展示的备用金设置
        /// </summary>
        public const string NoAnyDetailInfo = "003";

        /// <summary>
        /// 未找到设置信息
        /// </summary>
        public const string NotFoundSettingInfo = "004";
    }
}
