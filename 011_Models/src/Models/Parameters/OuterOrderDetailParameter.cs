/*
 * Outer order detail input with its own item list; it is nested in OuterOrderParameter.Details and
 * TransportationOrderParameter.OuterOrderDetails.
 */
using System.Collections.Generic;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class OuterOrderDetailParameter:OuterOrderDetailTemplate
    {
        public List<OuterOrderDetailItemParameter> Items { get; set; }
    }
}
