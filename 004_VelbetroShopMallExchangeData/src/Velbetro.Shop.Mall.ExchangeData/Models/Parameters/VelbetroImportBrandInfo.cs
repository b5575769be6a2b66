/*
 * One imported brand row: its row number, the brand name, and any error code and message for it.
 */
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class VelbetroImportBrandInfo
    {
        public int RowNumber { get; set; }
        public string Brand { get; set; }
        public String ImportErrorCode { get; set; }
        public String ImportErrorMsg { get; set; }
    }
}
