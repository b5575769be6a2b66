using System;
using ValleLia;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class OrderProductQuery:PageSort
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
        /// 订单Id
        /// </summary>
        public long TradeId { get; set; }

        /// <summary>
        /// SkuId
        /// </summary>
        public long SkuId { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public int TradeStatus { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string BuyerName { get; set; }

        /// <summary>
        /// 业务员名称
        /// </summary>
        public string SalemanName { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 商品品牌
        /// </summary>
        public string ProductBrand { get; set; }

        /// <summary>
        /// 商品规格
        /// </summary>
        public string ProductVariety { get; set; }

        /// <summary>
        /// 商品包装
        /// </summary>
        public string SkuName { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 促名称
        /// </summary>
        public string PromotionName { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderIds { get; set; }

        public long PromotionType { get; set; }
        /// <summary>
        /// 促销单Id
        /// </summary>
        public long PromId { get; set; }
        /// <summary>
        /// 订单付款时间
        /// </summary>
        public System.DateTime OrderDate { get; set; }
        /// <summary>
        /// 物流费用
        /// </summary>
        public decimal ShippingFee { get; set; }
    }
}
