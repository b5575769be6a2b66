/*
 * Refund model that takes every field of the refund template and adds the refund's detail lines.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class RefundInfo : RefundTemplate
    {
        /// <summary>
        /// 退款单明细
        /// </summary>
        public List<RefundDetailInfo> Details { get; set; }
    }
}
