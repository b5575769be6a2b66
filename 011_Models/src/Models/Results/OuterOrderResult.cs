/*
 * Outer order output: template fields and detail results, plus delivery man names and batch
 * numbers as flat string lists.
 */
using System.Collections.Generic;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    public class OuterOrderResult:OuterOrderTemplate
    {
        /// <summary>
		/// 外部来源订单明细
		/// 本字段对应数据库表: shop_outer_order_detail
		/// </summary>
		public List<OuterOrderDetailResult> Details { get; set; }
        /// <summary>
        /// These are independent lists; nothing here pairs a name with a batch number by index.
        /// </summary>
        public List<string> DeliveryManNames { get; set; }
        public List<string> BatchNos { get; set; }
    }
}
