using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 公共假日表
    /// </summary>
    [JsonObject]
    public class PublicHolidayTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 假日名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 假日开始时间（如果为农历时间，则月份为闰月，如8月5日，则数据库存8月5日，但农历计算时时间需转为非闰月计算）
        /// </summary>
        [JsonProperty("start_date")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 假日结束时间;(若为农历时间，则假日的农历时间为节日时间+1，如除夕，则setdate默认为大年初一，而每年需设置定制农历当年除夕时间)
        /// </summary>
        [JsonProperty("end_date")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// 排序：如1，2，3月这样排，则1默认为首天
        /// </summary>
        [JsonProperty("day")]
        public int Day { get; set; }

        /// <summary>
        /// 所属月份：1月，2月，3月，则同setdate规则相同
        /// </summary>
        [JsonProperty("month")]
        public int Month { get; set; }

        /// <summary>
        /// 假期生效代理
        /// </summary>
        [JsonProperty("agency_ids")]
        public string AgencyIds { get; set; }

        /// <summary>
        /// 生效代理个数
        /// </summary>
        [JsonProperty("agency_count")]
        public int AgencyCount { get; set; }

        /// <summary>
        /// 节日类型：true为农历节假日，false为阳历节假日
        /// </summary>
        [JsonProperty("type")]
        public bool Type { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonProperty("updated")]
        public DateTime Updated { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }
    }
}
