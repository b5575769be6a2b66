/*
 * Adds nothing to AutoStatisticTemplate; it only gives that shape a result type name.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class AutoStatisticResult:AutoStatisticTemplate
    {
    }
}
