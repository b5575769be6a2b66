/*
 * Aggregates everything about one product into a single response: base info, categories, SKUs,
 * properties, status, images, package contents, groups, promotions, delivery shop data and
 * category pricing. Every member but IsDel is a plain settable property. IsDel has no storage of
 * its own; it is computed from the nested objects and prefers the delivery shop's flag over the
 * base product's.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductInfoResult
    {
        /// <summary>
        /// 商品分类
        /// </summary>
        [JsonProperty("categories")]
        public List<ProductCategoryResult> Categories { get; set; }

        /// <summary>
        ///商品基本信息
        /// </summary>
        [JsonProperty("base_info")]
        public ProductResult BaseInfo { get; set; }

        /// <summary>
        /// SKU信息
        /// </summary>
        [JsonProperty("skus")]
        public List<SkuInfoResult> Skus { get; set; }

        /// <summary>
        /// 商品属性
        /// </summary>
        [JsonProperty("properties")]
        public List<PropertiesInProductResult> Properties { get; set; }

        /// <summary>
        /// 商品状态
        /// </summary>
        [JsonProperty("status_info")]
        public StatusInProductResult StatusInfo { get; set; }


        /// <summary>
        /// 商品图片
        /// </summary>
        [JsonProperty("imgs")]
        public List<ImgsInProductResult> Imgs { get; set; }

        /// <summary>
        /// 套装信息
        /// </summary>
        [JsonProperty("package")]
        public List<ProductInPackageResult> Package { get; set; }

        /// <summary>
        /// 组
        /// </summary>
        [JsonProperty("group_info")]
        public ProductInGroupResult GroupInfo { get; set; }

        /// <summary>
        /// 促销
        /// </summary>
        [JsonProperty("promotions")]
        public List<ProductInPromotionResult> Promotions { get; set; }

        /// <summary>
        /// 出库商城增加的信息
        /// </summary>
        [JsonProperty("product_in_delivery_shop_info")]
        public ProductInDeliveryShopInfoResult ProductInDeliveryShopInfo { get; set; }

        #region 加入载品类的定价信息

        /// <summary>
        /// 对应品类产品定价信息
        /// </summary>
        [JsonProperty("category_product_pricing")]
        public CategoryProductPricingResult CategoryProductPricing { get; set; }

        #endregion

        /// <summary>
        /// There is no setter, so an incoming is_del value cannot set this property; the value is
        /// derived again each time it is read or serialized.
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel
        {
            get
            {
                // When delivery shop info is present its flag wins; for example, a delivery record
                // with IsDel true and a base product with IsDel false yields true.
                if (this.ProductInDeliveryShopInfo != null)
                {
                    return this.ProductInDeliveryShopInfo.IsDel;
                }

                // BaseInfo must be non-null whenever there is no delivery shop info, or reading
                // IsDel, including during serialization, throws NullReferenceException.
                return this.BaseInfo.IsDel;
            }
        }
    }
}
