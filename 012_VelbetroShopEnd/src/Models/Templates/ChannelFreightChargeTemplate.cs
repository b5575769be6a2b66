using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// Freight charge of a channel.
    /// </summary>
    [JsonObject]
    public class ChannelFreightChargeTemplate
    {
    }
}
