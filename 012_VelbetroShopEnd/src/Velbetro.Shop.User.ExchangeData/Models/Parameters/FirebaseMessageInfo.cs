namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Firebase 消息内容
    /// </summary>
    public class FirebaseMessageInfo
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 副标题
        /// </summary>
        public string SubTitle { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string Nick { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 订单Id
        /// </summary>
        public long TradeId { get; set; }
        /// <summary>
        /// 客户Id
        /// </summary>
        public long CustomerId { get; set; }
        /// <summary>
        /// 跳转页面
        /// </summary>
        public int RedirectToPage { get; set; }
        /// <summary>
        /// 订单筛选类型
        /// </summary>
        public int OrderFilterType { get; set; }
    }
}
