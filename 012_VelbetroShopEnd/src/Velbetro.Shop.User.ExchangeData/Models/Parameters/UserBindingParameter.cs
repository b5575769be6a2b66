/*
 * Adds a user name, serialized as "user_name", to UserBindingTemplate's fields, with [JsonObject]
 * marking the class for Newtonsoft.Json.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// UserBinding 查询参数
    /// </summary>
    [JsonObject]
    public class UserBindingParameter : UserBindingTemplate
    {
        [JsonProperty("user_name")]
        public string UserName { set; get; }
    }
}
