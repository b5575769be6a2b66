using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class TMSResult
    {
        /// <summary>
        /// 批次号
        /// </summary>
        public string BatchNo { get; set; }
        /// <summary>
        /// 配送员ID
        /// </summary>
        public long DeliveryManId { get; set; }
        /// <summary>
        /// 配送员名称
        /// </summary>
        public string DeliveryName { get; set; }
        /// <summary>
        /// 配送日期
        /// </summary>
        public DateTime DeliveryDate { get; set; }
        /// <summary>
        /// 状态
        /// 0.已创建 
        /// 1.已接单
        /// 2.已完成总数;
        /// </summary>
        public int Status { get; set; }
    }
}
