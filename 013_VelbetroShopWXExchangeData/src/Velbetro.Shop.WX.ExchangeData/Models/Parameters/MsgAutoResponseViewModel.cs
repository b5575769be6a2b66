/*
 * Flattens an auto-response and one detail into one shape: both ids, account, message type code,
 * text, keywords, default flag and linked activity, file and news ids.
 */
using ValleLia;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    public class MsgAutoResponseViewModel
    {
        public long Id { get; set; }

        public long DetailId { get; set; }

        public long AccountId { get; set; }

        public int MsgType { get; set; }

        public string Text { get; set; }

        public long ActivityId { get; set; }

        public string Description { get; set; }

        public long FileId { get; set; }

        public int AutoResponseType { get; set; }

        public long BindActivityId { get; set; }

        public string Keywords { get; set; }

        public long NewsId { get; set; }

        public int IsDefault { get; set; }
    }
}
