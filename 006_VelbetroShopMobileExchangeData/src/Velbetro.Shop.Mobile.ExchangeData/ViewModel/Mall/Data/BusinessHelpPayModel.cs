/*
 * Repeats the trade id and batch number of BusinessHelpPayParam and adds order ids, a
 * transportation order, outer order detail ids, a salesman, a customer name and proof-of-delivery
 * images.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    public class BusinessHelpPayModel
    {
        /// <summary>
        /// 发送需要支付父订单Id
        /// </summary>
        public long TradeId { get; set; }

        /// <summary>
        /// 验证批次
        /// </summary>
        public string BatchNo { get; set; }

        /// <summary>
        /// 订单验证信息
        /// </summary>
        public List<long> OrderId { get; set; }

        public long TransportationOrderId { get; set; }

        public List<long> OuterOrderDetailsIds { get; set; }

        public long SalemanId { get; set; }

        public string CusName { get; set; }

        /// <summary>
        /// Holds the image ids in one string, unlike the list-typed id fields above.
        /// </summary>
        public string ProofOfDeliveryImgIds { get; set; }
    }
}
