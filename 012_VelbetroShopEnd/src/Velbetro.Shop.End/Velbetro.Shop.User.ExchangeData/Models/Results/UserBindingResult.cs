/*
 * UserBindingTemplate under a result name, marked for Newtonsoft, with no extra members.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    [JsonObject]
    public class UserBindingResult : UserBindingTemplate
    {
    }
}
