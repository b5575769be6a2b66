/*
 * Outer order detail output with its item results and a separate parent product count.
 */
using System.Collections.Generic;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    public class OuterOrderDetailResult:OuterOrderDetailTemplate
    {
        public List<OuterOrderDetailItemResult> Items { get; set; }
        /// <summary>
        /// Set on its own; nothing here derives it from Items.
        /// </summary>
        public int ParentProductCount { get; set; }
    }
}
