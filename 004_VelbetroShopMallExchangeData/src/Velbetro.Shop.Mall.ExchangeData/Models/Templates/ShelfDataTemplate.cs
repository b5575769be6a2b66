/*
 * A JSON-mapped entry shown on a shelf. It holds the shelf id, a foreign id, an image id, an entry
 * type, a count, text and a position in the sequence.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// Type comes from the EShelfDataType enum, so what ForeignId refers to depends on that enum
    /// and on code that reads it. Queue gives the display order. Both Queue and Count are ints with
    /// no range checks, and missing fields deserialize to zero.
    /// </summary>
    [JsonObject]
    public class ShelfDataTemplate
    {        
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }       

        /// <summary>
        /// 货架id
        /// </summary>
        [JsonProperty("shelf_id")]
        public long ShelfId { get; set; }

        /// <summary>
        /// 外部ID
        /// </summary>
        [JsonProperty("foreign_id")]
        public long ForeignId { get; set; }

        /// <summary>
        /// 图片id
        /// </summary>
        [JsonProperty("img_id")]
        public long ImgId { get; set; }        

        /// <summary>
        /// 数据类型
        /// </summary>
        [JsonProperty("type")]
        public EShelfDataType Type { get; set; }       

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; set; }

        /// <summary>
        /// 文本
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        /// 次序
        /// </summary>
        [JsonProperty("queue")]
        public int Queue { get; set; }
    }
}
