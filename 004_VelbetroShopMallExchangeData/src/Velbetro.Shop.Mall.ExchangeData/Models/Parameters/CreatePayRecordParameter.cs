/*
 * Extends the pay-order parameters with the merchant number, order title and order detail needed
 * to create a payment record.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class CreatePayRecordParameter : PayOrderParameter
    {
        /// <summary>
        /// 商户号
        /// </summary>
        public string MerchantId { get; set; }

        /// <summary>
        /// 订单标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 订单详情
        /// </summary>
        public string Detail { get; set; }
    }
}
