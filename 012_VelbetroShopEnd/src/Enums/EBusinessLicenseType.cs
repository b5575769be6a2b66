namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 营业执照类型
    /// </summary>
    public enum EBusinessLicenseType
    {
        /// <summary>
        /// 三证合一
        /// </summary>
        NationalLegal = 1,

        /// <summary>
        /// 两证合一
        /// </summary>
        NationalLegalMerge = 2,

        /// <summary>
        /// 事业单位法人证书
        /// </summary>
        InstRgstCtf = 3
    }
}
