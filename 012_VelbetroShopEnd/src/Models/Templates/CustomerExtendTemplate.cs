using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A customer's extended information.
    /// </summary>
    [JsonObject]
    public class CustomerExtendTemplate
    {
    }
}
