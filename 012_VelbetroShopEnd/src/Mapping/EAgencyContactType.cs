namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 经销商联系人类型
    /// </summary>
    public enum EAgencyContactType
    {
        /// <summary>
        /// 主要负责人
        /// </summary>
        LegalPerson = 1,

        /// <summary>
        /// 经营者
        /// </summary>
        Controller = 2,

        /// <summary>
        /// 经办人
        /// </summary>
        Agent = 3,

        /// <summary>
        /// 其他
        /// </summary>
        Other = 4
    }
}
