using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A sales block (area).
    /// </summary>
    [JsonObject]
    public class BlockTemplate
    {
    }
}
