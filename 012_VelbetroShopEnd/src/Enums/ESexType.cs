namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum ESexType
    {
        /// <summary>
        /// 男性
        /// </summary>
        Man = 1,

        /// <summary>
        /// 女性
        /// </summary>
        Woman = 2
    }
}
