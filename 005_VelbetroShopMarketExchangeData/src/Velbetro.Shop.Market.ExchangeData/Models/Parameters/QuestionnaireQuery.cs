/*
 * Holds the questionnaire list filter and inherits from PageSort. Status starts at NotEnable (1),
 * the lowest member, because the enum has no 0 member.
 */
using Velbetro.Shop.Market.ExchangeData.Enums;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class QuestionnaireQuery : PageSort
    {
        public long HeadCId { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Serial { get; set; }

        public string Version { get; set; }

        public EQuestionnaireStatus Status { get; set; } = EQuestionnaireStatus.NotEnable;
    }
}
