/*
 * Extends the message-send fields with ImageUrl and ResourceName. These lack JsonProperty, so they
 * keep their C# names in JSON.
 */
using Velbetro.Shop.WX.ExchangeData.Models.Templates;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    public class MsgSendResult:MsgSendTemplate
    {
        public string ImageUrl { get; set; }
        public string ResourceName { get; set; }
    }
}
