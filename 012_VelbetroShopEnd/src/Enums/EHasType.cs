namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 有无类型
    /// </summary>
    public enum  EHasType
    {
        /// <summary>
        /// 有
        /// </summary>
        Has=1,
        /// <summary>
        /// 无
        /// </summary>
        HasNot=2
    }
}
