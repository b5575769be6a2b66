using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A customer's relation to an outside system.
    /// </summary>
    [JsonObject]
    public class CustomerForeignRelationTemplate
    {
    }
}
