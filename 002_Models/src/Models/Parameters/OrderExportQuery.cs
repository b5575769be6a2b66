using System;
using ValleLia;
using Velbetro.Shop.Analysis.ExchangeData.Enums;
using Velbetro.Shop.Analysis.ExchangeData.Models.Results;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class OrderExportQuery : PageSort
    {
        /// <summary>
        /// 公司Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 分公司Id
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 渠道
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public long TradeId { get; set; }

        /// <summary>
        /// 客户Id
        /// </summary>
        public long BuyerId { get; set; }

        /// <summary>
        /// 代理商名称
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 订单创建开始时间
        /// </summary>
        public DateTime CreateOrderDate { get; set; }

        /// <summary>
        /// 订单创建结束时间
        /// </summary>
        public DateTime EndOrderDate { get; set; }

        /// <summary>
        /// 实际发货开始时间
        /// </summary>
        public DateTime SendGoodsDate { get; set; }

        /// <summary>
        /// 实际发货结束时间
        /// </summary>
        public DateTime SendGoodsEndDate { get; set; }

        /// <summary>
        /// 订单完成开始时间
        /// </summary>
        public DateTime FinishStartTime { get; set; }

        /// <summary>
        /// 订单完成结束时间
        /// </summary>
        public DateTime FinishEndTime { get; set; }

    }
}
