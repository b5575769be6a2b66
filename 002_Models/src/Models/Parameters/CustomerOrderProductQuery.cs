using System;
using ValleLia;
using Velbetro.Shop.Analysis.ExchangeData.Models.Results;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class CustomerOrderProductQuery : PageSort
    {
        /// <summary>
        /// 公司Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 分公司Id
        /// </summary>
        public long BranchCId { get; set; }

        public long AgencyId { get; set; }

        /// <summary>
        /// 渠道
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 客户Id
        /// </summary>
        public long CustomerId { get; set; }

        /// <summary>
        /// 业务员Id
        /// </summary>
        public long SalesmanId { get; set; }

        /// <summary>
        /// 业务员名称
        /// </summary>
        public string SalesmanName { get; set; }
        /// <summary>
        /// 订单Id
        /// </summary>
        public int TradeId { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public int? TradeStatus { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public string BrandName { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string VarietyName { get; set; }

        /// <summary>
        /// 片装
        /// </summary>
        public string SkuName { get; set; }

        /// <summary>
        /// 下单时间开始
        /// </summary>
        public DateTime CreateTime_Start { get; set; }

        /// <summary>
        /// 下单时间结束
        /// </summary>
        public DateTime CreateTime_End { get; set; }

        /// <summary>
        /// 出单开始时间
        /// </summary>
        public DateTime DeliveryTime_Start { get; set; }

        /// <summary>
        /// 出单结束时间
        /// </summary>
        public DateTime DeliveryTime_End { get; set; }

        /// <summary>
        /// 订单完成时间开始
        /// </summary>
        public DateTime FinishedTime_Start { get; set; }

        /// <summary>
        /// 订单完成时间结束
        /// </summary>
        public DateTime FinishedTime_End { get; set; }
    }
}
