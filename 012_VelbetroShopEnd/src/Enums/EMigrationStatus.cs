namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum EMigrationStatus
    {
        /// <summary>
        /// 待迁移
        /// </summary>
        WaitMigrate = 1,

        /// <summary>
        /// 迁移中
        /// </summary>
        Migrating = 2,

        /// <summary>
        /// 已完成
        /// </summary>
        Finished = 3,

        /// <summary>
        /// 已关闭
        /// </summary>
        Closed = 4
    }
}
