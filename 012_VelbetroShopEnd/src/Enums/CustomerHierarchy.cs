namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 客户层级
    /// </summary>
    public enum ECustomerHierarchy
    {
        /// <summary>
        /// 总公司
        /// </summary>
        HeadCompany = 1,

        /// <summary>
        /// 分公司
        /// </summary>
        BranchCompany = 2,

        /// <summary>
        /// 经销商
        /// </summary>
        Agency = 3,
    }
}
