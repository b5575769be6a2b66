using Velbetro.Shop.Analysis.ExchangeData.Attributes;

namespace Velbetro.Shop.Analysis.ExchangeData.Enums
{
    public enum AutoAnalysisType
    {
        /// <summary>
        /// 销售记录
        /// </summary>
        [Time(Hour = 0, Minute = 2)]
        SaleRecord = 1,

        /// <summary>
        /// 客户统计
        /// </summary>
        [Time(Hour = 1, Minute = 0)]
        CustomerServer,

        /// <summary>
        /// 商品统计
        /// </summary>
        [Time(Hour = 2, Minute = 0)]
        ProductRecord,

        /// <summary>
        /// 转化率统计
        /// </summary>
        [Time(Hour = 3, Minute = 0)]
        ConversionRate,

        /// <summary>
        /// 热销商品和冷销商品统计
        /// </summary>
        [Time(Hour = 4, Minute = 0)]
        HotSaleProduct,

        /// <summary>
        /// 审批任务占比统计
        /// </summary>
        [Time(Hour = 1, Minute = 30)]
        CompleteMission,

        /// <summary>
        /// 迁移业务员跟进数据
        /// </summary>
        [Time(Hour = 2, Minute = 30)]
        Migration,

        /// <summary>
        /// 品牌销量统计
        /// </summary>
        [Time(Hour = 3, Minute = 30)]
        BrandStatistic,

        /// <summary>
        /// 订单导出
        /// </summary>
        [Time(Hour = 0, Minute = 30)]
        OrderExport,

        /// <summary>
        /// 业务员月绑定客户和套条数统计
        /// </summary>
        [Time(Hour = 4, Minute = 30)]
        SalesmanStatistic,

        /// <summary>
        /// 配送商销售统计
        /// </summary>
        [Time(Hour = 5, Minute = 0)]
        DeliveryShopStatistic,

        /// <summary>
        /// 跨党商同步积分
        /// </summary>
        [Time(Hour = 2, Minute = 0)]
        KdsIntegralSync,

        /// <summary>
        /// 抖音平台结算
        /// </summary>
        [Time(Hour = 10, Minute = 0)]
        PaymentTransfer,
        /// <summary>
        /// 每日陈列率自动统计
        /// </summary>
        [Time(Hour = 0, Minute = 30)]
        ShelfOccupancy
    }
}
