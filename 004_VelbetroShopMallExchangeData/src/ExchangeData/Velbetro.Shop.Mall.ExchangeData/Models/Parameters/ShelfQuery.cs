using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 货架查询
    /// </summary>
    public class ShelfQuery : PageSort
    {
        /// <summary>
        /// 代理id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 渠道ID
        /// </summary>
        public long AgencyId { get; set; }
        /// <summary>
        /// 渠道ID
        /// 预留渠道专享查询
        /// </summary>
        public long ChannelId { get; set; }
        /// <summary>
        /// 商城类型
        /// </summary>
        public EMallType MallType { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 货架类型
        /// </summary>
        public EShelfType Type { get; set; } = EShelfType.HomePage;
    }
}
