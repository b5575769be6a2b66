/*
 * Delivery summary for one order id: batch number, delivery man id and name, delivery date and
 * detail delivery status.
 */
using System;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    public class OrderTMSResult
    {
        public long OrderId { get; set; }
        public string BatchNo { get; set; }
        public long DeliveryManId { get; set; }
        public string DeliveryName { get; set; }
        public DateTime DeliveryDate { get; set; }
        public EOuterOrderDetailDeliveryStatus Status { get; set; }
    }
}
