namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品信息查询公共参数类
    /// </summary>
    public class BaseProductInfoSelectQuery
    {
        /// <summary>
        /// 获取或设置配送(产品)店铺Id
        /// </summary>
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 获取或设置配送店产品上架频道Id
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 是否需要分类
        /// </summary>
        public bool IsNeedCategories { get; set; }

        /// <summary>
        /// 获取或设置是否返回属性数据
        /// </summary>
        public bool IsNeedProperties { get; set; }

        /// <summary>
        /// 获取或设置是否返回分组数据
        /// </summary>
        public bool IsNeedGroups { get; set; }

        /// <summary>
        /// 获取或设置是否返回促销数据
        /// </summary>
        public bool IsNeedPromotions { get; set; }

        /// <summary>
        /// 获取或设置是否返回图片数据
        /// </summary>
        public bool IsNeedImgs { get; set; }

        /// <summary>
        /// 获取或设置是否返回产品状态对象
        /// </summary>
        public bool IsNeedStatus { get; set; }
    }
}
