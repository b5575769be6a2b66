/*
 * One row of a transportation delivery report. Every column is a string, so quantities and amounts
 * arrive as preformatted text. Each property carries a System.ComponentModel.DisplayName with its
 * English column caption. Code that reads captions through reflection or TypeDescriptor sees these
 * captions instead of the property names.
 */
namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class TransportationDeliveryReport
    {
        /// <summary>
        /// The Sumary property appears under the caption No., so name and caption differ here.
        /// </summary>
        [System.ComponentModel.DisplayName("No.")]
        public string Sumary { get; set; }

        [System.ComponentModel.DisplayName("Batch ID")]
        public string BatchID { get; set; }

        [System.ComponentModel.DisplayName("Standard")]
        public string Standard { get; set; }

        [System.ComponentModel.DisplayName("Order Quantity")]
        public string OrderQuantity { get; set; }

        [System.ComponentModel.DisplayName("Quantity")]
        public string Quantity { get; set; }

        [System.ComponentModel.DisplayName("Customer")]
        public string Customer { get; set; }

        [System.ComponentModel.DisplayName("Receivable")]
        public string Receivable { get; set; }

        [System.ComponentModel.DisplayName("Amount Received")]
        public string AmountReceived { get; set; }

        /// <summary>
        /// On-line and Off-line are hyphenated captions for the Online and Offline properties.
        /// </summary>
        [System.ComponentModel.DisplayName("On-line")]
        public string Online { get; set; }

        [System.ComponentModel.DisplayName("Off-line")]
        public string Offline { get; set; }

        [System.ComponentModel.DisplayName("To Be Paid")]
        public string ToBePaid { get; set; }

        [System.ComponentModel.DisplayName("Claim the prize")]
        public string ClaimThePrize { get; set; }

        [System.ComponentModel.DisplayName("Refund")]
        public string Refund { get; set; }

        [System.ComponentModel.DisplayName("Delivery Man")]
        public string DeliveryMan { get; set; }

        [System.ComponentModel.DisplayName("Notes")]
        public string Notes { get; set; }
    }
}
