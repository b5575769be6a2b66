/*
 * Holds the filter for filled questionnaire options by option, merchant, shop and the TimeB to
 * TimeE range, and inherits from PageSort.
 */
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class QuestionnaireFillOptionInfoQuery : PageSort
    {
        public long OptionId { get; set; }

        public long MchId { get; set; }

        public long ShopId { get; set; }

        public System.DateTime TimeB { get; set; }

        public System.DateTime TimeE { get; set; }
    }
}
