/*
 * Bundle returned together: one transportation order, its trade ids and its route.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    public class SendingTransportationResult
    {
        public TransportationOrderInfoResult Order { get; set; }
        public List<long>  TradeIds { get; set; }
        public TransportationOrderPathsResult Path { get; set; }
    }
}
