namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    /// <summary>
    /// 自定义菜单节点状态
    /// </summary>
    public enum EMenuNodeStatus
    {
        /// <summary>
        /// 未使用
        /// </summary>
        Editing = 1,
        /// <summary>
        /// 使用中
        /// </summary>
        Using = 2,
        /// <summary>
        /// 已删除
        /// </summary>
        Deleted = 3
    }
}
