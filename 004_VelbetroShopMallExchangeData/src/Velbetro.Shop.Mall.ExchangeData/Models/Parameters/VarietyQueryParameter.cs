/*
 * Paged, sortable search for varieties by head id, classify id and name.
 */
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Models;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class VarietyQueryParameter:PageSort
    {
        public long HeadCId { get; set; }

        public long ClassifyId { get; set; }

        public string Name { get; set; }
    }
}
