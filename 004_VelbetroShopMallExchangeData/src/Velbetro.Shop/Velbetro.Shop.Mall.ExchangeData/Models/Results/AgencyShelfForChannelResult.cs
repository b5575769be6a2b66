/*
 * Pairs an agency shelf with its modules; with no JsonProperty attributes, the serialized keys are
 * the C# names Shelf and Modules.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class AgencyShelfForChannelResult
    {
        public AgencyShelfResult Shelf{get;set;}
        public List<ShelfTemplateModuleResult> Modules{get;set;}
    }
}
