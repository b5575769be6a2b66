using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A credit (points) change record.
    /// </summary>
    [JsonObject]
    public class CreditRecordTemplate
    {
    }
}
