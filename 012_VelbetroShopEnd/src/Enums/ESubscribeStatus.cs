namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 公众号关注状态
    /// </summary>
    public enum ESubscribeStatus
    {
        /// <summary>
        /// 关注中
        /// </summary>
        Sub=1,
        /// <summary>
        /// 取消关注或未关注
        /// </summary>
        Unsub=2
    }
}
