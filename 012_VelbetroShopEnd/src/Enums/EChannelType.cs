namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 经销商渠道
    /// </summary>
    public enum EChannelType
    {
        /// <summary>
        /// 二次渠道
        /// </summary>
        Secondary = 1,

        /// <summary>
        /// 终端渠道
        /// </summary>
        Terminal = 2
    }
}
