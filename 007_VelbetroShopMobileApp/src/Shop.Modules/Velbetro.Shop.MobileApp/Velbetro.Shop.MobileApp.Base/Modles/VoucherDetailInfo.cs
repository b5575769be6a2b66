using System;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.Modles
{
    /// <summary>
    /// 优惠券详情的内容信息.
    /// </summary>
    public class VoucherDetailInfo
    {
        /// <summary>
        /// Gets or sets the voucher identifier.
        /// </summary>
        /// <value>
        /// The voucher identifier.
        /// </value>
        [Newtonsoft.Json.JsonProperty("voucher_id")]
        public long VoucherId { get; set; }

        /// <summary>
        /// Gets or sets the voucher value.
        /// 优惠金额.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("value")]
        public decimal Value { get; set; }

        /// <summary>
        /// Gets or sets the voucher order amount.
        /// 符合使用条件的最低订单金额.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("order_amount")]
        public decimal OrderAmount { get; set; }

        /// <summary>
        /// Gets or sets the usage start.
        /// 使用开始时间.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("usage_start")]
        public DateTime UsageStart { get; set; }

        /// <summary>
        /// Gets or sets the usage end.
        /// 使用结束时间.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("usage_end")]
        public DateTime UsageEnd { get; set; }

        /// <summary>
        /// Gets or sets the voucher description.
        /// 活动描述.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the order number.
        /// 订单编号.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("order_number")]
        public long OrderNumber { get; set; }

        /// <summary>
        /// Gets or sets name of the agency.
        /// 门店名称.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("agency_name")]
        public string AgencyName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is has award.
        /// 该优惠券是否是后台指定分发.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_has_award")]
        public bool IsHasAward { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// 领取否状态：0 未领取，1 已领取.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("award_status")]
        public EVoucherAwardStatus AwardStatus { get; set; }

        /// <summary>
        /// Gets or sets the use type.
        /// 使用类型：1 全部通用，2 指定商品购买可用，3 指定商品种类购买可用.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("use_type")]
        public EVoucherUseType UseType { get; set; }

        /// <summary>
        /// Gets or sets the products.
        /// 商品集合.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("products")]
        public List<VoucherProduct> Products { get; set; }

        /// <summary>
        /// Gets or sets the groups.
        /// 商品种类集合.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("groups")]
        public List<VoucherGroup> Groups { get; set; }

        /// <summary>
        /// Gets or sets the voucher remaining sum.
        /// 剩余优惠券数量.
        /// </summary>
        /// <value>
        /// The voucher remaining sum.
        /// </value>
        [Newtonsoft.Json.JsonProperty("remaining_sum")]
        public decimal RemainingSum { get; set; }


        [Newtonsoft.Json.JsonProperty("is_got")]
        public bool IsShopHasAward { get; set; }

        /// <summary>
        /// Gets or sets the voucher type limited.
        /// 门店拥有优惠券的领取限制信息.
        /// </summary>
        /// <value>
        /// The voucher type limited.
        /// </value>
        public VoucherTypeLimited VoucherTypeLimited { get; set; }

        /// <summary>
        /// Gets or sets the condition.
        /// 适用条件.
        /// </summary>
        /// <value>
        /// The condition.
        /// </value>
        [Newtonsoft.Json.JsonProperty("condition")]
        public string Condition { get; set; }

        /// <summary>
        /// Gets or sets the name of the voucher type.
        /// 优惠卷名称.
        /// </summary>
        /// <value>
        /// The name of the voucher type.
        /// </value>
        [Newtonsoft.Json.JsonProperty("voucher_type_name")]
        public string VoucherTypeName { get; set; }

        /// <summary>
        /// Gets or sets the apply for.
        /// 适用客户.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("apply_for")]
        public string ApplyFor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is has product.
        /// 是否有优惠券商品.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_has_product")]
        public bool IsHasProduct { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is has group.
        /// 是否有优惠券种类.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_has_group")]
        public bool IsHasGroup { get; set; }
    }

    /// <summary>
    /// 优惠券关联商品.
    /// </summary>
    public class VoucherProduct
    {
        /// <summary>
        /// Gets or sets the serial number.
        /// 序号.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("serial_number")]
        public int SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the sku identifier.
        /// 商品SKUID.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sku_id")]
        public long SkuId { get; set; }

        /// <summary>
        /// Gets or sets the name of the sku.
        /// 商品SKU名称.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sku_name")]
        public string SkuName { get; set; }

        /// <summary>
        /// Gets or sets the product identifier.
        /// 商品SPUID.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("product_id")]
        public long ProductId { get; set; }

        /// <summary>
        /// Gets or sets the name of the product.
        /// 商品SPU名称.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("product_name")]
        public string ProductName { get; set; }
    }

    /// <summary>
    /// 优惠券关联种类.
    /// </summary>
    public class VoucherGroup
    {
        /// <summary>
        /// Gets or sets the group identifier.
        /// 种类ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("group_id")]
        public long GroupId { get; set; }

        /// <summary>
        /// Gets or sets the name of the group.
        /// 种类名称.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("group_name")]
        public string GroupName { get; set; }
    }
}
