/*
 * Parameter type with an empty body, so it carries only what OrderProductTemplate defines.
 */
using Velbetro.Shop.Analysis.ExchangeData.Enums;
using Velbetro.Shop.Analysis.ExchangeData.Models.Results;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class OrderProductParameter:OrderProductTemplate
    {
       
    }
}
