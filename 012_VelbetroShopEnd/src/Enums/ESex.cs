namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 性别
    /// </summary>
    public enum ESex
    {
        /// <summary>
        /// 性别未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 男性
        /// </summary>
        Male = 1,

        /// <summary>
        /// 女性
        /// </summary>
        Female = 2,
    }
}
