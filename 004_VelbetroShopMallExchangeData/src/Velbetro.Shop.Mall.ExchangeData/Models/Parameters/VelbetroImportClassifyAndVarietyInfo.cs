/*
 * One imported row pairing a classify with a variety, with its row number and any import error
 * code and message.
 */
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class VelbetroImportClassifyAndVarietyInfo
    {
        public int RowNumber { get; set; }
        public string Classify { get; set; }
        public string Variety { get; set; }
        public String ImportErrorCode { get; set; }
        public String ImportErrorMsg { get; set; }
    }
}
