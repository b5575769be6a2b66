namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 探索码计算完成返回数据
    /// </summary>
    public class CompleteTradeResult
    {
        /// <summary>
        /// 顾客ID
        /// </summary>
        public string Uid { get; set; }
        /// <summary>
        /// 是否需要发送订单完成微信通知
        /// </summary>
        public bool NeedSendCompleteWxMsg { get; set; }
        /// <summary>
        /// 订单完成微信通知消息
        /// </summary>
        public string CompleteMsg { get; set; }
        /// <summary>
        /// 是否需要发送升级通知
        /// </summary>
        public bool NeedSendUpgradeWxMsg { get; set; }
        /// <summary>
        /// 升级为普通顾客通知消息
        /// </summary>
        public string UpgradeMsg { get; set; }
    }
}
