namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    /// <summary>
    /// 微信公众号自定义菜单 类型
    /// </summary>
    public enum EMenuType
    {
        /// <summary>
        /// 默认菜单
        /// </summary>
        Default = 1,
        /// <summary>
        /// 个性化菜单
        /// </summary>
        personalized = 2
    }
}
