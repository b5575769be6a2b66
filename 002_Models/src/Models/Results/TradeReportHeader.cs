/*
 * Header fields of a trade report, all held as strings. OrderDate and OrderID hold whatever text
 * the caller supplies, and no parsing or type checking happens here.
 */
namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class TradeReportHeader
    {
        public string Title { get; set; }

        public string OrderDate { get; set; }

        public string BuyerNote { get; set; }

        public string OrderID { get; set; }

        public string CustomerName { get; set; }

        public string Mobile { get; set; }

        public string DeliveryAddress { get; set; }

        public string ContactName { get; set; }
    }
}
