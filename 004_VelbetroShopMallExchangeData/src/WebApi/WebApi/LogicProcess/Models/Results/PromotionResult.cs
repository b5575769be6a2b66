/*
 * Defines the Json.NET data shapes for promotions: channel conditions with their gifts, flat
 * discount and gift activity rows, Miaosha listings, and the result of matching promotions against
 * an order. MatchedPromotionInfoResult is the top of a match result. It holds one
 * OrderMatchedPromotionResult for the whole order and one ProductMatchedPromotionResultl per
 * product. Each of these can carry a matched discount, rebate or gift promotion, and the
 * per-product entry can also carry a Miaosha match. The classes hold only data;
 * MatchedPromotionResult is the only one with a constructor, and JSON names come from the
 * JsonProperty attributes rather than from the C# names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    /// <summary>
    /// Groups one channel's promotion conditions under its id and name.
    /// </summary>
    [JsonObject]
    public class ChannelPromotionInfoResult
    {
        [JsonProperty(PropertyName = "channel_id")]
        public long ChannelId { get; set; }

        [JsonProperty(PropertyName = "channel_name")]
        public string ChannelName { get; set; }

        /// <summary>
        /// Starts as an empty list, so a channel with no conditions serializes as [] rather than
        /// null; by default Json.NET adds deserialized items into this existing list instead of
        /// replacing it.
        /// </summary>
        [JsonProperty(PropertyName = "conditions")]
        public List<ConditionInPromotionInfoResult> Conditions { get; set; } = new List<ConditionInPromotionInfoResult>();
    }

    /// <summary>
    /// One threshold rule of a channel promotion. Its JSON names mix camelCase (reachPrice,
    /// reachAmount, rebateCashType) with snake_case (max_increase_times, is_increase), so clients
    /// must send and read each name exactly as written.
    /// </summary>
    [JsonObject]
    public class ConditionInPromotionInfoResult
    {
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "reachPrice")]
        public decimal ReachPrice { get; set; }

        [JsonProperty(PropertyName = "reachAmount")]
        public int ReachAmount { get; set; }

        [JsonProperty(PropertyName = "value")]
        public decimal Value { get; set; }

        [JsonProperty(PropertyName = "rebateCashType")]
        public int RebateCashType { get; set; }

        [JsonProperty(PropertyName = "max_increase_times")]
        public int MaxIncreaseTimes { get; set; }

        [JsonProperty(PropertyName = "is_increase")]
        public bool IsIncrease { get; set; }

        /// <summary>
        /// Starts empty, so a condition without gifts still writes gifts as [] and callers can Add
        /// without a null check.
        /// </summary>
        [JsonProperty(PropertyName = "gifts")]
        public List<GiftInPromotionResult> Gifts { get; set; } = new List<GiftInPromotionResult>();
    }

    /// <summary>
    /// Flat row tying a discount to a promotion and a channel by id; unlike the condition class it
    /// uses snake_case reach_amount and reach_price.
    /// </summary>
    [JsonObject]
    public class DiscountActivityResult
    {
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "promotion_id")]
        public long PromotionId { get; set; }

        [JsonProperty(PropertyName = "channel_id")]
        public long ChannelId { get; set; }

        [JsonProperty(PropertyName = "reach_amount")]
        public int ReachAmount { get; set; }

        [JsonProperty(PropertyName = "reach_price")]
        public decimal ReachPrice { get; set; }

        /// <summary>
        /// Held as double while the prices in this file are decimal, so C# needs an explicit
        /// conversion before the two can be combined in arithmetic.
        /// </summary>
        [JsonProperty(PropertyName = "discount")]
        public double Discount { get; set; }
    }

    /// <summary>
    /// Flat row for a gift activity, shaped like DiscountActivityResult but with a gift quantity
    /// cap and increase settings in place of a discount.
    /// </summary>
    [JsonObject]
    public class GiftActivityResult
    {
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "promotion_id")]
        public long PromotionId { get; set; }

        [JsonProperty(PropertyName = "channel_id")]
        public long ChannelId { get; set; }

        [JsonProperty(PropertyName = "reach_amount")]
        public int ReachAmount { get; set; }

        [JsonProperty(PropertyName = "reach_price")]
        public decimal ReachPrice { get; set; }

        [JsonProperty(PropertyName = "max_gift_quantity")]
        public int MaxGiftQuantity { get; set; }

        [JsonProperty(PropertyName = "is_increase")]
        public bool IsIncrease { get; set; }

        [JsonProperty(PropertyName = "max_increase_times")]
        public int MaxIncreaseTimes { get; set; }
    }

    /// <summary>
    /// Describes one gift SKU and is the element type of every gift list here: condition gifts,
    /// gift promotion gifts and MatchedPromotionInfoResult.AllGifts.
    /// </summary>
    [JsonObject]
    public class GiftInPromotionResult
    {
        [JsonProperty(PropertyName = "product_id")]
        public long ProductId { get; set; }

        [JsonProperty(PropertyName = "sku_id")]
        public long SkuId { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "sku_name")]
        public string SkuName { get; set; }

        [JsonProperty(PropertyName = "product_name")]
        public string ProductName { get; set; }

        [JsonProperty(PropertyName = "purchase_price")]
        public decimal PurchasePrice { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }
    }

    /// <summary>
    /// One matched gift promotion, identified by both the promotion id and the promotion gift id,
    /// with the gifts it grants.
    /// </summary>
    [JsonObject]
    public class GiftPromotionInfoResult
    {
        [JsonProperty(PropertyName = "promotion_id")]
        public long PromotionId { get; set; }

        [JsonProperty(PropertyName = "promotion_gift_id")]
        public long PromotionGiftId { get; set; }

        [JsonProperty(PropertyName = "promotion_name")]
        public string PromotionName { get; set; }

        /// <summary>
        /// Unlike most lists in this file it has no initializer, so it stays null until assigned
        /// and Json.NET writes null for it under default null handling; assign a list before adding
        /// gifts.
        /// </summary>
        [JsonProperty(PropertyName = "gifts")]
        public List<GiftInPromotionResult> Gifts { get; set; }
    }

    /// <summary>
    /// Outcome of applying one discount promotion, with totals before and after.
    /// AfterDiscountTotalPrice has no JsonProperty, so Json.NET writes it under its C# name unless
    /// a naming strategy changes that.
    /// </summary>
    [JsonObject]
    public class MatchedDiscountPromotionResult
    {
        [JsonProperty(PropertyName = "promotion_id")]
        public long PromotionId { get; set; }

        [JsonProperty(PropertyName = "promotion_discount_id")]
        public long PromotionDiscountId { get; set; }

        [JsonProperty(PropertyName = "promotion_name")]
        public string PromotionName { get; set; }

        /// <summary>
        /// Being double, it must be cast to decimal before it can scale the totals, e.g.
        /// (decimal)Discount * BeforeDiscountTotalPrice.
        /// </summary>
        [JsonProperty(PropertyName = "discount")]
        public double Discount { get; set; }

        [JsonProperty(PropertyName = "before_discount_total_price")]
        public decimal BeforeDiscountTotalPrice { get; set; }

        [JsonProperty(PropertyName = "final_total_price")]
        public decimal FinalTotalPrice { get; set; }

        /// <summary>
        /// 当选择每个商品满足条件后即可优惠时，此值存储优惠总价
        /// </summary>
        public decimal AfterDiscountTotalPrice { get; set; }
    }

    /// <summary>
    /// Top-level match result: the order's original and final totals, the order-level match, every
    /// gift gathered into AllGifts, and one entry per product.
    /// </summary>
    [JsonObject]
    public class MatchedPromotionInfoResult
    {
        [JsonProperty(PropertyName = "original_total_price")]
        public decimal OriginalTotalPrice { get; set; }

        [JsonProperty(PropertyName = "final_total_price")]
        public decimal FinalTotalPrice { get; set; }

        /// <summary>
        /// No instance is created here, so it is null until set and is written as null under
        /// Json.NET's default null handling.
        /// </summary>
        [JsonProperty(PropertyName = "order_matched_promotion")]
        public OrderMatchedPromotionResult OrderMatchedPromotion { get; set; }

        [JsonProperty(PropertyName = "all_gifts")]
        public List<GiftInPromotionResult> AllGifts { get; set; } = new List<GiftInPromotionResult>();

        /// <summary>
        /// The JSON name is plural (product_matched_promotions) while the C# property is singular;
        /// both refer to the same list, which starts empty.
        /// </summary>
        [JsonProperty(PropertyName = "product_matched_promotions")]
        public List<ProductMatchedPromotionResultl> ProductMatchedPromotion { get; set; } = new List<ProductMatchedPromotionResultl>();
    }

    /// <summary>
    /// Collects matched promotion ids by kind. It carries no Json attributes, so if it is
    /// serialized Json.NET uses the C# property names as JSON names.
    /// </summary>
    public class MatchedPromotionResult
    {
        public List<long> PromotionRebateIds { get; set; }

        public List<long> PromotionDicountIds { get; set; }

        public List<long> PromotionGiftIds { get; set; }

        /// <summary>
        /// Creates all three lists so a new instance can take Add calls at once; the public setters
        /// can still replace them, including with null.
        /// </summary>
        public MatchedPromotionResult()
        {
            this.PromotionRebateIds = new List<long>();
            this.PromotionDicountIds = new List<long>();
            this.PromotionGiftIds = new List<long>();
        }
    }

    /// <summary>
    /// Outcome of applying one rebate promotion: the cash taken off and the totals before and
    /// after. Like the discount result, AfterDiscountTotalPrice has no JsonProperty and keeps its
    /// C# name in JSON.
    /// </summary>
    [JsonObject]
    public class MatchedRebatePromotionResult
    {
        [JsonProperty(PropertyName = "promotion_id")]
        public long PromotionId { get; set; }

        [JsonProperty(PropertyName = "promotion_rebate_id")]
        public long PromotionRebateId { get; set; }

        [JsonProperty(PropertyName = "promotion_name")]
        public string PromotionName { get; set; }

        [JsonProperty(PropertyName = "rebate_cash")]
        public decimal RebateCash { get; set; }

        /// <summary>
        /// The C# name is BeforRebateTotalPrice, but the JSON name is before_rebate_total_price, so
        /// callers in code and in JSON use different spellings.
        /// </summary>
        [JsonProperty(PropertyName = "before_rebate_total_price")]
        public decimal BeforRebateTotalPrice { get; set; }

        [JsonProperty(PropertyName = "final_total_price")]
        public decimal FinalTotalPrice { get; set; }

        /// <summary>
        /// 当选择每个商品满足条件后即可优惠时，此值存储优惠总价
        /// </summary>
        public decimal AfterDiscountTotalPrice { get; set; }
    }

    /// <summary>
    /// A matched Miaosha line: which promotion product and SKU it matched, and the quantity and
    /// price it applies.
    /// </summary>
    [JsonObject]
    public class MiaoshaProductMatchResult
    {
        [JsonProperty(PropertyName = "promotion_product_id")]
        public long PromotionProductId { get; set; }

        [JsonProperty(PropertyName = "sku_id")]
        public long SkuId { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        [JsonProperty(PropertyName = "price")]
        public decimal Price { get; set; }
    }

    /// <summary>
    /// Adds display fields, an original price and order limits to MiaoshaProductTemplate for
    /// listing Miaosha products.
    /// </summary>
    [JsonObject]
    public class MiaoshaProductResult : MiaoshaProductTemplate
    {
        [JsonProperty(PropertyName = "channel_name")]
        public string ChannelName { get; set; }

        [JsonProperty(PropertyName = "product_name")]
        public string ProductName { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "sku_name")]
        public string SkuName { get; set; }

        [JsonProperty(PropertyName = "original_price")]
        public decimal OriginalPrice { get; set; }

        [JsonProperty(PropertyName = "image_id")]
        public long ImageId { get; set; }

        [JsonProperty(PropertyName = "limit_order_quantity")]
        public int LimitOrderQuantity { get; set; }

        [JsonProperty(PropertyName = "limit_order_interval")]
        public int LimitOrderInterval { get; set; }
    }

    /// <summary>
    /// A Miaosha promotion with its channel name and products; Products has no initializer, so it
    /// is null until assigned.
    /// </summary>
    [JsonObject]
    public class MiaoshaResult : MiaoshaTemplate
    {
        [JsonProperty(PropertyName = "channel_name")]
        public string ChannelName { get; set; }

        [JsonProperty(PropertyName = "products")]
        public List<MiaoshaProductResult> Products { get; set; }
    }

    /// <summary>
    /// Order-level outcome. discount_promotion and rebate_promotion are single references, so each
    /// holds at most one match, while gift_promotions is a list that starts empty and can hold
    /// several.
    /// </summary>
    [JsonObject]
    public class OrderMatchedPromotionResult
    {
        [JsonProperty(PropertyName = "items_total_price")]
        public decimal ItemsTotalPrice { get; set; }

        [JsonProperty(PropertyName = "final_total_price")]
        public decimal FinalTotalPrice { get; set; }

        [JsonProperty(PropertyName = "discount_promotion")]
        public MatchedDiscountPromotionResult PromotionDiscount { get; set; }

        [JsonProperty(PropertyName = "rebate_promotion")]
        public MatchedRebatePromotionResult PromotionRebate { get; set; }

        [JsonProperty(PropertyName = "gift_promotions")]
        public List<GiftPromotionInfoResult> GiftPromotions { get; set; } = new List<GiftPromotionInfoResult>();
    }

    /// <summary>
    /// Flat row tying a product SKU to its group, its channel and one promotion, with the promotion
    /// type kept as a plain int.
    /// </summary>
    [JsonObject]
    public class ProductInPromotionResult
    {
        [JsonProperty(PropertyName = "product_id")]
        public long ProductId { get; set; }

        [JsonProperty(PropertyName = "sku_id")]
        public long SkuId { get; set; }

        [JsonProperty(PropertyName = "group_id")]
        public long GroupId { get; set; }

        [JsonProperty(PropertyName = "group_name")]
        public string GroupName { get; set; }

        [JsonProperty(PropertyName = "channel_id")]
        public long ChannelId { get; set; }

        [JsonProperty(PropertyName = "channel_name")]
        public string ChannelName { get; set; }

        [JsonProperty(PropertyName = "promotion_id")]
        public long PromotionId { get; set; }

        [JsonProperty(PropertyName = "promotion_name")]
        public string PromotionName { get; set; }

        [JsonProperty(PropertyName = "promotion_type")]
        public int PromotionType { get; set; }
    }

    /// <summary>
    /// Per-product match entry: the SKU, its unit price and quantity, its totals before and after
    /// promotions, and any matched promotions.
    /// </summary>
    [JsonObject]
    public class ProductMatchedPromotionResultl
    {
        [JsonProperty(PropertyName = "product_id")]
        public long ProductId { get; set; }

        [JsonProperty(PropertyName = "sku_id")]
        public long SkuId { get; set; }

        [JsonProperty(PropertyName = "product_sku_name")]
        public string ProductSkuName { get; set; }

        [JsonProperty(PropertyName = "price")]
        public decimal Price { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        [JsonProperty(PropertyName = "original_total_price")]
        public decimal OriginalTotalPrice { get; set; }

        [JsonProperty(PropertyName = "final_total_price")]
        public decimal FinalTotalPrice { get; set; }

        /// <summary>
        /// Each of the four promotion properties here is a single reference with no initializer, so
        /// a product holds at most one match of each kind and any kind that did not match stays
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "gift_promotion")]
        public GiftPromotionInfoResult GiftPromotion { get; set; }

        [JsonProperty(PropertyName = "discount_promotion")]
        public MatchedDiscountPromotionResult PromotionDiscount { get; set; }

        [JsonProperty(PropertyName = "rebate_promotion")]
        public MatchedRebatePromotionResult PromotionRebate { get; set; }

        /// <summary>
        /// 秒杀促销信息
        /// </summary>
        [JsonProperty(PropertyName = "miaosha_promotion")]
        public MiaoshaProductMatchResult PromotionMiaosha { get; set; }
    }
}
