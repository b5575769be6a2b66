using System;
using System.Collections.Generic;
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品综合查询参数类
    /// </summary>
    public class ProductInfoQuery : BaseProductInfoSelectQuery, IPageSort
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProductInfoQuery() { }

        /// <summary>
        /// 获取或设置页码
        /// </summary>
        public int Page { get; set; }

        /// <summary>
        /// 获取或设置翻页大小
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// 获取或设置排序字段名称
        /// </summary>
        public string Sort { get; set; }

        /// <summary>
        /// 获取或设置排序方式
        /// </summary>
        public SortOrder Direction { get; set; }

        /// <summary>
        /// 获取或设置总部产品模板Id
        /// 目标位置：表【shop_product_template】中的字段【id】
        /// </summary>
        public long ProductTemplateId { get; set; }

        /// <summary>
        /// 产品Id列表
        /// </summary>
        public List<long> ProductIds { get; set; } = new List<long>();

        /// <summary>
        /// 获取或设置商城代理商Id
        /// 目标位置：表【shop_product】中的字段【agency_id】
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 获取或设置总部微微客Id
        /// 目标位置：表【shop_product_template】中的字段【head_cid】
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 获取或设置模糊匹配商品街名称关键字
        /// 目标位置：表【shop_product】中的字段【name】
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 产品状态集合
        /// </summary>
        public List<int> Statuses { get; set; } = new List<int>();

        /// <summary>
        /// 获取或设置产品类型
        /// 目标位置：表【shop_product_template】中的字段【type】
        /// </summary>
        public int ProductType { get; set; }

        /// <summary>
        /// 获取或设置促销类型
        /// 目标位置：表【shop_product_template】中的字段【promotion_type】
        /// </summary>
        public int PromotionType { get; set; }

        /// <summary>
        /// 开始销售开始日期
        /// 目标位置：表【shop_product】中的字段【begin_start_sale_datetime】
        /// </summary>
        public DateTime? BeginStartSaleDateTime { get; set; }

        /// <summary>
        /// 开始销售截止日期
        /// 目标位置：表【shop_product】中的字段【end_start_sale_datetime】
        /// </summary>
        public DateTime? EndStartSaleDateTime { get; set; }

        /// <summary>
        /// 产品分类Id列表
        /// </summary>
        public List<long> GroupIds { get; set; } = new List<long>();

        /// <summary>
        /// 获取或设置SKU规格名称模糊匹配关键字
        /// 目标位置：表【shop_product_sku】中的字段【name】，的一部分
        /// </summary>
        public string SpecificationName { get; set; }

        /// <summary>
        /// 产品全称匹配关键字
        /// 目标位置：表【shop_product_sku】中的字段【fullname】
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 自编码匹配匹配属性
        /// 目标位置：表【shop_product_sku】中的字段【own_code】
        /// </summary>
        public string OwnCode { get; set; }

        /// <summary>
        /// 条码匹配匹配属性
        /// 目标位置：表【shop_product_sku】中的字段【barcode】
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// 是否为预定类型
        /// 目标位置：表【shop_product_cates】中的字段【Name】
        /// </summary>
        public bool? IsPriced { get; set; }

        /// <summary>
        /// 是否为限时购商品
        /// </summary>
        public bool? IsLimitBuy { get; set; }

        /// <summary>
        /// 是否获取积分
        /// </summary>
        public bool? IsGetPoints { get; set; }

        /// <summary>
        /// 是否消耗积分
        /// </summary>
        public bool? IsCostPoints { get; set; }

        /// <summary>
        /// SKU集合
        /// </summary>
        public List<long> SkuIds { get; set; } = new List<long>();

        /// <summary>
        /// 已定价
        /// </summary>
        public bool? IsHasPrice { get; set; }

        /// <summary>
        /// 库存不足
        /// </summary>
        public bool? IsWarningQuantity { get; set; }

        /// <summary>
        /// 是否获取SKU样式信息
        /// </summary>
        public bool? IsSkuEnable { get; set; }
        
        /// <summary>
        /// 频道库存大于等于
        /// </summary>
        public int? SpGtQuantityInChannel { get; set; }
        
        /// <summary>
        /// 获取SKU计量单位数据
        /// </summary>
        public bool IsNeedUnit { get; set; }

        /// <summary>
        /// 获取SKU属性规格数据
        /// </summary>
        public bool IsNeedSpecifications { get; set; }

        /// <summary>
        /// 品牌ID
        /// </summary>
        public long BrandId { get; set; }

        /// <summary>
        /// 品种ID
        /// </summary>
        public long VarietyId { get; set; }
        /// <summary>
        /// 分类ID
        /// </summary>
        public long ClassifyId { get; set; }
        /// <summary>
        /// 依据产品排序参数设置构建产品综合查询的排序参数
        /// </summary>
        public void SetSort(ProductInfoQuerySortSetting productInfoQuerySortSetting, SortOrder direction)
        {
            Direction = direction;

            Sort = productInfoQuerySortSetting.GetSortName();
        }
        /// <summary>
        /// 依据系统最大翻页设置构建产品综合查询的翻页大小
        /// </summary>
        public void SetMaxPageSize()
        {
            var pageSort = new PageSort();
            pageSort.SetMaxPageSize();
            Size = pageSort.Size;
        }
    }
}
