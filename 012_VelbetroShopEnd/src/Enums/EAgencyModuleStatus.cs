namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum EAgencyModuleStatus
    {
        /// <summary>
        /// 禁用
        /// </summary>
        Disabled=1,

        /// <summary>
        /// 启用
        /// </summary>
        Enabled = 2,

        /// <summary>
        /// 销户
        /// </summary>
        Closed = 3
    }
}
