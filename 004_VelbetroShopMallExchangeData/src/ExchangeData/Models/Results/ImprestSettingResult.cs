/*
 * Imprest setting with its detail rows and a channel name; neither property has a JsonProperty
 * name.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class ImprestSettingResult:ImprestSettingTemplate
    {
        public List<ImprestSettingDetailResult> Details { get; set; }

        public string ChannelName { get; set; }
    }
}
