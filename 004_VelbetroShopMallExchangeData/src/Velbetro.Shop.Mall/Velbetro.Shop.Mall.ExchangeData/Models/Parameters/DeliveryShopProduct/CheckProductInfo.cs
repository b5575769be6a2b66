namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品审核信息
    /// </summary>
    public class CheckProductInfo
    {
        /// <summary>
        /// 产品Id
        /// </summary>
        public long ProductId { get; set; }

        /// <summary>
        /// 审核结果
        /// </summary>
        public bool IsCheckSuccess { get; set; }

        /// <summary>
        /// 审核后是否禁止在市场中销售
        /// </summary>
        public bool IsForbidInSale { get; set; }

        /// <summary>
        /// 结果消息模板Id
        /// </summary>
        public long ResultTemplateId { get; set; }

        /// <summary>
        /// 结果消息的文本内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 审核账号
        /// </summary>
        public string CheckUser { get; set; }
    }
}
