using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class ProductQueryParameter: PageSort
    {
        /// <summary>
        /// 总部Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 厂家Id
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 品类
        /// </summary>
        public long ClassifyId { get; set; }

        /// <summary>
        /// 品种
        /// </summary>
        public long VarietyId { get; set; }

    }
}
