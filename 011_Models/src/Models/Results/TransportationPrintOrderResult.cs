/*
 * Print order output that reuses TransportationPrintOrderTemplate unchanged as a result type.
 */
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    public class TransportationPrintOrderResult : TransportationPrintOrderTemplate
    {
    }
}
