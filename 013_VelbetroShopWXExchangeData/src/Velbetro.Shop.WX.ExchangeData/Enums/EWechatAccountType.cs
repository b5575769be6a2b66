namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    /// <summary>
    /// 微信公众平台帐套类型枚举
    /// </summary>
    public enum EWechatAccountType
    {
        /// <summary>
        /// 服务号
        /// </summary>
        Service = 1
    }
}
