namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum EMigrationType
    {
        /// <summary>
        /// 单个客户迁移
        /// </summary>
        SingleAgencyMigration = 1,

        /// <summary>
        /// 单个门店迁移
        /// </summary>
        SingleShopMigration = 2,

        /// <summary>
        /// 分公司下所有客户迁移
        /// </summary>
        AllAgencyMigration = 3
    }
}
