using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Shelfs
{
    /// <summary>
    /// A group or variety of a mall.
    /// </summary>
    public class GroupVarietyQuery
    {
        public long Id { get; set; }

        public EGroupVarietyType Type { get; set; }

        public EMallType MallType { get; set; }
    }
}
