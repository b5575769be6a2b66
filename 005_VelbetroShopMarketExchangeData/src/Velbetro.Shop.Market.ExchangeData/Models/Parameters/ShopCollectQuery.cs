/*
 * Holds the shop and staff ids for paging through shop collection records, and inherits from
 * PageSort.
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 门店信息收藏表
    /// </summary>
    public class ShopCollectQuery:PageSort
    {
        public long ShopId { get; set; }

        public long StaffId { get; set; }
    }
}
