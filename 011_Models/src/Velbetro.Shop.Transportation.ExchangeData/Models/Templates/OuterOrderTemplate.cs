using Velbetro.Shop.Transportation.ExchangeData.Enums;
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Base;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// Sale order from the outer shop system, one record per trade. PrepayPrice, TotalPrice and
    /// GoodsPrice are separate decimals; nothing here ties them together, so any check between them
    /// belongs to the caller. SystemId uses SystemIdEnum from Velbetro.Shop.Base, so changing that
    /// shared enum changes what this JSON means. ProofOfDeliveryImgIds is a single string of image
    /// ids. Buyer name, mobile and address are personal data carried as plain text. An absent
    /// create_time reads as DateTime.MinValue.
    /// </summary>
    [JsonObject]
    public class OuterOrderTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// agency_id
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { set; get; }

        /// <summary>
        /// 配送门市id
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { set; get; }

        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("trade_id")]
        public long TradeId { set; get; }

        /// <summary>
        /// buyer_id
        /// </summary>
        [JsonProperty("buyer_id")]
        public long BuyerId { set; get; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty("trade_status")]
        public EOuterOrderStatus TradeStatus { set; get; }

        /// <summary>
        /// 买家昵称
        /// </summary>
        [JsonProperty("buyer_nick")]
        public string BuyerNick { set; get; }

        /// <summary>
        /// 买家姓名
        /// </summary>
        [JsonProperty("buyer_name")]
        public string BuyerName { set; get; }

        /// <summary>
        /// 买家手机
        /// </summary>
        [JsonProperty("buyer_mobile")]
        public string BuyerMobile { set; get; }

        /// <summary>
        /// 收货人地址
        /// </summary>
        [JsonProperty("address")]
        public string Address { set; get; }

        /// <summary>
        /// 买家备注
        /// </summary>
        [JsonProperty("buyer_remark")]
        public string BuyerRemark { set; get; }

        /// <summary>
        /// 销售备注
        /// </summary>
        [JsonProperty("sale_remark")]
        public string SaleRemark { set; get; }

        /// <summary>
        /// 订单创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { set; get; }

        /// <summary>
        /// 是否需要拆单
        /// </summary>
        [JsonProperty("is_split_trade")]
        public bool IsSplitTrade { set; get; }

        /// <summary>
        /// 预付款
        /// </summary>
        [JsonProperty("prepay_price")]
        public decimal PrepayPrice { set; get; }

        /// <summary>
        /// 实付款
        /// </summary>
        [JsonProperty("total_price")]
        public decimal TotalPrice { set; get; }

        /// <summary>
        /// 交易单销售方式
        /// </summary>
        [JsonProperty("trade_sell_type")]
        public ETradeSellType TradeSellType { set; get; }

        /// <summary>
        /// 商品现价合计
        /// </summary>
        [JsonProperty("goods_price")]
        public decimal GoodsPrice { set; get; }

        /// <summary>
        /// 渠道SYSTEMID
        /// </summary>
        [JsonProperty("system_id")]
        public SystemIdEnum SystemId { set; get; }

        /// <summary>
        /// 配送凭证
        /// </summary>
        [JsonProperty("proof_of_delivery_img_ids")]
        public string ProofOfDeliveryImgIds { set; get; }
    }
}
