/*
 * Filters auto-response lookups by account id and keywords, on top of PageSort.
 */
using ValleLia;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    public class MsgAutoResponseQuery : PageSort
    {
        /// <summary>
        /// 微信公众平台帐套Id。空串表示不指定
        /// </summary>
        public long AccountId { get; set; }

        public string Keywords { get; set; }
    }
}
