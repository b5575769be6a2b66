namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 商城代理区域货架错误码
    /// </summary>
    public class AgencyShelfErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "18";

        /// <summary>
        /// 货架编号参数异常
        /// </summary>
        public const string IdErrCode = "001";

        /// <summary>
        /// 货架名称为空
        /// </summary>
        public const string NameNullErrCode = "002";

        /// <summary>
        /// 总公司编号参数异常
        /// </summary>
        public const string HeadCIdErrCode = "003";

        /// <summary>
        /// 代理区域编号参数异常
        /// </summary>
        public const string AgencyIdErrCode = "004";

        /// <summary>
        /// 通道编号参数异常
        /// </summary>
        public const string ChannelIdErrCode = "005";

        /// <summary>
        /// 模板编号参数异常
        /// </summary>
        public const string TemplateIdErrCode = "006";
    }
}
