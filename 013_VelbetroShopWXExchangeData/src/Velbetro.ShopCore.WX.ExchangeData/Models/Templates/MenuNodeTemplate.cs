/*
 * Maps one node of a WeChat menu, tied to a menu by MenuId and to another node by ParentId.
 * Nothing here checks that those ids exist.
 */
using Velbetro.Shop.WX.ExchangeData.Enums;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Templates
{
    [JsonObject]
    public class MenuNodeTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("menu_id")]
        public long MenuId { get; set; }
        [JsonProperty("parent_id")]
        public long ParentId { get; set; }
        [JsonProperty("action_foreign_id")]
        public long ActionForeignId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Type and Status are enums that Newtonsoft reads from a number or a member name.
        /// ActionType below stays a raw int with no such check.
        /// </summary>
        [JsonProperty("type")]
        public EWxMenuBtnType Type { get; set; }
        [JsonProperty("status")]
        public EMenuNodeStatus Status { get; set; }
        [JsonProperty("action_type")]
        public int ActionType { get; set; }
        [JsonProperty("content")]
        public string Content { get; set; }
    }
}
