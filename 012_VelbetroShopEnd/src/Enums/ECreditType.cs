namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 授信类型
    /// </summary>
    public enum ECreditType
    {
        /// <summary>
        /// 奖励
        /// </summary>
        Reward = 1,
        
        /// <summary>
        /// 扣除
        /// </summary>
        Deduction = 2,
    }
}
