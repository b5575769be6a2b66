/*
 * Describes one row of a customer report. Every property is a string, so dates, customer types and
 * totals arrive already formatted. Each property has a DisplayName attribute whose English text is
 * the column heading. Code that reads these attributes, for example through TypeDescriptor, can
 * label columns without a mapping of its own.
 */
using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class CustomerReport
    {
        /// <summary>
        /// No is text rather than a number, so row numbers are set by the caller and sort as
        /// strings.
        /// </summary>
        [DisplayName("No.")]
        public string No { get; set; }

        /// <summary>
        /// This holds a combined nickname and user name. The plain user name is kept separately in
        /// UserName below.
        /// </summary>
        [DisplayName("Nickname & user name")]
        public string NickUserName { get; set; }
      
        [DisplayName("Username")]
        public string UserName { get; set; }
   
        [DisplayName("Phone")]
        public string Phone { get; set; }
 
        [DisplayName("Address")]
        public string Address { get; set; }
  
        [DisplayName("District")]
        public string District { get; set; }

        [DisplayName("City")]
        public string City { get; set; }

        [DisplayName("Province")]
        public string Province { get; set; }
  
        [DisplayName("Registration")]
        public string Registration { get; set; }
    
        [DisplayName("Review time")]
        public string ReviewTime { get; set; }
   
        [DisplayName("Customer type")]
        public string CustomerType { get; set; }
  
        [DisplayName("Customer group")]
        public string CustomerGroup { get; set; }
  
        [DisplayName("Salesman")]
        public string Salesman { get; set; }
     
        /// <summary>
        /// The total is stored as text, so any sum must be worked out and formatted before it is
        /// assigned here.
        /// </summary>
        [DisplayName("Total purchase")]
        public string TotalPurchase { get; set; }
    
        [DisplayName("Payment Method")]
        public string PaymentMethod { get; set; }
    }
}
