/*
 * Extends the customer order product template with trade fields held as text, plus two decimal
 * prices; these added properties have no JsonProperty attribute, so Newtonsoft.Json uses their C#
 * names as keys.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class CustomerOrderProductResult : CustomerOrderProductTemplate
    {
		public string TradeId_r { get; set; }	
		
		public string TradeStatus_r { get; set; }	
		
		public decimal SkuPrice_r { get; set; }	
		
		public decimal TotalPrice_r { get; set; }	

		public string CreateTime_r { get; set; }	
			
		public string DeliveryTime_r { get; set; }	
			
		public string FinishedTime_r { get; set; }	
    }
}
