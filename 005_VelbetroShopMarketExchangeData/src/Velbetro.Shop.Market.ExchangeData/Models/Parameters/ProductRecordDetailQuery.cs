using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// S_PRODUCT_RECORD_DETAIL 产品变动明细表
    /// </summary>
    public class ProductRecordDetailQuery : PageSort
    {
        /// <summary>
        /// 同一份记录
        /// </summary>
        public long RecordId { get; set; }

        public long ClassifyId { get; set; }

        public long VarietyId { get; set; }

        /// <summary>
        /// 产品Id
        /// </summary>
        public long ProductId { get; set; }

        /// <summary>
        /// SkuId
        /// </summary>
        public long SkuId { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>
        public long ShopId { get; set; }
    }
}
