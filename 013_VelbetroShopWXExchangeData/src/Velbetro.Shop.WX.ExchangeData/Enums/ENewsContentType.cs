namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    public enum ENewsContentType
    {
        /// <summary>
        /// 自定义内容
        /// </summary>
        Custom = 1,
        /// <summary>
        /// 外链接
        /// </summary>
        ExternalLink = 2
    }
}
