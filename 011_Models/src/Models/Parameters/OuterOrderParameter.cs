using System.Collections.Generic;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class OuterOrderParameter: OuterOrderTemplate
    {
        /// <summary>
        /// <see cref="HeadCId"/>
        /// </summary>
        public long HeadCId { get; set; }
        /// <summary>
        /// 配送店店长Id
        /// </summary>
        public long DeliveryShopManagerId { get; set; }
        /// <summary>
        /// 配送店店长用户名
        /// </summary>
        public string DeliveryShopManagerUserName { get; set; }
        /// <summary>
		/// 内部订单明细表
		/// 本字段对应数据库表: shop_outer_order_detail
		/// </summary>
		public List<OuterOrderDetailParameter> Details { get; set; }
    }
}
