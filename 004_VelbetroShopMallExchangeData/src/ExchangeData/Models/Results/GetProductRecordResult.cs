/*
 * Holds id-to-name pairs for products, SKUs, classifies and varieties. Being lists, they allow
 * repeated ids, and each stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class GetProductRecordResult
    {
        public List<KeyValuePair<long, string>> Products { get; set; }

        public List<KeyValuePair<long, string>> Skus { get; set; }

        public List<KeyValuePair<long, string>> Classifies { get; set; }

        public List<KeyValuePair<long, string>> Varieties { get; set; }
    }
}
