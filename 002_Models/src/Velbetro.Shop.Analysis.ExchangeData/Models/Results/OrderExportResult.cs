using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 订单结果集
    /// </summary>
    public class OrderExportResult : OrderExportTemplate
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// 订单类型(当前OMS调用者内容)
        /// </summary>
        public string OrderTypeContent { get; set; }
        /// <summary>
        /// 门店号
        /// </summary>
        public string ShopNumber { get; set; }
        /// <summary>
        /// 订单状态(当前OMS调用者内容)
        /// </summary>
        public string OrderStatusContent { get; set; }
        /// <summary>
        /// 来源类型(当前OMS调用者内容)
        /// </summary>
        public string SourceTypeContent { get; set; }
    }
}
