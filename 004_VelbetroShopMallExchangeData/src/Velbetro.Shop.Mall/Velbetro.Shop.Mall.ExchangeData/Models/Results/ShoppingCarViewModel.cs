/*
 * Models a shopping cart as two lists, normal and integral products, plus a freight charge and a
 * free-freight hint. Each list holds ShoppingCarProduct lines carrying price, counts, purchase
 * limits and flash-sale values, and each line holds a list of ShoppingCarPackageProduct
 * components. Both constructors fill their lists with empty ones, so a fresh cart serialises empty
 * arrays instead of nulls.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;

    /// <summary>
    /// Only members marked with JsonProperty are serialised. FreightCharge is one decimal for the
    /// whole cart, not an amount per line.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ShoppingCarViewModel
    {
        /// <summary>
        /// Runs before Newtonsoft fills the object, so keys missing from the JSON leave empty
        /// lists. An explicit null in the JSON still replaces a list with null.
        /// </summary>
        public ShoppingCarViewModel()
        {
            NormalProducts = new List<ShoppingCarProduct>();
            IntegralProducts = new List<ShoppingCarProduct>();
        }
        /// <summary>
        /// 商品集合
        /// </summary>
        [JsonProperty("normal_products")] public List<ShoppingCarProduct> NormalProducts { get; set; }
        /// <summary>
        /// 积分商品集合
        /// </summary>
        [JsonProperty("integral_products")] public List<ShoppingCarProduct> IntegralProducts { get; set; }
        /// <summary>
        /// 运费
        /// </summary>
        [JsonProperty("freight_charge")] public decimal FreightCharge { get; set; }
        /// <summary>
        /// 免运费提示信息
        /// </summary>
        [JsonProperty("free_freight_charge_str")] public string FreeFreightChargeStr { get; set; }
    }
    /// <summary>
    /// One cart line; per the field comments, the flash-sale price and count are 0 when the line is
    /// not a flash-sale item. Nothing here checks Count against MinCount, MaxCount or LimitBuy.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ShoppingCarProduct
    {
        /// <summary>
        /// PackageP starts empty, so a line with no package components still serialises package_p
        /// as an empty array.
        /// </summary>
        public ShoppingCarProduct()
        {
            PackageP = new List<ShoppingCarPackageProduct>();
        }
        /// <summary>
        /// 购物车ID
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 购买类型
        /// </summary>
        [JsonProperty("buy_type")]
        public int BuyType { get; set; }
        /// <summary>
        /// HisBuyCount, LimitBuy and LimitBuyInterval below are stored independently. For example,
        /// LimitBuy 5 with HisBuyCount 3 is held as given, and no remaining count is derived here.
        /// </summary>
        [JsonProperty("product_label")]
        public string ProductLabel { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        [JsonProperty("product_name")]
        public string ProductName { get; set; }
        /// <summary>
        /// skuID\
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }
        /// <summary>
        /// sku名称
        /// </summary>
        [JsonProperty("sku_name")]
        public string SkuName { get; set; }
        /// <summary>
        /// 购物车中商品价格
        /// </summary>
        [JsonProperty("sku_price")]
        public decimal SkuPrice { get; set; }
        /// <summary>
        /// 购物车中商品的数量
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; set; }
        /// <summary>
        /// 商品的最小购买数量
        /// </summary>
        [JsonProperty("min_count")]
        public int MinCount { get; set; }
        /// <summary>
        /// 商品的最大购买数量
        /// </summary>
        [JsonProperty("max_count")]
        public int MaxCount { get; set; }
        /// <summary>
        /// 商品主图
        /// </summary>
        [JsonProperty("pic_url")]
        public string PicUrl { get; set; }
        /// <summary>
        /// 不能购买提示语
        /// </summary>
        [JsonProperty("cant_buy_memo")]
        public string CantBuyMemo { get; set; }
        /// <summary>
        /// 商品的已购买数量
        /// </summary>
        [JsonProperty("his_buy_count")]
        public int HisBuyCount { get; set; }
        /// <summary>
        /// 限购时间间隔
        /// </summary>
        [JsonProperty("limit_buy_interval")]
        public int LimitBuyInterval { get; set; }
        /// <summary>
        /// 限购数量
        /// </summary>
        [JsonProperty("limit_buy")]
        public int LimitBuy { get; set; }
        /// <summary>
        /// 秒杀价(购物车中的商品为秒杀商品时 秒杀价的值是具体数值 否则为0)
        /// </summary>
        [JsonProperty("miaosha_price")]
        public decimal MiaoshaPrice { get; set; }
        /// <summary>
        /// 秒杀数量(购物车中的商品为秒杀商品时 秒杀价的值是具体数值 否则为0)
        /// </summary>
        [JsonProperty("miaosha_count")]
        public int MiaoshaCount { get; set; }
        /// <summary>
        /// 一品多规格组合规格
        /// </summary>
        [JsonProperty("package_p")]
        public List<ShoppingCarPackageProduct> PackageP { get; set; }
    }
    /// <summary>
    /// One component of a package line: product and SKU names with a count, and no IDs or prices of
    /// its own.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ShoppingCarPackageProduct
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("product_name")]
        public string ProductName { get; set; }
        /// <summary>
        /// sku名称
        /// </summary>
        [JsonProperty("sku_name")]
        public string SkuName { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; set; }
    }
}
